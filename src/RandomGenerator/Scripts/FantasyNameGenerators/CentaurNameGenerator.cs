/*
 * Makes centaur names as a forename followed by a one-word surname joined from two fixed word
 * lists. For example, "selene", "star" and "runner" give "selene starrunner". The three parts are
 * static, so their cached Markov generators are shared by every instance.
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyNameGenerators
{
    public class CentaurNameGenerator : Definition
    {
        /// <summary>
        /// About half the draws, decided by PartDefinition's coin flip, make a Markov name of 4 to
        /// 9 letters from the list. A Neutral type is not a key here, so it draws from the male and
        /// female lists together.
        /// </summary>
        private static readonly PartDefinition s_forename = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Male.ToString(), new[] { "aldrion", "bastor", "corvan", "dremos", "elathor", "faelon", "galen", "hippon", "kaleth", "orest" } },
            {Gender.Female.ToString(), new[] { "aelis", "brisa", "cyrene", "dalia", "elowen", "fiora", "ilyra", "maia", "nerith", "selene" } }
        }, Mode.MarkovOrItem, 9, MarkovMode.Letter, 4);

        private static readonly PartDefinition s_surnamePrefix = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Neutral.ToString(), new[] { "dawn", "moon", "oak", "river", "sky", "star", "storm", "sun", "swift", "wind" } }
        }, Mode.Item);

        private static readonly PartDefinition s_surnameSuffix = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Neutral.ToString(), new[] { "born", "bow", "field", "gazer", "hoof", "mane", "runner", "song", "strider", "watcher" } }
        }, Mode.Item);

        public CentaurNameGenerator()
        {
            Name = "Centaur";
            SupportedTypes = new[] { Gender.Neutral.ToString(), Gender.Male.ToString(), Gender.Female.ToString() };

            DefinitionFormats = new[]
            {
                new DefinitionFormat("Forename Surname", new Tuple<string, IEnumerable<PartDefinition>>("{0} {1}{2}", new[] { s_forename, s_surnamePrefix, s_surnameSuffix }))
            };
        }
    }
}
