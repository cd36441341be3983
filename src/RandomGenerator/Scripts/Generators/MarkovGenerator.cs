namespace RandomGenerator.Scripts.Generators
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Makes names from a Markov chain of order 2 over letters, or order 1 over words, whose
    /// length in characters stays within the bounds given to the builder.
    /// </summary>
    public class MarkovGenerator : IGenerator
    {
        private const string Start = "\u0002";
        private const string End = "\u0003";
        private const int Attempts = 100;

        private readonly Random m_random;
        private readonly bool m_words;
        private readonly int m_order;
        private readonly int m_minLength;
        private readonly int m_maxLength;
        private readonly string[] m_examples;
        private readonly Dictionary<string, List<string>> m_next = new Dictionary<string, List<string>>();

        internal MarkovGenerator(Random random, MarkovMode markovMode, int minLength, int maxLength, string[] examples)
        {
            m_random = random;
            m_words = markovMode == MarkovMode.Word;
            m_order = m_words ? 1 : 2;
            m_minLength = Math.Max(minLength, 1);
            m_maxLength = Math.Max(maxLength, m_minLength);
            m_examples = examples;

            foreach (var example in examples)
            {
                var state = Enumerable.Repeat(Start, m_order).ToList();
                foreach (var token in Split(example).Concat(new[] { End }))
                {
                    var key = string.Join("\u0001", state);
                    if (!m_next.TryGetValue(key, out var tokens))
                    {
                        m_next[key] = tokens = new List<string>();
                    }

                    tokens.Add(token);
                    state.RemoveAt(0);
                    state.Add(token);
                }
            }
        }

        public string Generate()
        {
            // Prefer a name that is not one of the examples; later attempts take any name that fits.
            for (var attempt = 0; attempt < Attempts; attempt++)
            {
                var name = Walk();
                if (name != null && name.Length >= m_minLength && (attempt >= Attempts / 2 || Array.IndexOf(m_examples, name) < 0))
                {
                    return name;
                }
            }

            // Last resort: an example that fits, else an example repeated and cut to fit.
            var fitting = m_examples.Where(e => e.Length >= m_minLength && e.Length <= m_maxLength).ToArray();
            if (fitting.Length > 0)
            {
                return fitting[m_random.Next(fitting.Length)];
            }

            var word = m_examples[m_random.Next(m_examples.Length)];
            while (word.Length < m_minLength)
            {
                word += word;
            }

            return word.Substring(0, Math.Min(word.Length, m_maxLength));
        }

        /// <summary>
        /// Follows the chain from the start to an end marker. Returns null once the name grows past
        /// the longest length, so every walk ends.
        /// </summary>
        private string Walk()
        {
            var state = Enumerable.Repeat(Start, m_order).ToList();
            var tokens = new List<string>();
            var length = 0;
            while (true)
            {
                var choices = m_next[string.Join("\u0001", state)];
                var token = choices[m_random.Next(choices.Count)];
                if (token == End)
                {
                    return string.Join(m_words ? " " : string.Empty, tokens);
                }

                tokens.Add(token);
                length += token.Length + (m_words && tokens.Count > 1 ? 1 : 0);
                if (length > m_maxLength)
                {
                    return null;
                }

                state.RemoveAt(0);
                state.Add(token);
            }
        }

        private IEnumerable<string> Split(string example)
        {
            return m_words
                ? example.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                : example.Select(c => c.ToString());
        }
    }
}
