/*
 * Inserts value when the key is absent; otherwise it ignores value and stores update applied to
 * the old value.
 */
using System;
using System.Collections.Generic;

namespace RandomGenerator.Scripts
{
  public static class DictionaryExtentions
  {
    public static void AddOrUpdate<TK, TV>(this Dictionary<TK, TV> dict, TK key, TV value, Func<TV, TV> update)
    {
      TV oldValue;
      if (!dict.TryGetValue(key, out oldValue))
      {
        dict.Add(key, value);
        return;
      }

      dict[key] = update.Invoke(oldValue);
    }
  }
}
