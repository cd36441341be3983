/*
 * Checks the name generators in two ways. The sample scene's buttons are clicked and the one text
 * each click changes is read back. PartDefinition and SimplePersonNameGenerator are called
 * directly with seeded System.Random instances, so repeated runs draw the same values. Item parts
 * must pick from the requested type's list, or from every list when the type has none. Markov
 * parts must make new words inside the given length bounds. MarkovOrItem parts must yield both
 * kinds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RandomGenerator.Scripts;
using RandomGenerator.Scripts.ModernNameGenerators;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class GeneratorTests
{
  [Fact]
  public void EverySampleButtonWritesATitleCasedName()
  {
    using var game = new Game("Random Generator Sample");
    // The texts are found once and their contents are snapshotted before each click, so exactly
    // one changed entry marks the text that button wrote, whatever earlier buttons left behind.
    var texts = UnityEngine.Object.FindObjectsOfType<Text>();
    var buttons = UnityEngine.Object.FindObjectsOfType<Button>().Select(b => b.name).ToArray();
    Assert.Equal(42, buttons.Length);
    foreach (var button in buttons)
    {
      var before = texts.Select(t => t.text).ToArray();
      game.Do("click " + button);
      var text = Assert.Single(texts.Where((t, i) => t.text != before[i])).text;
      Assert.Matches("^[^:]+: ", text);
      var name = text.Substring(text.IndexOf(": ") + 2);
      Assert.NotEqual("", name.Trim());
      // A name counts as title cased when NameFormatter.ToTitleCase leaves it unchanged.
      Assert.Equal(NameFormatter.ToTitleCase(name), name);
    }
  }

  [Fact]
  public void ElfNamesFollowTheGender()
  {
    using var game = new Game("Random Generator Sample");
    var text = Child(Find("Fantasy Name Generator").transform, "Text").GetComponent<Text>();
    var female = new[] { "aleth", "ara", "ea", "elle", "enna", "iel", "ina", "ira", "ovia", "yra", "lith", "lyn", "ndra", "nia", "rae", "sha", "ssa", "thiel", "vae", "wen" };
    for (var i = 0; i < 20; i++)
    {
      game.Do("click Button Elf Female");
      Assert.StartsWith("Elf Female: ", text.text);
      // Substring(12) drops the prefix "Elf Female: ", which is 12 characters long; the first word
      // is lowercased before the suffix check.
      var forename = text.text.Substring(12).Split(' ')[0].ToLower();
      Assert.Contains(female, suffix => forename.EndsWith(suffix));
    }
  }

  [Fact]
  public void RunnerNamesComeForEachOrigin()
  {
    var generator = new SimplePersonNameGenerator();
    var random = new System.Random(1);
    foreach (var origin in new[] { Origin.American, Origin.French, Origin.Swedish, Origin.Italian, Origin.Irish, Origin.Japanese })
      Assert.Equal(2, generator.Generate(random, null, origin.ToString()).Split(' ').Length);
  }

  /// <summary>
  /// With seed 3 and 200 draws collected into a set, set equality in the callers means every
  /// allowed option turned up at least once and nothing else did.
  /// </summary>
  private static HashSet<string> Draw(PartDefinition part, string type, int count = 200)
  {
    var random = new System.Random(3);
    return Enumerable.Range(0, count).Select(_ => part.GeneratePart(random, type)).ToHashSet();
  }

  [Fact]
  public void ItemPartsPickFromTheTypesListOrFromAllWhenTheTypeIsAbsent()
  {
    var part = new PartDefinition(new Dictionary<string, string[]> { { "Male", new[] { "ann", "bo" } }, { "Female", new[] { "cy" } } });
    Assert.Equal(new HashSet<string> { "ann", "bo" }, Draw(part, "Male"));
    Assert.Equal(new HashSet<string> { "ann", "bo", "cy" }, Draw(part, null));
    // "American" has no list in this definition, so it must behave like a null type and pool all
    // lists: "ann", "bo" and "cy".
    Assert.Equal(new HashSet<string> { "ann", "bo", "cy" }, Draw(part, "American"));
  }

  [Fact]
  public void MarkovPartsMakeNewWordsWithinTheirLengths()
  {
    var names = new[] { "alberic", "andwise", "balbo", "berilac", "bilbo", "blanco", "bosco", "cotman", "dinodas", "doderic", "fastolph", "ferumbras" };
    // The asserts treat 8 and 4 as the upper and lower length bounds for letter-level chains; at
    // least one of the 200 draws must differ from every source name.
    var part = new PartDefinition(new Dictionary<string, string[]> { { "Neutral", names } }, Mode.Markov, 8, MarkovMode.Letter, 4);
    var words = Draw(part, null);
    Assert.All(words, w => Assert.InRange(w.Length, 4, 8));
    Assert.Contains(words, w => !names.Contains(w));

    var phrases = new[] { "Bảo An", "Diệu Ái", "An Khang" };
    // In word mode each output must be built only from words found in the source phrases, such as
    // "An" and "Khang", yet at least one whole output must be a phrase not in the list.
    var wordPart = new PartDefinition(new Dictionary<string, string[]> { { "Vietnamese", phrases } }, Mode.Markov, 12, MarkovMode.Word, 2);
    var made = Draw(wordPart, "Vietnamese");
    Assert.All(made, w => Assert.InRange(w.Length, 2, 12));
    Assert.All(made.SelectMany(w => w.Split(' ')), w => Assert.Contains(w, phrases.SelectMany(p => p.Split(' '))));
    Assert.Contains(made, w => !phrases.Contains(w));

    // The only source word, "ab", is shorter than the lower bound of 3, and each of the 20 draws
    // must still fall within 3 to 10 letters.
    var tiny = new PartDefinition(new Dictionary<string, string[]> { { "Neutral", new[] { "ab" } } }, Mode.Markov, 10, MarkovMode.Letter, 3);
    Assert.All(Draw(tiny, null, 20), w => Assert.InRange(w.Length, 3, 10));
  }

  [Fact]
  public void MarkovOrItemPartsDoBoth()
  {
    var names = new[] { "alberic", "andwise", "balbo", "berilac", "bilbo", "blanco", "bosco", "cotman" };
    // Built with only the mode given, the part must return some source names unchanged and some
    // newly made words within the same 200 draws.
    var words = Draw(new PartDefinition(new Dictionary<string, string[]> { { "Neutral", names } }, Mode.MarkovOrItem), null);
    Assert.Contains(words, w => names.Contains(w));
    Assert.Contains(words, w => !names.Contains(w));
  }
}
