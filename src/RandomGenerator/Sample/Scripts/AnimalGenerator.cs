/*
 * Unity component that turns a button's string argument into an animal name shown in a UI text
 * field. It finds the matching definition format by name, generates with the random source created
 * in Start, and title-cases the result.
 */
namespace RandomGenerator.Sample.Scripts
{
    using System.Linq;
    using RandomGenerator.Scripts;
    using RandomGenerator.Scripts.ComonGenerators;
    using UnityEngine;
    using UnityEngine.UI;

    public class AnimalGenerator : MonoBehaviour
    {
        public Text text;

        /// <summary>
        /// Fully qualified because this component has the same name as the library generator, so
        /// the short name would refer to this class itself.
        /// </summary>
        private readonly RandomGenerator.Scripts.ComonGenerators.AnimalGenerator m_animalGenerator = new RandomGenerator.Scripts.ComonGenerators.AnimalGenerator();

        private System.Random m_random;

        // called at initialisation
        private void Start()
        {
            m_random = new System.Random();
        }

        public void GenerateName(string generator)
        {
            // FirstOrDefault yields null for an unknown format name, and then the text is left as
            // it was.
            var definitionFormat = m_animalGenerator.DefinitionFormats.FirstOrDefault(f => f.Name == generator);

            if (definitionFormat != null)
            {
                text.text = generator + ": " + NameFormatter.ToTitleCase(m_animalGenerator.Generate(m_random, definitionFormat, null));
            }
        }
    }
}
