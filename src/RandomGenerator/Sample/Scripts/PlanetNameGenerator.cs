/*
 * Unity component with three UI actions, each writing a labelled, title-cased planet name from its
 * own generator into one text field. Each action passes only the random source created in Start,
 * with no format or extra argument.
 */
namespace RandomGenerator.Sample.Scripts
{
    using RandomGenerator.Scripts;
    using RandomGenerator.Scripts.PlanetGenerators;
    using UnityEngine;
    using UnityEngine.UI;

    public class PlanetNameGenerator : MonoBehaviour
    {
        public Text text;

        /// <summary>
        /// Fully qualified because this component has the same name as the library class, so the
        /// short name would refer to itself.
        /// </summary>
        private readonly RandomGenerator.Scripts.PlanetGenerators.PlanetNameGenerator m_planetNameGenerator = new RandomGenerator.Scripts.PlanetGenerators.PlanetNameGenerator();
        private readonly StarTrekPlanetNameGenerator m_planetNameStarTrekGenerator = new StarTrekPlanetNameGenerator();
        private readonly StarWarsPlanetNameGenerator m_planetNameStarWarsGenerator = new StarWarsPlanetNameGenerator();

        private System.Random m_random;

        // called at initialisation
        private void Start()
        {
            m_random = new System.Random();
        }

        public void GeneratePlanetName()
        {
            text.text = "Planet: " + NameFormatter.ToTitleCase(m_planetNameGenerator.Generate(m_random, null, null));
        }

        public void GenerateStarTrekPlanetName()
        {
            text.text = "Star Trek Planet: " + NameFormatter.ToTitleCase(m_planetNameStarTrekGenerator.Generate(m_random, null, null));
        }

        public void GenerateStarWarsPlanetName()
        {
            text.text = "Star Wars Planet: " + NameFormatter.ToTitleCase(m_planetNameStarWarsGenerator.Generate(m_random, null, null));
        }
    }
}
