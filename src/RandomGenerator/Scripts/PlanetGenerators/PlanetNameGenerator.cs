/*
 * Produces planet names from a single format called "Name" with three templates: a constellation
 * word alone, a constellation word followed by a suffix, or a prefix followed by a constellation
 * word. The parts are shared static PartDefinitions, each with one "Neutral" word list. Generate
 * picks one template with equal chance, so each layout appears about a third of the time.
 */
namespace RandomGenerator.Scripts.PlanetGenerators
{
  public class PlanetNameGenerator : Definition
  {
    /// <summary>
    /// Suffix words such as "minor" or "B". Like s_prefix it uses Mode.Item, while s_constellation
    /// uses Mode.Markov with a different count argument.
    /// </summary>
    private static readonly PartDefinition s_suffix = new PartDefinition(
      new System.Collections.Generic.Dictionary<string, string[]>(1) { { "Neutral", new[] {
        "minor",
        "major",
        "A",
        "B",
        "C",
        "D",
        "alpha",
        "beta",
        "epsilon"
      } } },
       Mode.Item,
       10,
       MarkovMode.Word,
       2
    );

    /// <summary>
    /// Prefix words placed before the constellation word in the third template.
    /// </summary>
    private static readonly PartDefinition s_prefix = new PartDefinition(
      new System.Collections.Generic.Dictionary<string, string[]>(1) { { "Neutral", new[] {
        "proxima",
        "alpha",
        "beta"
      } } },
       Mode.Item,
       10,
       MarkovMode.Word,
       2
    );

    /// <summary>
    /// Constellation words used by all three templates. The list keeps repeated entries such as
    /// "canis", "leo" and "ursa", and "boötes" contains a non-ASCII letter.
    /// </summary>
    private static readonly PartDefinition s_constellation = new PartDefinition(
      new System.Collections.Generic.Dictionary<string, string[]>(1) { { "Neutral", new[] {
        "andromeda",
        "antlia",
        "apus",
        "aquarius",
        "aquila",
        "ara",
        "aries",
        "auriga",
        "boötes",
        "caelum",
        "camelopardalis",
        "cancer",
        "canesvenatici",
        "canis",
        "canis",
        "capricornus",
        "carina",
        "cassiopeia",
        "centaurus",
        "cepheus",
        "cetus",
        "chamaeleon",
        "circinus",
        "columba",
        "coma",
        "corona",
        "corvus",
        "crater",
        "crux",
        "cygnus",
        "delphinus",
        "dorado",
        "draco",
        "equuleus",
        "eridanus",
        "fornax",
        "gemini",
        "grus",
        "hercules",
        "horologium",                                    
        "hydra",
        "hydrus",
        "indus",
        "lacerta",
        "leo",
        "leo",
        "lepus",
        "libra",
        "lupus",
        "lynx",
        "lyra",
        "mensa",
        "microscopium",
        "monoceros",
        "musca",
        "norma",
        "octans",
        "ophiuchus",
        "orion",
        "pavo",
        "pegasus", 
        "perseus",
        "phoenix",
        "pictor",
        "pisces",
        "puppis",
        "pyxis",
        "reticulum",
        "sagitta",
        "sagittarius",
        "scorpius",
        "sculptor",
        "scutum",
        "serpens",
        "sextans",
        "taurus",
        "telescopium",
        "triangulum",
        "tucana",
        "ursa",
        "ursa",
        "vela",
        "virgo",
        "volans",
        "vulpecula"
      } } },
      Mode.Markov,
      12,
      MarkovMode.Word,
      2
    );
    public PlanetNameGenerator()
    {
      Name = "Name";

      // An empty array, so no type names are listed for this generator.
      SupportedTypes = new string[] { };
      // Inside RandomGenerator.Scripts, Tuple resolves to the struct in that namespace, not
      // System.Tuple. Example: picking the third template with prefix "alpha" gives "alpha "
      // followed by the constellation text.
      DefinitionFormats = new DefinitionFormat[]
      {
        new DefinitionFormat("Name", new[]
        {
          new Tuple<string, System.Collections.Generic.IEnumerable<PartDefinition>>("{0}", new []
          {
            s_constellation
          }),
          new Tuple<string, System.Collections.Generic.IEnumerable<PartDefinition>>("{0} {1}", new []
          {
            s_constellation,
            s_suffix
          }),
          new Tuple<string, System.Collections.Generic.IEnumerable<PartDefinition>>("{0} {1}", new []
          {
            s_prefix,
            s_constellation
          }),
        }),
      };
    }
  }
}
