/*
 * Sets up a generator of Vietnamese person names with one output format per gender, each pairing a
 * gender-specific forename part with a shared last-name part. The constructor fills Name,
 * SupportedTypes and DefinitionFormats from the three static part definitions, which hold the word
 * lists and generation settings.
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.ModernNameGenerators
{
    public class ComplexPersonNameGenerator : Definition
    {
        public ComplexPersonNameGenerator()
        {
            Name = "Name";
            // Enum ToString gives the member name, so this entry reads "Vietnamese", the same text
            // as the key in each part dictionary below; renaming the enum member would break that
            // match.
            SupportedTypes = new string[] { Origin.Vietnamese.ToString()};

            DefinitionFormats = new[]
            {
                new DefinitionFormat(Gender.Male.ToString(), new[]
                {
                    new Tuple<string, IEnumerable<PartDefinition>>("{0} {1}", new[] { s_maleForename, s_lastName })
                }),

                new DefinitionFormat(Gender.Female.ToString(), new[]
                {
                    new Tuple<string, IEnumerable<PartDefinition>>("{0} {1}", new[] { s_femaleForename, s_lastName })
                })
            };
        }

        /// <summary>
        /// Static field initializers run before any instance is built, so the constructor sees this
        /// field and the two below already set, even though they are declared after it.
        /// </summary>
        private static readonly PartDefinition s_maleForename = new PartDefinition(
            new Dictionary<string, string[]>()
            {
                {
                    "Vietnamese", new[]
                    {
                        "Bảo An",
                    }
                },
            },
            Mode.Markov, 12, MarkovMode.Word, 2);

        private static readonly PartDefinition s_femaleForename = new PartDefinition(
            new Dictionary<string, string[]>()
            {
                {
                    "Vietnamese", new[]
                    {
                        "Diệu Ái"
                    }
                },
            },
            Mode.MarkovOrItem, 12, MarkovMode.Word, 2);

        /// <summary>
        /// Shared by both gender formats and listed second in each, after the forename, in line
        /// with the "{0} {1}" template.
        /// </summary>
        private static readonly PartDefinition s_lastName = new PartDefinition(
            new Dictionary<string, string[]>()
            {
                {
                    "Vietnamese", new[]
                    {
                        "Ân"
                    }
                },
            },
            Mode.MarkovOrItem, 12, MarkovMode.Word, 2);
    }
}
