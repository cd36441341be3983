/*
 * Makes dragonborn names with the clan before the forename. The template "{0} {1}" takes its parts
 * in the order clan, forename, which gives names such as "stormclaw kerrix".
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyNameGenerators
{
    public class DragonbornNameGenerator : Definition
    {
        /// <summary>
        /// Keyed by Male and Female only, so a Neutral type draws from both lists. About half the
        /// draws are Markov names of 4 to 9 letters rather than list items.
        /// </summary>
        private static readonly PartDefinition s_forename = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Male.ToString(), new[] { "azhrak", "balduur", "dravoth", "ghorvash", "kerrix", "morzhan", "nythrax", "rhazun", "tarkesh", "vorrath", "zyrak" } },
            {Gender.Female.ToString(), new[] { "akhira", "bazrith", "dralysa", "fyrenne", "kavira", "myrith", "sorrana", "thyvex", "valkira", "zhorina" } }
        }, Mode.MarkovOrItem, 9, MarkovMode.Letter, 4);

        /// <summary>
        /// Keyed only by Neutral, so every type draws from this one list.
        /// </summary>
        private static readonly PartDefinition s_clan = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Neutral.ToString(), new[] { "ashmaw", "cindertalon", "embercrest", "flintscale", "gorevane", "ironhide", "stormclaw", "thundermaw", "veilfang", "yrrexis" } }
        }, Mode.Item);

        public DragonbornNameGenerator()
        {
            Name = "Dragonborn";
            SupportedTypes = new[] { Gender.Neutral.ToString(), Gender.Male.ToString(), Gender.Female.ToString() };

            DefinitionFormats = new[]
            {
                new DefinitionFormat("Clan Forename", new Tuple<string, IEnumerable<PartDefinition>>("{0} {1}", new[] { s_clan, s_forename }))
            };
        }
    }
}
