using System;

namespace BravaRex.Common
{

    /// <summary>
    /// Implementations of the <see cref="InitializationFixtureAttribute"/> decorate test
    /// classes to execute any needed components initialization before tests are executed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class InitializationFixtureAttribute: Attribute
    {
        public InitializationFixtureAttribute() : base()
        {

        }
    }

    /// <summary>
    /// Methods decorated with the <see cref="InitializationMethodAttribute" /> attribute will be called
    /// by <see cref="InitializationFixtureAttribute">Initialization Fixtures</see> before tests start.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class InitializationMethodAttribute : Attribute
    {
        public InitializationMethodAttribute() : base()
        {

        }
    }

}
