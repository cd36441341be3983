/*
 * Makes troll names from two syllables joined without a space, under one format with two
 * templates. The name comes plain, as in "zanjin", or with an epithet, as in "mokgash the hungry".
 * Every part is keyed only by Neutral and drawn as a list item, never by Markov chain.
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyNameGenerators
{
    public class TrollNameGenerator : Definition
    {
        private static readonly PartDefinition s_firstSyllable = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Neutral.ToString(), new[] { "grum", "hak", "jin", "kra", "mok", "rok", "trak", "ug", "vol", "zan", "zol", "zul" } }
        }, Mode.Item);

        /// <summary>
        /// Shares "jin" with the first list, so a name such as "jinjin" can come out.
        /// </summary>
        private static readonly PartDefinition s_secondSyllable = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Neutral.ToString(), new[] { "duk", "gash", "ji", "jin", "lok", "mog", "ra", "tar", "zak", "zim" } }
        }, Mode.Item);

        /// <summary>
        /// Only the second template uses this part; the first leaves it out.
        /// </summary>
        private static readonly PartDefinition s_epithet = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Neutral.ToString(), new[] { "bridgekeeper", "hungry", "mossback", "old", "rockjaw", "stonefist", "stinking", "tall", "toothless", "unwashed" } }
        }, Mode.Item);

        public TrollNameGenerator()
        {
            Name = "Troll";
            SupportedTypes = new[] { Gender.Neutral.ToString() };

            DefinitionFormats = new[]
            {
                new DefinitionFormat("Name",
                    new Tuple<string, IEnumerable<PartDefinition>>("{0}{1}", new[] { s_firstSyllable, s_secondSyllable }),
                    new Tuple<string, IEnumerable<PartDefinition>>("{0}{1} the {2}", new[] { s_firstSyllable, s_secondSyllable, s_epithet }))
            };
        }
    }
}
