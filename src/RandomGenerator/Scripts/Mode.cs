namespace RandomGenerator.Scripts
{
    /// <summary>
    /// The name generation mode.
    /// </summary>
    public enum Mode
    {
        /// <summary>
        /// Uses Markov chains to generate new words (if no other item is specified)
        /// </summary>
        Markov,

        /// <summary>
        /// Uses item selection to generate new words.
        /// </summary>
        Item,

        /// <summary>
        /// Mixes markov chain generation and item selection.
        /// </summary>
        MarkovOrItem
    }
}
