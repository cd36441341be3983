/*
 * Defines four gnome name-part word lists as public static readonly fields, built once when the
 * class is first used and meant to be combined by name formats elsewhere. Each list is keyed only
 * under "Neutral" and requires words of at least two letters. The class has no constructor, format
 * or mutable state, so there is no call order to respect.
 */
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyNameGenerators
{
	public static class GnomeNames
	{
		/// <summary>
		/// Adjective-like first halves, such as "iron" or "storm", stored under the single
		/// "Neutral" key.
		/// </summary>
		public static readonly PartDefinition PrefixAdjective = new PartDefinition(new Dictionary<string, string[]>
		{
			{"Neutral", new[] {"beech", "black", "blazing", "blessed", "blooming", "bright", "broad", "broken", "bronze", "dark", "deep", "diamond", "dim", "dusk", "earth", "emerald", "flint", "gleaming", "gold", "golden", "golden", "grey", "grip", "grog", "hidden", "iron", "light", "long", "minor", "oaken", "onyx", "pearl", "radiant", "ruby", "rune", "sapphire", "shadow", "shining", "silent", "silver", "stone", "storm", "thunder", "trick", "twilight", "whispered", "wild", "wooden"}}
		},minWordLength: 2);

		public static readonly PartDefinition SuffixNoun = new PartDefinition(new Dictionary<string, string[]>
		{
			{"Neutral", new[] {"arm", "barrel", "beard", "beech", "birch", "bottle", "boulder", "bow", "branch", "brow", "buckle", "cask", "cave", "chain", "chest", "chin", "chord", "claw", "clef", "cloak", "coat", "coin", "crag", "crest", "dale", "dime", "finch", "fisher", "foot", "forge", "fury", "gem", "guard", "hammer", "hammer", "hand", "hawk", "heart", "hide", "hill", "keg", "krag", "larch", "lark", "leaf", "loupe", "mantle", "mantle", "maple", "maul", "moss", "nickle", "note", "oak", "penny", "pitch", "rest", "rock", "shrew", "song", "sparrow", "storm", "stream", "tail", "tale", "thorn", "tone", "tree", "willow", "wing", "wood", "yarn", "yew"}}
		},minWordLength: 2);

		public static readonly PartDefinition PrefixNoun = new PartDefinition(new Dictionary<string, string[]>
		{
			{"Neutral", new[] {"ash", "barrel", "beast", "bottle", "boulder", "breve", "brick", "carat", "chain", "cloud", "crag", "dusk", "earth", "fire", "flint", "forest", "gale", "heart", "jade", "kobold", "loom", "metal", "rain", "rock", "rune", "shadow", "shield", "stone", "story", "sword", "tale", "toy", "tree", "web", "web", "wind", "wood"}}
		}, minWordLength: 2);

		/// <summary>
		/// Only this part opts into Mode.MarkovOrItem, with word-level Markov mode and a Markov
		/// length cap of 12. The other three pass just the list and minWordLength and leave those
		/// settings to the constructor.
		/// </summary>
		public static readonly PartDefinition SuffixAdjective = new PartDefinition(new Dictionary<string, string[]>
		{
			{"Neutral", new[] {"bender", "binder", "born", "braid", "brewer", "bringer", "bringer", "cutter", "digger", "forged", "forger", "forger", "maker", "marked", "rider", "seeker", "shaker", "shaper", "singer", "smith", "speaker", "spinner", "tamer", "tinkerer", "walker", "weaver", "whisperer", "worker", "writer"}}
		}, Mode.MarkovOrItem, markovMode:MarkovMode.Word, minWordLength:2, maxMarkovLength:12);
	}
}
