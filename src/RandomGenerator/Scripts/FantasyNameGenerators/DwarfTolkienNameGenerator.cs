/*
 * Makes Tolkien-style dwarf names under two formats: a forename with an epithet, as in "nori
 * stonehelm", or a forename, "son of" and a second forename, as in "kor son of thrum". Only the
 * Neutral type is listed, and every list is keyed by it.
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyNameGenerators
{
    public class DwarfTolkienNameGenerator : Definition
    {
        /// <summary>
        /// About half the draws are Markov names of 3 to 7 letters. Both slots of the son-of format
        /// use this part, so they share its one cached chain.
        /// </summary>
        private static readonly PartDefinition s_forename = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Neutral.ToString(), new[] { "bari", "brim", "dorn", "durm", "frar", "grani", "kor", "lofar", "nar", "nori", "thrum", "vali" } }
        }, Mode.MarkovOrItem, 7, MarkovMode.Letter, 3);

        private static readonly PartDefinition s_epithet = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Neutral.ToString(), new[] { "anvilborn", "coppervein", "deepdelver", "flintbeard", "forgeheart", "goldbeard", "granitebrow", "hammerfist", "ironhand", "stonehelm" } }
        }, Mode.Item);

        public DwarfTolkienNameGenerator()
        {
            Name = "Dwarf (Tolkien)";
            SupportedTypes = new[] { Gender.Neutral.ToString() };

            DefinitionFormats = new[]
            {
                new DefinitionFormat("Forename Epithet", new Tuple<string, IEnumerable<PartDefinition>>("{0} {1}", new[] { s_forename, s_epithet })),
                new DefinitionFormat("Forename Son Of Forename", new Tuple<string, IEnumerable<PartDefinition>>("{0} son of {1}", new[] { s_forename, s_forename }))
            };
        }
    }
}
