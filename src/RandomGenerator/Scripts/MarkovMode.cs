namespace RandomGenerator.Scripts
{
    /// <summary>
    /// The markov chain generation mode.
    /// </summary>
    public enum MarkovMode
    {
        /// <summary>
        /// Uses letter selection to generate new words.
        /// </summary>
        Letter,

        /// <summary>
        /// Uses word selection to generate new words.
        /// </summary>
        Word
    }
}
