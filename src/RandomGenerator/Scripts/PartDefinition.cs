using System;
using System.Collections.Generic;
using System.Linq;
using RandomGenerator.Scripts.Generators;

namespace RandomGenerator.Scripts
{
    /// <summary>
    /// One part of a name: word lists under type keys, and how a word is drawn from them.
    /// </summary>
    public class PartDefinition
    {
        // Cache key for the lists of all types together; no type is named with a NUL.
        private const string AllTypes = "\0";

        private readonly Dictionary<string, string[]> m_items;
        private readonly Mode m_mode;
        private readonly int m_maxMarkovLength;
        private readonly MarkovMode m_markovMode;
        private readonly int m_minWordLength;
        private readonly string[] m_allItems;
        private readonly Dictionary<string, IGenerator> m_generators = new Dictionary<string, IGenerator>();

        public PartDefinition(Dictionary<string, string[]> items, Mode mode = Mode.Item, int maxMarkovLength = 10, MarkovMode markovMode = MarkovMode.Letter, int minWordLength = 2)
        {
            m_items = items;
            m_mode = mode;
            m_maxMarkovLength = maxMarkovLength;
            m_markovMode = markovMode;
            m_minWordLength = minWordLength;
            m_allItems = items.Values.SelectMany(list => list).ToArray();
        }

        /// <summary>
        /// Draws a word from the list under type, or from all lists together when type is null or
        /// not a key. Markov words are made by a generator built per list on first use, with the
        /// random of that call, which it then keeps.
        /// </summary>
        public string GeneratePart(Random random, string type)
        {
            var key = type != null && m_items.ContainsKey(type) ? type : AllTypes;
            var items = key == AllTypes ? m_allItems : m_items[key];

            var markov = m_mode == Mode.Markov || (m_mode == Mode.MarkovOrItem && random.Next(2) == 0);
            if (!markov)
            {
                return items[random.Next(items.Length)];
            }

            if (!m_generators.TryGetValue(key, out var generator))
            {
                var builder = new MarkovGeneratorBuilder(random, m_markovMode, m_minWordLength, m_maxMarkovLength);
                builder.Teach(items);
                m_generators[key] = generator = builder.ToGenerator();
            }

            return generator.Generate();
        }
    }
}
