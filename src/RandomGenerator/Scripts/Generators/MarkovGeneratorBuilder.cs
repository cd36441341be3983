namespace RandomGenerator.Scripts.Generators
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Collects example names for a <see cref="MarkovGenerator"/>.
    /// </summary>
    public class MarkovGeneratorBuilder : IGeneratorBuilder
    {
        private readonly Random m_random;
        private readonly MarkovMode m_markovMode;
        private readonly int m_minLength;
        private readonly int m_maxLength;
        private readonly List<string> m_examples = new List<string>();

        /// <param name="random">the random the generator draws from on every call</param>
        /// <param name="markovMode">chain letters, or the words of the examples</param>
        /// <param name="minLength">the fewest characters a generated name may have</param>
        /// <param name="maxLength">the most characters a generated name may have</param>
        public MarkovGeneratorBuilder(Random random, MarkovMode markovMode, int minLength, int maxLength)
        {
            m_random = random;
            m_markovMode = markovMode;
            m_minLength = minLength;
            m_maxLength = maxLength;
        }

        public void Teach(IEnumerable<string> examples)
        {
            foreach (var example in examples)
            {
                Teach(example);
            }
        }

        public void Teach(string example)
        {
            // Blank examples teach nothing.
            if (!string.IsNullOrWhiteSpace(example))
            {
                m_examples.Add(example);
            }
        }

        public IGenerator ToGenerator()
        {
            if (m_examples.Count == 0)
            {
                throw new InvalidOperationException("A Markov generator needs at least one example.");
            }

            return new MarkovGenerator(m_random, m_markovMode, m_minLength, m_maxLength, m_examples.ToArray());
        }
    }
}
