/*
 * Shows a title-cased city name in a UI text field, prefixed by the requested type. The type is
 * passed as the generator's third argument, with no definition format chosen and the random source
 * created in Start.
 */
namespace RandomGenerator.Sample.Scripts
{
    using RandomGenerator.Scripts;
    using RandomGenerator.Scripts.CityNameGenerators;
    using UnityEngine;
    using UnityEngine.UI;

    public class CityGenerator : MonoBehaviour
    {
        public Text text;

        private readonly CityNameGenerator m_generator = new CityNameGenerator();

        private System.Random m_random;

        // called at initialisation
        private void Start()
        {
            m_random = new System.Random();
        }

        public void GenerateName(string type)
        {
            text.text = type + ": " + NameFormatter.ToTitleCase(m_generator.Generate(m_random, null, type));
        }
    }
}
