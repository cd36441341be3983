using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyGeneralGenerators
{
    public class TribeNameGenerator : Definition
    {
        private static readonly PartDefinition s_adjective = new PartDefinition(new Dictionary<string, string[]>
        {
            {"Neutral", new[] { "black", "burning", "frost", "grey", "howling", "iron", "red", "shattered", "silent", "wild" } }
        }, Mode.Item);

        private static readonly PartDefinition s_noun = new PartDefinition(new Dictionary<string, string[]>
        {
            {"Neutral", new[] { "claw", "eye", "fang", "hand", "moon", "river", "skull", "spear", "tusk", "wolf" } }
        }, Mode.Item);

        public TribeNameGenerator()
        {
            Name = "Tribe";
            SupportedTypes = new[] { "Neutral" };

            DefinitionFormats = new[]
            {
                new DefinitionFormat("Name",
                    new Tuple<string, IEnumerable<PartDefinition>>("{0}{1} tribe", new[] { s_adjective, s_noun }),
                    new Tuple<string, IEnumerable<PartDefinition>>("the {0} {1} clan", new[] { s_adjective, s_noun }),
                    new Tuple<string, IEnumerable<PartDefinition>>("children of the {0} {1}", new[] { s_adjective, s_noun }))
            };
        }
    }
}
