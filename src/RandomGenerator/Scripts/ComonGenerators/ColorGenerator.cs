/*
 * Sets up a color-name generator named Color, with one output format built from a single shared
 * part that holds two word lists. The lists are keyed Simple and Complex, the same two names given
 * as the supported types. The static constructor builds that part once for the whole type. The
 * runtime runs it before any instance constructor, so every instance reads a part that is already
 * built when it assembles its format list.
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.ComonGenerators
{
    public class ColorGenerator :
        Definition
    {
        /// <summary>
        /// Shared by all instances and assigned only in the static constructor, so it is already
        /// set when any instance reads it.
        /// </summary>
        private static readonly PartDefinition s_colors;

        public ColorGenerator()
        {
            Name = "Color";

            // These strings equal the dictionary keys in the static constructor, so each supported
            // type has a word list of its own.
            SupportedTypes = new[] { "Simple", "Complex" };

            // Holds exactly one format entry, whose format string has a single {0} placeholder
            // paired with an array of exactly one part, s_colors.
            DefinitionFormats = new[]
            {
                new DefinitionFormat
                (
                    "Color",
                    new Tuple<string, IEnumerable<PartDefinition>>[]
                    {
                        new Tuple<string, IEnumerable<PartDefinition>>("{0}", new [] { s_colors }),
                    }
                )
            };
        }

        static ColorGenerator()
        {
            // Simple holds 13 basic names, and Complex holds a much longer list that includes
            // every one of those 13, such as Red and Teal.
            var parameters = new Dictionary<string, string[]>(1)
            {
                {
                    "Simple",
                    new[]
                    {
                        "Red", "Pink", "Orange", "Yellow", "Magenta", "Blue", "Green", "White", "Gray", "Black",
                        "Violet", "Cyan", "Teal"
                    }
                },
                {
                    "Complex",
                    new[]
                    {
                        "Indian Red", "Light Coral", "Salmon", "Dark Salmon", "Light Salmon", "Crimson", "Red",
                        "Fire Brick", "Dark Red", "Pink", "Light Pink", "Hot Pink", "Deep Pink", "Medium Violet Red",
                        "Pale Violet Red", "Light Salmon", "Coral", "Tomato", "Orange Red", "Dark Orange", "Orange",
                        "Gold", "Yellow", "Light Yellow", "Lemon Chiffon", "Light Goldenrod Yellow", "Papaya Whip",
                        "Moccasin", "Peach Puff", "Pale Goldenrod", "Khaki", "Dark Khaki", "Lavender", "Thistle", "Plum",
                        "Violet", "Orchid", "Fuchsia", "Magenta", "Medium Orchid", "Medium Purple", "Amethyst",
                        "Blue Violet", "Dark Violet", "Dark Orchid", "Dark Magenta", "Purple", "Indigo", "Slate Blue",
                        "Dark Slate Blue", "Medium Slate Blue", "Green Yellow", "Chartreuse", "Lawn Green", "Lime",
                        "Lime Green", "Pale Green", "Light Green", "Medium Spring Green", "Spring Green",
                        "Medium Sea Green", "Sea Green", "Forest Green", "Green", "Dark Green", "Yellow Green",
                        "Olive Drab", "Olive", "Dark Olive Green", "Medium Aquamarine", "Dark Sea Green",
                        "Light Sea Green", "Dark Cyan", "Teal", "Aqua", "Cyan", "Light Cyan", "Pale Turquoise",
                        "Aquamarine", "Turquoise", "Medium Turquoise", "Dark Turquoise", "Cadet Blue", "Steel Blue",
                        "Light Steel Blue", "Powder Blue", "Light Blue", "Sky Blue", "Light Sky Blue", "Deep Sky Blue",
                        "Dodger Blue", "Cornflower Blue", "Medium Slate Blue", "Royal Blue", "Blue", "Medium Blue",
                        "Dark Blue", "Navy", "Midnight Blue", "Cornsilk", "Blanched Almond", "Bisque", "Navajo White",
                        "Wheat", "Burly Wood", "Tan", "Rosy Brown", "Sandy Brown", "Goldenrod", "Dark Goldenrod", "Peru",
                        "Chocolate", "Saddle Brown", "Sienna", "Brown", "Maroon", "White", "Snow", "Honeydew",
                        "Mint Cream", "Azure", "Alice Blue", "Ghost White", "White Smoke", "Seashell", "Beige",
                        "Old Lace", "Floral White", "Ivory", "Antique White", "Linen", "Lavender Blush", "Misty Rose",
                        "Gainsboro", "Light Grey", "Silver", "Dark Gray", "Gray", "Dim Gray", "Light Slate Gray",
                        "Slate Gray", "Dark Slate Gray", "Black"
                    }
                }
            };

            // Built only after the dictionary is complete, so the part receives both keyed lists
            // together with the mode and numeric settings given here.
            s_colors = new PartDefinition
            (
                parameters,
                Mode.Item,
                10,
                MarkovMode.Word,
                2
            );
        }
    }
}
