/*
 * Holds the shared, static elf name parts that ElfNameGenerator fills its templates with. Prefixes
 * and the surname are keyed only by Neutral, so every type draws the same ones. The suffixes carry
 * separate Male and Female lists, so gender shows only in the forename's ending.
 */
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyNameGenerators
{
    /// <summary>
    /// Elf name parts. A forename joins a prefix ending in a consonant to a suffix starting with a
    /// vowel, or a prefix ending in a vowel to a suffix starting with a consonant.
    /// </summary>
    public static class ElfNames
    {
        public static readonly PartDefinition ForenamePrefixConsonant = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Neutral.ToString(), new[] { "ael", "ar", "cal", "el", "fen", "gal", "il", "lor", "mir", "nal", "quel", "sil", "thal", "var", "yl" } }
        }, Mode.Item);

        /// <summary>
        /// A Neutral type is not a key here, so it draws from the male and female suffixes
        /// together.
        /// </summary>
        public static readonly PartDefinition ForenameSuffixVowel = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Male.ToString(), new[] { "adan", "aith", "alor", "andor", "anis", "erion", "ion", "irel", "oron", "uil" } },
            {Gender.Female.ToString(), new[] { "aleth", "ara", "ea", "elle", "enna", "iel", "ina", "ira", "ovia", "yra" } }
        }, Mode.Item);

        public static readonly PartDefinition ForenamePrefixVowel = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Neutral.ToString(), new[] { "ae", "ara", "ela", "fae", "ia", "ilie", "lia", "myra", "nae", "ria", "sae", "thia", "va", "yla" } }
        }, Mode.Item);

        public static readonly PartDefinition ForenameSuffixConsonant = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Male.ToString(), new[] { "dor", "las", "lion", "mir", "ndil", "nor", "ril", "ron", "thas", "vyr" } },
            {Gender.Female.ToString(), new[] { "lith", "lyn", "ndra", "nia", "rae", "sha", "ssa", "thiel", "vae", "wen" } }
        }, Mode.Item);

        /// <summary>
        /// About half the draws make a Markov name of 4 to 12 letters trained on these surnames.
        /// The generator is cached in this static part and keeps the Random of its first call.
        /// </summary>
        public static readonly PartDefinition Surname = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Neutral.ToString(), new[] { "brightleaf", "dawnwhisper", "goldpetal", "leafsinger", "mistwalker", "moonbrook", "nightbreeze", "oakenveil", "riverglade", "silverfrond", "starbloom", "sunshadow", "thornbough", "willowmere", "windsong" } }
        }, Mode.MarkovOrItem, 12, MarkovMode.Letter, 4);
    }
}
