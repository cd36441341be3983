/*
 * Builds goblin names from two private syllable lists joined into a single word, through one
 * format that supports only the neutral type.
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyNameGenerators
{
	public class GoblinNameGenerator : Definition
	{
		/// <summary>
		/// Opening syllables, private to this generator, unlike the public shared lists in classes
		/// such as GnomeNames.
		/// </summary>
		private static readonly PartDefinition s_firstSyllable = new PartDefinition(new Dictionary<string, string[]>
		{
			{ "Neutral",  new[] { "ad", "ag", "al", "ar", "ban", "bar", "bog", "brag", "brod", "brun", "bug", "ear", "eg", "er", "far", "fil", "frad", "fur", "gar", "gor", "grag", "gran", "grin", "gruk", "gug", "gur", "kar", "kog", "krag", "krug", "kur", "lag", "lar", "lug", "lur", "nad", "nag", "nur", "rag", "ran", "rod", "rog", "ug", "ul", "ur" }}
		}, minWordLength: 2);

		private static readonly PartDefinition s_secondSyllable = new PartDefinition(new Dictionary<string, string[]>
		{
			{ "Neutral", new[] { "git", "gok", "gor", "gott", "gras", "grat", "grot", "guff", "gus", "guss", "kar", "kit", "knas", "knus", "koff", "kor", "kras", "krat", "krus", "kus", "laff", "last", "lig", "lirg", "lok", "lor", "luff", "luk", "lus", "naff", "nar", "nast", "nok", "not", "nott", "nuff", "nuk", "nus", "raff", "ragg", "rak", "rast", "rat", "rig", "rod" }}
		}, minWordLength: 2);

		public GoblinNameGenerator()
		{
			Name = "Goblin";
			// Only Neutral is listed, matching the single "Neutral" key in both syllable lists.
			SupportedTypes = new[] { Gender.Neutral.ToString() };

			// The pattern "{0}{1}" has no separator, so the two syllables fuse into one word:
			// "grag" followed by "nok" gives "gragnok".
			DefinitionFormats = new DefinitionFormat[]
			{
				new DefinitionFormat("Forename Surname", new Tuple<string, IEnumerable<PartDefinition>>[]{Tuple.Create<string, IEnumerable<PartDefinition>>("{0}{1}", new PartDefinition[] { s_firstSyllable, s_secondSyllable })}),
			};
		}
	}
}
