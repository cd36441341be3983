#pragma warning disable SA1310
/// <summary>
/// Because decorations all have prefabs rather than material changes, 
/// they all need dedicated locations that they can be applied to when needed.
/// </summary>
public enum Decoration
{
    NONE,
    HORNS,
    HAIR,
    HAIR2,
    SHADES,
    BUNNYEARS,
    BOWLERHAT,
    TOPHAT,
    CONE,
    PARTYHAT_RED,
    PARTYHAT_GREEN,
    PARTYHAT_BLUE,
    LAST_DECO
}
#pragma warning restore SA1310
