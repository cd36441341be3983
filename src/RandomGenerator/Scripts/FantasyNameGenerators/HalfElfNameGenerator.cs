/*
 * Mixes elf and human name parts into four half-elf formats. Every part comes from the shared
 * ElfNames and HumanNames fields, and the class defines no lists of its own.
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyNameGenerators
{
	public class HalfElfNameGenerator : Definition
	{
		public HalfElfNameGenerator()
		{
			Name = "HalfElf";
			SupportedTypes = new[] { Gender.Neutral.ToString(), Gender.Male.ToString(), Gender.Female.ToString() };

			// Each format that uses an elf forename lists two patterns: one pairs
			// ForenamePrefixConsonant with ForenameSuffixVowel, and the other pairs
			// ForenamePrefixVowel with ForenameSuffixConsonant. The first two placeholders sit
			// together with no space, so prefix and suffix form one forename, and a space comes
			// before the surname parts.
			DefinitionFormats = new DefinitionFormat[]
			{
				new DefinitionFormat("Elf Name", new []
				{
					Tuple.Create<string, IEnumerable<PartDefinition>>("{0}{1} {2}", new PartDefinition[] { ElfNames.ForenamePrefixConsonant, ElfNames.ForenameSuffixVowel, ElfNames.Surname }),
					Tuple.Create<string, IEnumerable<PartDefinition>>("{0}{1} {2}", new PartDefinition[] { ElfNames.ForenamePrefixVowel, ElfNames.ForenameSuffixConsonant, ElfNames.Surname }),
				}),
				new DefinitionFormat("Human Name", new []
				{
					Tuple.Create<string, IEnumerable<PartDefinition>>("{0} {1}{2}", new PartDefinition[] { HumanNames.Forename, HumanNames.SurnamePrefix, HumanNames.SurnameSuffix })
				}),
				new DefinitionFormat("Elf Forename, Human Surname", new []
				{
					Tuple.Create<string, IEnumerable<PartDefinition>>("{0}{1} {2}{3}", new PartDefinition[] { ElfNames.ForenamePrefixConsonant, ElfNames.ForenameSuffixVowel, HumanNames.SurnamePrefix, HumanNames.SurnameSuffix }),
					Tuple.Create<string, IEnumerable<PartDefinition>>("{0}{1} {2}{3}", new PartDefinition[] { ElfNames.ForenamePrefixVowel, ElfNames.ForenameSuffixConsonant, HumanNames.SurnamePrefix, HumanNames.SurnameSuffix }),
				}),
				new DefinitionFormat("Human Forename, Elf Surname", new []
				{
					Tuple.Create<string, IEnumerable<PartDefinition>>("{0} {1}", new PartDefinition[] { HumanNames.Forename, ElfNames.Surname })
				})
			};
		}
	}
}
