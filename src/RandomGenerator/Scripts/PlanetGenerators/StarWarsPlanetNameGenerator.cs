/*
 * Defines a name generator whose only format, keyed "Name", yields one part built from a word list
 * stored under the "Neutral" key. It has the same layout and settings as
 * StarTrekPlanetNameGenerator; only the names in the list differ.
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.PlanetGenerators
{
    public class StarWarsPlanetNameGenerator : Definition
    {
        public StarWarsPlanetNameGenerator()
        {
            Name = "Name";
            // Empty like the other planet generator. The part's list is keyed "Neutral", not by an
            // origin name.
            SupportedTypes = new string[] { };

            // Holds a single format with the template "{0}", so the output is just the value of
            // the one part.
            DefinitionFormats = new[]
            {
                new DefinitionFormat("Name", new[]
                {
                    new Tuple<string, IEnumerable<PartDefinition>>("{0}", new[] { s_constellation })
                })
            };
        }

        /// <summary>
        /// Static and shared by all instances, and set before the constructor runs. Named arguments
        /// pass Mode.MarkovOrItem, maxMarkovLength 16, MarkovMode.Word and minWordLength 2. Several
        /// entries contain spaces, apostrophes, hyphens or digits, and these are kept exactly as
        /// written.
        /// </summary>
        private static readonly PartDefinition s_constellation = new PartDefinition(
            new Dictionary<string, string[]>()
            {
                {
                    "Neutral", new[]
                    {
                        "Abafar", "Ahch-To", "Akiva", "Alderaan", "Ando", "Anoat", "Atollon", "Batuu", "Bespin", "Cantonica",
                        "Cato Neimoidia", "Chandrila", "Christophsis", "Concord Dawn", "Corellia", "Coruscant", "Crait",
                        "D'Qar", "Dagobah", "Dantooine", "Dathomir", "Devaron", "Eadu", "Endor", "Felucia", "Florrum", "Fondor",
                        "Geonosis", "Hosnian Prime", "Hoth", "Iego", "Ilum", "Iridonia", "Jakku", "Jedha", "Kamino", "Kashyyyk",
                        "Kessel", "Kuat", "Lah'mu", "Lira San", "Lothal", "Lotho Minor", "Malachor", "Malastare", "Mandalore",
                        "Maridun", "Mimban", "Mon Cala", "Moraband", "Mortis", "Mustafar", "Mygeeto", "Naboo", "Nal Hutta", "Onderon", "Ord Mantell",
                        "Polis Massa", "Pillio", "Rishi", "Rodia", "Ruusan", "Ryloth", "Saleucami", "Savareen", "Scarif", "Shili",
                        "Starkiller Base", "Subterrel", "Sullust", "Takodana", "Tatooine", "Toydaria", "Trandosha", "Umbara", "Utapau",
                        "Vandor-1", "Vardos", "Wobani", "Yavin",
                        "Abregado-rae", "Alzoc III", "Ambria", "Anoth", "Arkania", "Bakura", "Bonadan", "Borleias", "Byss", "Carida",
                        "Da Soocha V", "Drall", "Dromund Kaas", "Dxun", "Hapes", "Honoghr", "Ithor", "J't'p'tan", "Khomm", "Korriban",
                        "Kothlis", "Lwhekk", "Muunilinst", "Myrkr", "N'zoth", "Nkllon", "Ralltiir", "Rattatak", "Sacorria", "Selonia",
                        "Thyferra", "Toprawa", "Vortex", "Wayland", "Zonama Sekot"
                    }
                }
            },
            Mode.MarkovOrItem, maxMarkovLength: 16, markovMode: MarkovMode.Word, minWordLength: 2);
    }
}
