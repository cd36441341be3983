/*
 * Builds a random string by picking a format, then one of its templates, then filling each
 * placeholder with text from that template's parts. Definition holds the available formats;
 * subclasses fill Name, SupportedTypes and DefinitionFormats in their constructors.
 * DefinitionFormat pairs a name with a list of composite format strings, each with its part list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RandomGenerator.Scripts
{
  public class Definition
  {
    public string Name { get; protected set; }

    public string[] SupportedTypes { get; protected set; }
    public DefinitionFormat[] DefinitionFormats { get; protected set; }

    /// <summary>
    /// A null format, or one not found by Array.IndexOf in DefinitionFormats, falls back to a
    /// random pick. An empty DefinitionFormats makes random.Next(0) return 0, and indexing it
    /// throws.
    /// </summary>
    public string Generate(Random random, DefinitionFormat definitionFormat = null, string type = null)
    {
      DefinitionFormat format;

      // No format specified
      if (definitionFormat == null)
      {
        format = DefinitionFormats[random.Next(DefinitionFormats.Length)];
      }
      // A format was specified
      else
      {

        // Verify the format is an option available
        if (Array.IndexOf(DefinitionFormats, definitionFormat) > -1)
        {
          format = definitionFormat;
        }
        // No valid format specified, select randomly
        else
        {
          format = DefinitionFormats[random.Next(DefinitionFormats.Length)];
        }
      }

      var selectedFormat = format.Formats[random.Next(format.Formats.Length)];
      // Part i fills placeholder {i} of Item1, so a template "{0} {1}" needs at least two parts;
      // type is passed to every part unchanged.
      var parsedParts = selectedFormat.Item2.Select(part => part.GeneratePart(random, type)).ToArray();

      return String.Format(selectedFormat.Item1, parsedParts);
    }
  }

  public class DefinitionFormat
  {
    public string Name { get; protected set; }

    public Tuple<string, IEnumerable<PartDefinition>>[] Formats { get; protected set; }

    public DefinitionFormat(string name, params Tuple<string, IEnumerable<PartDefinition>>[] formats)
    {
      Name = name;
      Formats = formats;
    }
  }
}
