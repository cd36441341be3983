/*
 * Seventeen cultural or national origins; Worldwide is first, so it is the default value.
 */
namespace RandomGenerator.Scripts
{
    public enum Origin
    {
        Worldwide,
        American,
        Chinese,
        Dutch,
        English,
        French,
        German,
        Icelandic,
        Indian,
        Irish,
        Italian,
        Japanese,
        Russian,
        Spanish,
        Swedish,
        Swiss,
        Vietnamese
    }
}
