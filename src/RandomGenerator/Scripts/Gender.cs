/*
 * Three gender values; Neutral is first, so it is the default value.
 */
namespace RandomGenerator.Scripts
{
    public enum Gender
    {
        Neutral,
        Male,
        Female
    }
}
