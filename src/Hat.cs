#pragma warning disable SA1310
/// <summary>
/// The various hats for the dwarf characters
/// </summary>
public enum Hat
{
    NONE, // First
    BOWLER, //FIRST NON DEFAULT
    TOP,
    COWBOY,
    WIZARD,
    CONE,
    PEAKY,
    JESTER,
    HERO,
    PARTY_RED,
    PARTY_GREEN,
    PARTY_BLUE,
    CAP_RED,
    CAP_GREEN,
    CAP_BLUE, // LAST
    LAST_HAT
}
#pragma warning restore SA1310
