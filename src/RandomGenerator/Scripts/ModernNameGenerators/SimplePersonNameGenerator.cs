/*
 * Makes modern "forename surname" names for six origins, each with its own forename and surname
 * lists, drawn as list items and never Markov-made. When both parts get the same listed origin,
 * the name stays within it, as in "sean murphy". A null origin draws each part from all origins,
 * so "yui rossi" can come out.
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.ModernNameGenerators
{
    /// <summary>
    /// "forename surname" drawn from lists keyed by origin; an unknown or null origin draws from
    /// all of them.
    /// </summary>
    public class SimplePersonNameGenerator : Definition
    {
        public SimplePersonNameGenerator()
        {
            Name = "Name";
            // These strings are the keys of both part dictionaries below, since each is built from
            // the same Origin.ToString() calls.
            SupportedTypes = new[]
            {
                Origin.American.ToString(), Origin.French.ToString(), Origin.Swedish.ToString(),
                Origin.Italian.ToString(), Origin.Irish.ToString(), Origin.Japanese.ToString()
            };

            // One format with one template: the two parts fill "{0} {1}" in array order.
            DefinitionFormats = new[]
            {
                new DefinitionFormat("Forename Surname", new Tuple<string, IEnumerable<PartDefinition>>("{0} {1}", new[] { s_forename, s_surname }))
            };
        }

        /// <summary>
        /// Static initializers run before the constructor above can use these fields, so placing
        /// them after it does not matter. Each list holds men's and women's names together, with no
        /// gender key.
        /// </summary>
        private static readonly PartDefinition s_forename = new PartDefinition(
            new Dictionary<string, string[]>
            {
                { Origin.American.ToString(), new[] { "james", "mary", "john", "linda", "michael", "susan", "robert", "karen", "david", "jennifer" } },
                { Origin.French.ToString(), new[] { "jean", "marie", "pierre", "camille", "louis", "chloe", "antoine", "juliette", "luc", "manon" } },
                { Origin.Swedish.ToString(), new[] { "erik", "anna", "lars", "karin", "nils", "sofia", "johan", "elsa", "anders", "maja" } },
                { Origin.Italian.ToString(), new[] { "marco", "giulia", "luca", "francesca", "giovanni", "chiara", "matteo", "elena", "paolo", "sara" } },
                { Origin.Irish.ToString(), new[] { "sean", "aoife", "liam", "siobhan", "conor", "niamh", "patrick", "ciara", "declan", "roisin" } },
                { Origin.Japanese.ToString(), new[] { "haruto", "yui", "sota", "hina", "ren", "sakura", "yuto", "aoi", "kaito", "mio" } }
            },
            Mode.Item);

        /// <summary>
        /// Some words, such as "robert", appear both here and among the forenames, so a null origin
        /// can give "robert robert".
        /// </summary>
        private static readonly PartDefinition s_surname = new PartDefinition(
            new Dictionary<string, string[]>
            {
                { Origin.American.ToString(), new[] { "smith", "johnson", "williams", "brown", "jones", "miller", "davis", "wilson", "moore", "taylor" } },
                { Origin.French.ToString(), new[] { "martin", "bernard", "dubois", "thomas", "robert", "richard", "petit", "durand", "leroy", "moreau" } },
                { Origin.Swedish.ToString(), new[] { "andersson", "johansson", "karlsson", "nilsson", "eriksson", "larsson", "olsson", "persson", "svensson", "lindberg" } },
                { Origin.Italian.ToString(), new[] { "rossi", "russo", "ferrari", "esposito", "bianchi", "romano", "colombo", "ricci", "marino", "greco" } },
                { Origin.Irish.ToString(), new[] { "murphy", "kelly", "byrne", "ryan", "walsh", "brennan", "doyle", "mccarthy", "gallagher", "kennedy" } },
                { Origin.Japanese.ToString(), new[] { "sato", "suzuki", "takahashi", "tanaka", "watanabe", "ito", "yamamoto", "nakamura", "kobayashi", "kato" } }
            },
            Mode.Item);
    }
}
