/*
 * Makes Norse dwarf names as a forename and a patronymic: the template appends "son" to a father's
 * name. For example, "einar" and "ketil" give "einar ketilson", and female forenames take "son"
 * too.
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyNameGenerators
{
    public class DwarfNorseNameGenerator : Definition
    {
        /// <summary>
        /// Male and Female lists, which a Neutral type mixes. Markov draws, taken about half the
        /// time, run from 3 to 8 letters.
        /// </summary>
        private static readonly PartDefinition s_forename = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Male.ToString(), new[] { "bjorn", "dagr", "einar", "gunnar", "hakon", "ivar", "leif", "olaf", "ragnar", "sten", "ulf" } },
            {Gender.Female.ToString(), new[] { "astrid", "brynja", "dagny", "freydis", "gudrun", "hild", "ingrid", "runa", "sigrid", "thora" } }
        }, Mode.MarkovOrItem, 8, MarkovMode.Letter, 3);

        // The father's name, made into a surname by the format: "ingrid bjornson".
        private static readonly PartDefinition s_father = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Neutral.ToString(), new[] { "arn", "bjorn", "eirik", "grim", "hallvard", "ketil", "orm", "sven", "thorstein", "vidar" } }
        }, Mode.Item);

        public DwarfNorseNameGenerator()
        {
            Name = "Dwarf (Norse)";
            SupportedTypes = new[] { Gender.Neutral.ToString(), Gender.Male.ToString(), Gender.Female.ToString() };

            // The father part is never Markov-made, so the surname is always a listed name plus
            // "son".
            DefinitionFormats = new[]
            {
                new DefinitionFormat("Forename Surname", new Tuple<string, IEnumerable<PartDefinition>>("{0} {1}son", new[] { s_forename, s_father }))
            };
        }
    }
}
