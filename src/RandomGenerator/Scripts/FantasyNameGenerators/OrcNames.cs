/*
 * Holds static orc name parts: a forename keyed by gender and two Neutral-only lists for a
 * compound surname.
 */
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyNameGenerators
{
    /// <summary>
    /// Orc name parts, for names like "grok skull-crusher".
    /// </summary>
    public static class OrcNames
    {
        /// <summary>
        /// Male and Female lists, which a Neutral type mixes. About half the draws are Markov names
        /// of 3 to 8 letters.
        /// </summary>
        public static readonly PartDefinition Forename = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Male.ToString(), new[] { "brug", "dursh", "gorth", "grok", "holg", "krag", "murg", "ruk", "snag", "thrak", "urzog", "zagar" } },
            {Gender.Female.ToString(), new[] { "bulka", "ghora", "grisha", "kesha", "murga", "orza", "shagra", "ursha", "vola", "yazga" } }
        }, Mode.MarkovOrItem, 8, MarkovMode.Letter, 3);

        /// <summary>
        /// Never Markov-made, so a prefix is always one of these words, the same for every type.
        /// </summary>
        public static readonly PartDefinition SurnamePrefix = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Neutral.ToString(), new[] { "ash", "black", "blood", "bone", "fang", "grim", "gut", "iron", "rot", "skull", "stone", "war" } }
        }, Mode.Item);

        public static readonly PartDefinition Surname = new PartDefinition(new Dictionary<string, string[]>
        {
            {Gender.Neutral.ToString(), new[] { "basher", "biter", "breaker", "cleaver", "crusher", "eater", "gnasher", "howler", "render", "ripper", "smasher", "splitter" } }
        }, Mode.Item);
    }
}
