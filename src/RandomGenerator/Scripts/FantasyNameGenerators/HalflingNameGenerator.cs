/*
 * Generates halfling names as a forename, a space and a two-piece surname, using three private
 * word lists. The forename list is split by gender, while both surname lists sit under one
 * "Neutral" key. The constructor exposes one format covering the Neutral, Male and Female types.
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyNameGenerators
{
	/// <summary>
	/// Inherits Name, SupportedTypes and DefinitionFormats from Definition and fills them in its
	/// constructor, while the static lists are shared by all instances.
	/// </summary>
	public class HalflingNameGenerator : Definition
	{
		/// <summary>
		/// Forenames are kept under separate "Male" and "Female" keys. This is the only list here
		/// built with Mode.MarkovOrItem, and it sets no markovMode or maxMarkovLength, leaving
		/// those to the constructor. A few entries, such as "déagol" and "tomburän", contain
		/// accented letters, so the words are not limited to plain ASCII.
		/// </summary>
		private static readonly PartDefinition s_forename = new PartDefinition(new Dictionary<string, string[]>
		{
			{ "Male", new[] { "adelard", "adelbert", "adelgrim", "alaric", "alberic", "andwise", "ansegar", "arnor", "athanaric", "balbo", "bandobras", "basso", "berilac", "bilba", "bilbo", "bildad", "bingo", "bladud", "blanco", "bob", "bodo", "bosco", "bowman", "briffo", "bruno", "brutus", "bucca", "bungo", "caradas", "caradoc", "carambo", "carl", "cedivar", "celedor", "cerdic", "ceredic", "conrad", "cosimo", "cotman", "cottar", "déagol", "dinodas", "doderic", "dodinas", "drogo", "dudo", "elfstan", "erling", "everard", "falco", "faramir", "faramond", "fastolph", "fastred", "ferdinand", "ferumbras", "filibert", "flambard", "folcard", "folco", "fortinbras", "fosco", "fredegar", "frodo", "fulvus", "gerontius", "goodwill", "gorbadoc", "gorbulas", "gorhendad", "gormadoc", "griffo", "gringamor", "grossman", "gruffo", "guido", "gundabald", "gundahar", "gundobad", "gundolpho", "habaccuc", "haiduc", "hal", "halfred", "hamfast", "hamilcar", "harding", "hending", "heribald", "herugar", "hildibrand", "hildifons", "hildigard", "hildigrim", "hob", "hobson", "holfast", "holman", "hugo", "iago", "ilberic", "inigo", "iolo", "isembard", "isembold", "isengar", "isengrim", "isengrin", "isumbras", "jago", "jo", "jolly", "largo", "longo", "lotho", "magnus", "marcho", "marco", "marmadoc", "marroc", "meneaduc", "meriadoc", "merimac", "merimas", "merry", "milo", "minto", "moro", "mosco", "mungo", "nibs", "nick", "nicol", "nob", "obo", "odo", "odovacar", "olo", "orgulas", "orlando", "otho", "paladin", "peregrin", "pippin", "polo", "ponto", "porro", "posco", "reginard", "robin", "robur", "roderic", "rollo", "rorimac", "rudibert", "rudigar", "rudolph", "rufus", "sadoc", "sago", "samlad", "samwise", "sancho", "saradas", "saradoc", "scudamor", "seredic", "sigismond", "sméagol", "tango", "ted", "theobald", "theodoric", "tóbias", "tobold", "togo", "tolman", "tomacca", "tomburän", "uffo", "valdemar", "vigo", "wilcome", "wilibald", "wilimar", "will", "wiseman" } },
			{ "Female", new[] { "adaldrida", "alfrida", "amalda", "amaranth", "amethyst", "angelica", "arabella", "asphodel", "belba", "belinda", "bell", "belladonna", "bellisima", "bertha", "berylla", "camelia", "cara", "caramella", "celendine", "chica", "cora", "cornelia", "daisy", "diamanda", "diamond", "dina", "donnamira", "dora", "duenna", "eglantine", "elanor", "esmeralda", "estella", "fatima", "gerda", "gilly", "gloriana", "goldilocks", "grimalda", "hilda", "jasmine", "jemima", "jessamine", "lalia", "laura", "lavinia", "lily", "linda", "lobelia", "malva", "mantissa", "marigold", "matilda", "maxima", "may", "melba", "melilot", "melissa", "menegilda", "mentha", "mimosa", "mirabella", "miranda", "myrtle", "nina", "nora", "pamphila", "pandora", "pansy", "pearl", "peony", "pervinca", "pimpernel", "poppy", "prima", "primrose", "primula", "prisca", "regina", "rhoda", "robinia", "rosa", "rosamunda", "rose", "rowan", "ruby", "salvia", "savanna", "selina", "semolina", "tanta", "yolanda" }}
		}, Mode.MarkovOrItem, minWordLength: 2);

		/// <summary>
		/// First half of the surname, requiring words of at least two letters and stored under its
		/// only key, "Neutral".
		/// </summary>
		private static readonly PartDefinition s_surnamePrefix = new PartDefinition(new Dictionary<string, string[]>
		{
			{ "Neutral", new[] { "bag", "bank", "boff", "bulge", "bolge", "brace", "brandy", "brock", "bunce", "burrow", "button", "bean", "bann", "chubb", "chet", "clay", "clod", "clip", "dig", "diggle", "digger", "dug", "dugs", "fair", "fare", "far", "gam", "gard", "gauk", "gold", "good", "goold", "green", "grubb", "hay", "head", "hog", "horn", "heap", "light", "long", "loam", "lee", "mag", "mug", "math", "mathom", "noak", "noakes", "new", "old", "oak", "over", "proud", "puddi", "pod", "pipe", "roper", "rum", "rumble", "root", "sack", "sand", "smoke", "small", "smial", "took", "tunnelly", "two", "tea", "under", "whit", "whim", "weed" }}
		}, minWordLength: 2);

		/// <summary>
		/// Second half of the surname, appended directly after the prefix with no separator.
		/// </summary>
		private static readonly PartDefinition s_surnameSuffix = new PartDefinition(new Dictionary<string, string[]>
		{
			{ "Neutral", new[] { "bairn", "blower", "body", "brace", "brook", "buck", "burrow", "button", "dale", "es", "field", "fin", "foot", "foot", "foot", "furrow", "garden", "gee", "ger", "gin", "gins", "girdle", "got", "hair", "hand", "head", "heaver", "hedge", "hill", "hole", "home", "house", "iffer", "ins", "kin", "lock", "man", "mathom", "mouth", "ner", "nose", "pen", "pipe", "rogers", "smial", "smoke", "strong", "tea", "tunnel", "umble", "ville", "ward", "weed", "wort", "worthy" }}
		}, minWordLength: 2);

		public HalflingNameGenerator()
		{
			Name = "Halfling";
			// All three types are listed; the forename dictionary carries the Male and Female
			// keys, and the surname lists carry Neutral.
			SupportedTypes = new[] { Gender.Neutral.ToString(), Gender.Male.ToString(), Gender.Female.ToString() };

			// The single pattern "{0} {1}{2}" places a space only after the forename: if the parts
			// yield "frodo", "brandy" and "buck", the result is "frodo brandybuck".
			DefinitionFormats = new DefinitionFormat[]
			{
				new DefinitionFormat("Forename Surname", new Tuple<string, IEnumerable<PartDefinition>>[]{Tuple.Create<string, IEnumerable<PartDefinition>>("{0} {1}{2}", new PartDefinition[] { s_forename, s_surnamePrefix, s_surnameSuffix })}),
			};
		}
	}
}
