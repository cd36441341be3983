/*
 * Defines a name generator whose only format, keyed "Name", yields one part built from a word list
 * stored under the "Neutral" key. The constructor wires that static part into DefinitionFormats
 * and leaves SupportedTypes empty. The part passes Mode.MarkovOrItem and the Markov settings after
 * the list, and the only data in the file is that list of names.
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.PlanetGenerators
{
    /// <summary>
    /// Matches the structure of StarWarsPlanetNameGenerator member for member, with the same format
    /// key, template, dictionary key and settings, so the two differ only in the names inside the
    /// word list.
    /// </summary>
    public class StarTrekPlanetNameGenerator : Definition
    {
        /// <summary>
        /// Sets the three inherited members one after another. The static part it references is
        /// already initialized by the time any instance is constructed.
        /// </summary>
        public StarTrekPlanetNameGenerator()
        {
            // Uses the same Name value as the person and other planet generators, and the same
            // text as the format key set below.
            Name = "Name";
            // Left empty. Unlike the person generator, no origin is listed here, and the part's
            // word list is keyed "Neutral" rather than by an origin name.
            SupportedTypes = new string[] { };

            // Holds a single format keyed "Name" with the template "{0}", so the result is
            // whatever the one part yields, with no other text added around it.
            DefinitionFormats = new[]
            {
                new DefinitionFormat("Name", new[]
                {
                    new Tuple<string, IEnumerable<PartDefinition>>("{0}", new[] { s_constellation })
                })
            };
        }

        /// <summary>
        /// Created once by the static initializer and shared by every instance. Entries are whole
        /// names, many of several words, with numerals, Roman numeral suffixes, apostrophes,
        /// hyphens or accented letters, and they are passed in exactly as written. The arguments
        /// after the list use named parameters: Mode.MarkovOrItem, maxMarkovLength 16,
        /// MarkovMode.Word and minWordLength 2. These settings are identical to the other planet
        /// generator's and differ from the person generator's 12.
        /// </summary>
        private static readonly PartDefinition s_constellation = new PartDefinition(
            new Dictionary<string, string[]>()
            {
                {
                    "Neutral", new[]
                    {
                        "Aaamazzara", "Acamar III", "Achrady VII", "Adarak Prime", "Adelphous IV", "Adigeon Prime",
                        "Ajilon Prime", "Akaali", "Akritiri", "Alastria", "Aldea", "Aldebaran III", "Alderaan",
                        "Alfa 177", "Algeron IV", "Alondra", "Alpha III", "Alpha Carinae II", "Alpha Carinae V",
                        "Alpha Cygnus IX", "Alpha Eridani II", "Alpha Laputa IV", "Alpha Leonis", "Alpha Majoris I",
                        "Alpha Omicron VII", "Alpha Onias III", "Alpha Proxima II", "Alpha V", "Alpha-441",
                        "Alsaurian", "Altair III", "Altair IV", "Altair VI", "Althos IV", "Alture VII", "Amargosa",
                        "Amerind", "Amleth Prime", "Andevian II", "Andoria", "Andros III", "Angel I", "Angosia III",
                        "Antede III", "Antica", "Antos IV", "AR-558", "Archanis IV", "Archer IV", "Arcturus IV",
                        "Ardana", "Argana II", "Argelius II", "Argratha", "Argus X", "Ariannus", "Arkaria",
                        "Arloff IX", "Armus IX", "Arret", "Arvada III", "Aschelan V", "Astral V", "Atalia VII",
                        "Atbar Prime", "Athos IV", "Atifs IV", "Atlec", "Atrea IV", "Aucdet IX", "Aurelia",
                        "Avenal VII", "Avery III", "Axanar", "B'Saari II", "Ba'ku", "Babel", "Bajoran", "Bajor VIII",
                        "Balancar", "Balosnee VI", "Banean", "Barisa Prime", "Barkon IV", "Barradas III", "Barson II",
                        "Barzan", "Beltane IX", "Benecia", "Benthos", "Benzar", "Berengaria VII", "Bersallis III",
                        "Beta III", "Beta VI", "Beta XII-A", "Beta Agni II", "Beta Antares IV", "Beta Aurigae",
                        "Beta Aquilae II", "Beta Cassius", "Beta Kupsic", "Beta Niobe I", "Beta Stromgren",
                        "Beta Ursae Minoris II", "Betazed", "Betelgeuse II", "Beth Delta I", "Bilana III", "Bilaren",
                        "Blue Horizon", "Bokara VI", "Bolarus IX", "Bopak III", "Boraal II", "Boradis III", "Boreal III",
                        "Boreth", "Borg Prime", "Boslic", "Bracas V", "Braslota", "Brax", "Brechtian cluster",
                        "Bre'el IV", "Breen", "Brekka", "Brentalia", "Brinda V", "Bringloid V", "Browder IV", "Brunali",
                        "Bryma", "Bynaus", "Caere", "Cairn", "Cait", "Calder II", "Caldik Prime", "Caldonia", "Caldos II",
                        "Caleb IV", "Callinon VII", "Calondia IV", "Camor V", "Campor III", "Camus II", "Canopius",
                        "Capella IV", "Cardassia III", "Cardassia IV", "Cardassia V", "Cardassia Prime", "Carema III",
                        "Carnel", "Carraya IV", "Casperia Prime", "Castal I", "Catulla", "Celtris III", "Centauri VII",
                        "Cerberus II", "Cestus III", "Alpha Ceti", "Ceti Alpha V", "Ceti Alpha VI", "Chalna",
                        "Chaltok IV", "Chandra V", "Chaya VII", "Cheron", "Chrysalian", "Cirrus IV", "Coltar IV",
                        "Cor Caroli V", "Coridan", "Corinth IV", "Corvan II", "Cravic", "Cygnet XIV", "Cygnia Minor",
                        "Dakala", "Daled IV", "Danula II", "Daran V", "Davlos Prime", "Dayos IV", "Decos Prime",
                        "Dedestris", "Deinonychus VII", "Dekendi III", "Delb II", "Delinia II", "Delios VII", "Delos III",
                        "Delos IV", "Delphi Ardu IV", "Delta IV", "Delta Vega", "Delvos Prime", "Deneb II", "Deneb IV",
                        "Deneb V", "Deneva", "Denius III", "Denobula", "Deriben V", "Dessica II", "Detria", "Devidia II",
                        "Devos II", "Dimorus", "Dinaal", "Donatu V", "Doraf I", "Dorvan V", "Dosi", "Dozaria", "Draken IV",
                        "Drayan II", "Draygo IV", "Draylax", "Draylon II", "Drema IV", "Dreon VII", "Dulisian IV",
                        "Durenia IV", "Duronom", "Dytallix B", "Eden", "Efros", "Ekos", "Elas", "El-Adrel IV",
                        "El-Auria", "Elanu IV", "Elaysian", "Elba II", "Ellora", "Emila II", "Eminiar VII", "Enara Prime",
                        "Endicor", "Epsilon 119", "Epsilon IV", "Epsilon Canaris III", "Epsilon Eridani", "Epsilon Indi II",
                        "Epsilon West IV", "Erabus Prime", "Errikang VII", "Evadne IV", "Evora", "Excalbia", "Exo III",
                        "Fabrina", "Fahleena III", "Farius Prime", "Faynos", "Felton Prime", "Fendaus V", "Ferengi",
                        "Ferenginar", "Fina Prime", "Finnea Prime", "Feris VI", "Flaxian", "Folnar III", "Forcas III",
                        "Forlat III", "Fornax", "Founders", "Freehaven", "Gagarin IV", "Gaia", "Galador II", "Galdonterre",
                        "Galen IV", "Gallos II", "Galor IV", "Galorda Prime", "Galorndon Core", "Galvin V", "Gamelan V",
                        "Gamma 400", "Gamma II", "Gamma VII-A", "Gamma Canaris IV", "Gamma Canaris N", "Gamma Hromi II",
                        "Gamma Hydra II", "Gamma Hydra IV", "Gamma Tauri IV", "Gamma Trianguli VI", "Gamma Vertis IV",
                        "Ganalda IV", "Garadius IV", "Garenor", "Garon II", "Gaspar VII", "Gault", "Gedi Prime", "Gema IV",
                        "Gemaris V", "Gemulon V", "Genesis", "Ghorusda", "Gideon", "Golana", "Gonal IV", "Gorlan", "Gorn",
                        "Gothos", "Gramilia", "Gravesworld", "Grazer", "H'atoria", "Ha'Dara", "Hakton VII", "Haakon",
                        "Halana", "Halee", "Halii", "Halkan", "Hanoli", "Hanon IV", "Hanoran II", "Hansen", "Harrakis V",
                        "Harrod IV", "Haven", "Hayashi", "Hekaras II", "Hell", "Hemikek IV", "Heva VII", "Hoek IV",
                        "Holberg 917-G", "Holna IV", "Hottar II", "Hurada III", "Hurkos III", "Iadora", "Icarus Prime",
                        "Iconia", "Icor IX", "Idran", "Ilari", "Ilecom", "Ilidaria", "Illyria", "Inavar Prime", "Indri VIII",
                        "Inferna Prime", "Ingraham B", "Invernia II", "Iota Geminorum IV", "Iraatan V", "Irtok", "Isis III",
                        "Itamish III", "Ivor Prime", "Iyaar", "Izar", "Janus VI", "Japori II", "Jaros II", "Jerido",
                        "Jouret IV", "Juhraya", "Jupiter", "Kabatris", "Kabrel I", "Kabrel II", "Kaelon II", "Kaldra IV",
                        "Kalla III", "Kanda IV", "Kantare", "Kar-telos", "Karemma", "Kataan", "Katarrea VII", "Kavaria",
                        "Kavis Alpha IV", "Kazlati", "Kelemane", "Kelis", "Kelton IV", "Kelva", "Kelvas V", "Kenda II",
                        "Kentanna", "Kesat", "Kesprytt III", "Kessik IV", "Keto-Enol", "Khitomer", "Khosla II", "Kiberia",
                        "Klaestron IV", "Klavdia III", "Klendeth", "Koinonian", "Kolandra", "Kolarus III", "Koltair IV",
                        "Kora II", "Koralis III", "Korat", "Korma", "Korridon", "Korris I", "Kostolain", "Kotara Barath",
                        "Kotati", "Kraus IV", "Kronos", "Kreetassa", "Kressari", "Krios", "Ktaria VII", "Ktaris", "Kurill Prime",
                        "Kurl", "Kyana Prime", "Kylata II", "Kyria", "Landris II", "Lappa IV", "Largo V", "Laurentian", "Lazon II",
                        "Ledonia III", "Ledos", "Legara IV", "Lemma II", "Lerishi IV", "Levinius V", "Ligillium",
                        "Ligobis X", "Ligon II", "Ligos VII", "Lima-Sierra III", "Lissepia", "Loque'eque", "Loracus Prime",
                        "Loren III", "Lorillian", "Loval", "Luria", "Lya III", "Lya IV", "Lyshan", "Lysia", "M'kemas III",
                        "M-Zed V", "Mab-Bu VI", "Magna Roma", "Magus III", "Makus III", "Malaya IV", "Malcor III", "Malindi VII",
                        "Malkus IX", "Malon Prime", "Malona IV", "Malur", "Mantilles", "Manu III", "Manzar", "Maranga IV",
                        "Marcos XII", "Marcus II", "Marejaretus VI", "Mari", "Mariah IV", "Marijne VII", "Mariposa",
                        "Marlonia", "Marva IV", "Matalas", "Mataline II", "Mavala IV", "Maxia Zeta", "Mazar", "Meezan IV",
                        "Meldrar I", "Meles II", "Melina II", "Melnos IV", "Memory Alpha", "Memory Delta", "Memory Gamma",
                        "Merak II", "Merik III", "Meridian", "Midos V", "Milika III", "Minara II", "Minnobia", "Minos",
                        "Minos Korva", "Minshara", "Mintaka III", "Miri", "Miridian VI", "Mislen", "Mithren", "Mizar", "Mizar II",
                        "Moab IV", "Modean", "Monac IV", "Monea", "Mordan IV", "Morikin VII", "Morska", "Moselina", "Mudd", "Mudor V",
                        "Mundahla", "Myrmidon", "Nagor", "Nahmi IV", "Nanibia Prime", "Napinne", "Narendra III", "Nasreldine", "Nausicaa",
                        "Nechani", "Nehru", "Nel III", "Nel Bato", "Nelvana III", "Nervala IV", "Nessik", "Neubilia Prime", "Neural",
                        "New Bajor", "New Berlin", "New Brooklyn IX", "New Earth", "New France", "New Gaul", "New Halana", "New Sydney",
                        "New Vulcan", "Nibia", "Nibiru", "Nigala IV", "Nimbus III", "Ninipia Prime", "Nivoch", "Norcadia Prime", "Norellus",
                        "Norkan", "Norpin V", "Nova Kron", "Nyria III", "O'Ryan", "Oby VI", "Ocampa", "Oceanus IV", "Ogat", "Ogus II",
                        "Ohniaka III", "Omega Cygni", "Omega IV", "Omekla III", "Omicron IV", "Omicron Ceti III", "Omicron Delta", "Omicron Pascal",
                        "Omicron Theta", "Ophiuchus III", "Oran'taku", "Orelious IX", "Orendal V", "Organia", "Orias III", "Orion", "Orion I",
                        "Orion III", "Ornara", "Otar II", "Paan Mokar", "Pacifica", "Palamar", "Panora", "Paraagan", "Parada II",
                        "Parada IV", "Parliament", "Parsion III", "Parvenium", "Paxsor III", "Pegos Minor", "Peliar Zel", "Pellius V",
                        "Pendari", "Pentarus", "Pentath III", "Penthara IV", "Pernaia Prime", "Persephone V", "P'Jem", "Platonius", "Pluto",
                        "Polaric Ion", "Pollux", "Pollux IV", "Porakas IV", "Portas V", "Potak III", "Prakal II", "Pralor",
                        "Praxillus", "Praxis", "Preenos", "Prema II", "Procyon V", "Prometheus", "Prophet", "Psi Upsilon III",
                        "Psi Upsilon IV", "Pullock V", "Purser", "Pyris VII", "Pythro V", "Qomar", "Quadra Sigma III", "Qualor II",
                        "Quarra", "Quatal Prime", "Quazulu VIII", "Quinor VII", "Rachelis", "Rahm-Izad", "Rakal", "Rakella Prime",
                        "Rakhar", "Rakosa V", "Ramatis III", "Ram Izad", "Ramura", "Rana IV", "Ranous VI", "Ranza V", "Rator III",
                        "Regula", "Regulak IV", "Regulus", "Reina VI", "Rekag-Seronia", "Relva VII", "Remmil VI", "Remus",
                        "Rha'darus", "Rhaandaran", "Rhymus Major", "Rigel II", "Rigel III", "Rigel IV", "Rigel V", "Rigel VII",
                        "Rigel X", "Rigel XII", "Rinax", "Risa", "Rivos V", "Rochanie III", "Romulan", "Romulus", "Ronara Prime",
                        "Rondac III", "Rousseau V", "Ruah IV", "Rubicun III", "Runara IV", "Rura Penthe", "Rutia IV", "Sakari",
                        "Sakura Prime", "Saltok IV", "Salva II", "Samrin", "Sarona VIII", "Sarpeidon", "Sarpeidon V", "Sarthong V",
                        "Saturn", "Sauria", "Scalos", "Secarus IV", "Sefalla Prime", "Selay", "Selek IV", "Selenia Prime", "Sentinel Minor IV",
                        "Septimis Minor", "Septimus III", "Seros", "Setlik III", "Sha Ka Ree", "Shantil III", "Shelia", "Sherman",
                        "Sheva II", "Shiralea VI", "Sierra VI", "Sigma Draconis", "Sigma Erani", "Sigma Iota II", "Signet 14", "Sikaris",
                        "Simperia", "Sirrie IV", "Skagaran", "Sobras", "Solais V", "Solarion IV", "Solosos III", "Son'a Prime", "Sothis III",
                        "Soukara", "Spica", "Stameris", "Straleb", "Styris IV", "Suliban", "Sulvin IV", "Sumiko IV", "Surata IV", "T'Khut",
                        "T'Lani Prime", "T'Lani III", "T'lli Beta", "T-Rogoran", "Tagra IV", "Tagus III", "Takar II", "Takara", "Talarian",
                        "Talax", "Tallonian", "Talos IV", "Tamar", "Tandar Prime", "Tantalus", "Tanuga IV", "Tarakis", "Taranko",
                        "Tarchannen III", "Tarellia", "Taresia", "Tarkalea", "Tarlac", "Tarod IX", "Tarok", "Tarquin", "Tarsus III",
                        "Tarsus IV", "Tartarus V", "Tau Alpha C", "Tau Ceti Prime", "Tau Ceti III", "Tau Ceti IV", "Tau Cygna V", "Taurean II",
                        "Taurus Ceti IV", "Taurus II", "Taurus III", "Tavela Minor", "Tazna", "Teerza Prime", "Telemarius IV", "Tellar Prime",
                        "Telsius", "Teluridian IV", "Tendara", "Teplan", "Terlina III", "Terosa Prime", "Terra Nova", "Terrellian", "Tessen III",
                        "Tessik Prime", "Tethys III", "Thalos IV", "Thalos VII", "Thanatos VII", "Thasus", "Thelka IV", "Thera", "Theta 116 VIII",
                        "Theta VII", "Theta Cygni XII", "Theta Kiokis II", "Theta Omicron IV", "Tholia", "Thurasia", "Ti'Acor", "Tiburon", "Tilonus IV",
                        "Time", "Timor II", "Titan", "Titus IV", "Tohvun III", "Torad V", "Toranius Prime", "Torga IV", "Torman V", "Torna IV", "Torona IV",
                        "Toroth", "Torros III", "Tracken II", "Tranome Sar", "Trebus", "Trelka V", "Trelkis III", "Triacus", "Trialas IV", "Triannon",
                        "Trill", "Triona", "Triskelion", "Troyius", "Turkana IV", "Tycho IV", "Tyree", "Tyrellia", "Tyrus VII-A", "Tzenketh",
                        "Udala Prime", "Ufandi III", "Ullian", "Ultima Thule", "Umoth VIII", "Unefra III", "Uxal", "Vaadwaur", "Vacca VI", "Vadris III",
                        "Vagra II", "Valo II", "Valo III", "Valt Minor", "Vanden Prime", "Vandor IV", "Vandros IV", "Varala", "Vega IX", "Vega Reticuli",
                        "Velara III", "Velos VII", "Veloz Prime", "Vendikar", "Vendor", "Ventani II", "Ventax II", "Verex III", "Veridian III", "Veridian IV",
                        "Vico V", "Vilmoran II", "Vissia", "Volan II", "Volan III", "Volchok Prime", "Vulcan", "Wadi", "Wolf 359", "Wolf 424", "Wrigley's Pleasure",
                        "Wysanti", "Xanthan", "Xanthras III", "Xantoras", "Xendi Sabu", "Xendi Starbase 9", "Xerxes VII", "Xindi Council", "Xindus", "Yadalla Prime",
                        "Yadera Prime", "Yadera II", "Yalidian", "Yalosian", "Yonada", "Yridian", "Zadar IV", "Zahl", "Zakdorn", "Zalkon", "Zaran II", "Zayra IV", "Zed Lapis",
                        "Zeon", "Zeta Alpha II", "Zeta Boötis III", "Zetar", "Zibalia", "Zytchin III"
                    }
                }
            },
            Mode.MarkovOrItem, maxMarkovLength: 16, markovMode: MarkovMode.Word, minWordLength: 2);
    }
}
