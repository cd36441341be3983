/*
 * Backs three UI actions that write a labelled, title-cased colour or mineral name into one text
 * field. The two colour actions use the same generator and differ only in passing "Simple" or
 * "Complex" as its third argument. All three share the random source created in Start.
 */
namespace RandomGenerator.Sample.Scripts
{
    using RandomGenerator.Scripts;
    using RandomGenerator.Scripts.ComonGenerators;
    using UnityEngine;
    using UnityEngine.UI;

    public class OthersGenerator : MonoBehaviour
    {
        public Text text;

        private readonly ColorGenerator m_colorGenerator = new ColorGenerator();
        private readonly MineralGenerator m_mineralGenerator = new MineralGenerator();

        private System.Random m_random;

        // called at initialisation
        private void Start()
        {
            m_random = new System.Random();
        }

        public void GenerateSimpleColorName()
        {
            text.text = "Color: " + NameFormatter.ToTitleCase(m_colorGenerator.Generate(m_random, null, "Simple"));
        }

        public void GenerateComplexColorName()
        {
            text.text = "Color: " + NameFormatter.ToTitleCase(m_colorGenerator.Generate(m_random, null, "Complex"));
        }

        public void GenerateMineralName()
        {
            text.text = "Mineral: " + NameFormatter.ToTitleCase(m_mineralGenerator.Generate(m_random, null, null));
        }
    }
}
