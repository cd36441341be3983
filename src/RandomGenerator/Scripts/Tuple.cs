/*
 * Small immutable value types holding two or three items in read-only fields, with a static Create
 * that infers the type arguments.
 */
namespace RandomGenerator.Scripts
{
  /// <summary>
  /// As a struct, a default instance has default items, so Item2 can be null when no constructor
  /// ran.
  /// </summary>
  public struct Tuple<T, T1>
  {
    private readonly T m_item1;
    private readonly T1 m_item2;

    public T Item1 { get { return m_item1; } }

    public T1 Item2 { get { return m_item2; } }

    public Tuple(T item1, T1 item2)
    {
      m_item1 = item1;
      m_item2 = item2;
    }
  }

  /// <summary>
  /// Factory for the pair, so Tuple.Create inside this namespace builds this Tuple, not System.Tuple.
  /// </summary>
  public static class Tuple
  {
    /// <summary>
    /// Tuple.Create("{0}", parts) yields Tuple&lt;string, T1&gt; with T1 taken from the argument's
    /// static type.
    /// </summary>
    public static Tuple<T, T1> Create<T, T1>(T item1, T1 item2)
    {
      return new Tuple<T, T1>(item1, item2);
    }
  }

  public struct Tuple<T, T1, T2>
  {
    private readonly T m_item1;
    private readonly T1 m_item2;
    private readonly T2 m_item3;

    public T Item1 { get { return m_item1; } }

    public T1 Item2 { get { return m_item2; } }

    public T2 Item3 { get { return m_item3; } }

    public Tuple(T item1, T1 item2, T2 item3)
    {
      m_item1 = item1;
      m_item2 = item2;
      m_item3 = item3;
    }
  }
}
