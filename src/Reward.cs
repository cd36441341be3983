#pragma warning disable SA1310

/// <summary>
/// The various rewards that can appear at the end of a round.
/// </summary>
public enum Reward
{
    NONE,
    GEM5,
    GEM10,
    HAT_PARTY_RED,
    HAT_PARTY_GREEN,
    HAT_PARTY_BLUE,
    HAT_CAP_RED,
    HAT_CAP_GREEN,
    HAT_CAP_BLUE,
    GEM25,
    GEM50,
    GEM100
}
#pragma warning restore SA1310
