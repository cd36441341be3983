namespace RandomGenerator.Scripts.Generators
{
    using System.Collections.Generic;

    public interface IGeneratorBuilder
    {
        /// <summary>
        /// teaches the name generator how to generate names based on the input examples
        /// </summary>
        /// <param name="examples">multiple examples of names that the name generator should use as a base for generation</param>
        void Teach(IEnumerable<string> examples);

        /// <summary>
        /// teaches the name generator how to generate names based on the input example
        /// </summary>
        /// <param name="example">an example of names that the
        /// name generator should use as a base for generation</param>
        void Teach(string example);

        /// <summary>
        /// Assembles the name generator, after it has been configured using the methos above
        /// </summary>
        /// <returns>An armed, ready to name stuff, instance of the <see cref="IGenerator"/> interface.</returns>
        IGenerator ToGenerator();
    }
}
