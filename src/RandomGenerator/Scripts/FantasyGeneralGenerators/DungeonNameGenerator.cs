using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyGeneralGenerators
{
    public class DungeonNameGenerator : Definition
    {
        private static readonly PartDefinition s_place = new PartDefinition(new Dictionary<string, string[]>
        {
            {"Neutral", new[] { "catacombs", "caverns", "crypt", "depths", "halls", "labyrinth", "lair", "pits", "sanctum", "tomb", "vaults", "warrens" } }
        }, Mode.Item);

        private static readonly PartDefinition s_adjective = new PartDefinition(new Dictionary<string, string[]>
        {
            {"Neutral", new[] { "black", "cursed", "drowned", "forgotten", "forsaken", "hollow", "screaming", "sunken", "twisted", "weeping" } }
        }, Mode.Item);

        private static readonly PartDefinition s_descriptor = new PartDefinition(new Dictionary<string, string[]>
        {
            {"Neutral", new[] { "bones", "despair", "fire", "madness", "rot", "shadows", "the damned", "the lich", "the lost king", "whispers" } }
        }, Mode.Item);

        public DungeonNameGenerator()
        {
            Name = "Dungeon";
            SupportedTypes = new[] { "Neutral" };

            DefinitionFormats = new[]
            {
                new DefinitionFormat("Name",
                    new Tuple<string, IEnumerable<PartDefinition>>("the {0} of {1}", new[] { s_place, s_descriptor }),
                    new Tuple<string, IEnumerable<PartDefinition>>("the {0} {1}", new[] { s_adjective, s_place }),
                    new Tuple<string, IEnumerable<PartDefinition>>("the {0} {1} of {2}", new[] { s_adjective, s_place, s_descriptor }))
            };
        }
    }
}
