/*
 * Title-cases text with fixed en-US culture rules, whatever culture the thread uses.
 */
using System.Globalization;

namespace RandomGenerator.Scripts
{
  public static class NameFormatter
  {
    private static TextInfo s_textInfo = new CultureInfo("en-US", false).TextInfo;

    public static string ToTitleCase(this string text)
    {
      return s_textInfo.ToTitleCase(text);
    }
  }
}
