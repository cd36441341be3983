/*
 * Unity component with two UI actions that write a generated, title-cased person name into one
 * text field. The simple action uses the simple generator with defaults, while the complex action
 * picks the format and origin from a dotted argument.
 */
namespace RandomGenerator.Sample.Scripts
{
    using System.Linq;
    using RandomGenerator.Scripts;
    using RandomGenerator.Scripts.ModernNameGenerators;
    using UnityEngine;
    using UnityEngine.UI;

    public class ModernNameGenerator : MonoBehaviour
    {
        public Text text;

        private readonly SimplePersonNameGenerator m_generator = new SimplePersonNameGenerator();
        private readonly ComplexPersonNameGenerator m_complexGenerator = new ComplexPersonNameGenerator();

        private System.Random m_random;

        // called at initialisation
        private void Start()
        {
            m_random = new System.Random();
        }

        public void GenerateName(string type)
        {
            // The type only labels the result; the generator itself receives no format and no
            // extra argument.
            text.text = type + ": " + NameFormatter.ToTitleCase(m_generator.Generate(m_random, null, null));
        }

        public void GenerateComplexName(string info)
        {
            // Expects "origin.gender": "English.Female" gives origin "English" and gender
            // "Female"; with no dot, inputs[1] throws IndexOutOfRangeException.
            var inputs = info.Split('.');

            var origin = inputs[0];
            var gender = inputs[1];
            // The gender string must equal a format name exactly, or First throws.
            var definitionFormat = m_complexGenerator.DefinitionFormats.First(df => df.Name == gender);
            var name = m_complexGenerator.Generate(m_random, definitionFormat, origin);

            text.text = $"{gender} {origin}: {NameFormatter.ToTitleCase(name)}";
        }
    }
}
