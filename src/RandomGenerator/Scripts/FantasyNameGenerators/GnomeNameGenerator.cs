/*
 * Makes one-word gnome names by joining two GnomeNames parts with no space: either PrefixAdjective
 * with SuffixNoun or PrefixNoun with SuffixAdjective, as two templates of one format. Only the
 * Neutral type is listed.
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts.FantasyNameGenerators
{
    public class GnomeNameGenerator : Definition
    {
        public GnomeNameGenerator()
        {
            Name = "Gnome";
            SupportedTypes = new[] { Gender.Neutral.ToString() };

            DefinitionFormats = new[]
            {
                new DefinitionFormat("Name",
                    new Tuple<string, IEnumerable<PartDefinition>>("{0}{1}", new[] { GnomeNames.PrefixAdjective, GnomeNames.SuffixNoun }),
                    new Tuple<string, IEnumerable<PartDefinition>>("{0}{1}", new[] { GnomeNames.PrefixNoun, GnomeNames.SuffixAdjective }))
            };
        }
    }
}
