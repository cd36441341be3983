/*
 * Defines an orc name generator laid out like the human one, except that its pattern "{0} {1}-{2}"
 * puts a hyphen between the two surname parts taken from OrcNames.
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyNameGenerators
{
    public class OrcNameGenerator : Definition
    {
        public OrcNameGenerator()
        {
            Name = "Orc";
            SupportedTypes = new[] { Gender.Neutral.ToString() };

            DefinitionFormats = new[]
            {
                new DefinitionFormat("Forename Surname", new Tuple<string, IEnumerable<PartDefinition>>("{0} {1}-{2}", new[] { OrcNames.Forename, OrcNames.SurnamePrefix, OrcNames.Surname }))
            };
        }
    }
}
