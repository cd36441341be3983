/*
 * Makes elf names as a two-piece forename and a surname. The two templates of its one format join
 * a consonant-ending prefix to a vowel-starting suffix, or the reverse. For example, "cal", "ion"
 * and "moonbrook" give "calion moonbrook".
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyNameGenerators
{
    public class ElfNameGenerator : Definition
    {
        public ElfNameGenerator()
        {
            Name = "Elf";
            SupportedTypes = new[] { Gender.Neutral.ToString(), Gender.Male.ToString(), Gender.Female.ToString() };

            DefinitionFormats = new[]
            {
                new DefinitionFormat("Gender Forename Surname",
                    new Tuple<string, IEnumerable<PartDefinition>>("{0}{1} {2}", new[] { ElfNames.ForenamePrefixConsonant, ElfNames.ForenameSuffixVowel, ElfNames.Surname }),
                    new Tuple<string, IEnumerable<PartDefinition>>("{0}{1} {2}", new[] { ElfNames.ForenamePrefixVowel, ElfNames.ForenameSuffixConsonant, ElfNames.Surname }))
            };
        }
    }
}
