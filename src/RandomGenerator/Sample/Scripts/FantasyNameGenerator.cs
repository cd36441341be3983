/*
 * Unity component that maps display names to fantasy name definitions and writes a generated,
 * title-cased name into one UI text field. Each instance builds its own lookup table when it is
 * constructed, and Start creates the random source that both public actions share. GenerateName
 * uses a definition's defaults, while GenerateElfName fixes one Elf format and passes the
 * requested type through.
 */
namespace RandomGenerator.Sample.Scripts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using RandomGenerator.Scripts;
    using RandomGenerator.Scripts.FantasyGeneralGenerators;
    using RandomGenerator.Scripts.FantasyNameGenerators;
    using UnityEngine;
    using UnityEngine.UI;

    public class FantasyNameGenerator : MonoBehaviour
    {
        public Text text;

        private readonly Dictionary<string, Definition> m_definitions;

        public FantasyNameGenerator()
        {
            // Keys must match the exact strings the UI passes to GenerateName; a repeated key
            // would make the constructor throw ArgumentException.
            m_definitions = new Dictionary<string, Definition>(11)
                                {
                                    { "Dragonborn", new DragonbornNameGenerator() },
                                    { "Dwarf (Norse)", new DwarfNorseNameGenerator() },
                                    { "Dwarf (Tolkien)", new DwarfTolkienNameGenerator() },
                                    { "Elf", new ElfNameGenerator() },
                                    { "Gnome", new GnomeNameGenerator() },
                                    { "Goblin", new GoblinNameGenerator() },
                                    { "HalfElf", new HalfElfNameGenerator() },
                                    { "Halfling", new HalflingNameGenerator() },
                                    { "HalfOrc", new HalfOrcNameGenerator() },
                                    { "Hobbit", new HobbitNameGenerator() },
                                    { "Human", new HumanNameGenerator() },
                                    { "Orc", new OrcNameGenerator() },
                                    { "Troll", new TrollNameGenerator() },
                                    { "Centaur", new CentaurNameGenerator() },
                                    { "Tribe", new TribeNameGenerator() },
                                    { "Dungeon", new DungeonNameGenerator() }
                                };
        }

        private System.Random m_random;

        // called at initialisation
        private void Start()
        {
            m_random = new System.Random();
        }

        public void GenerateName(string generator)
        {
            // A name that is not a key is ignored, so the text keeps its previous value.
            if (m_definitions.TryGetValue(generator, out var definition))
            {
                text.text = generator + ": " + NameFormatter.ToTitleCase(definition.Generate(m_random, null, null));
            }
        }

        /// <summary>
        /// Always uses the "Elf" entry, whatever other keys exist.
        /// </summary>
        public void GenerateElfName(string type)
        {
            if (m_definitions.TryGetValue("Elf", out var definition))
            {
                // First throws InvalidOperationException if no format has this exact name, unlike
                // the null check in GenerateName.
                var format = definition.DefinitionFormats.First(d => d.Name == "Gender Forename Surname");

                // The type feeds both the label and the generator, so a type of "X" produces text
                // starting with "Elf X: ".
                text.text = "Elf " + type + ": " + NameFormatter.ToTitleCase(definition.Generate(m_random, format, type));
            }
        }
    }
}
