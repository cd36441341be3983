namespace RandomGenerator.Scripts.Generators
{
    public interface IGenerator
    {
        /// <summary>
        /// Generates a name.
        /// </summary>
        /// <returns>The generated name.</returns>
        string Generate();
    }
}
