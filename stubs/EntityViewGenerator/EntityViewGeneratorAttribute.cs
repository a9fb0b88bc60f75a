// Stand-in for the attribute of the entity-view code generator (Microsoft.Build.CommandLine.Generators),
// a build tool that no package registry serves: it marks a view class and carries the command line
// the generator was run with to produce the class's *_gen.cs part. Nothing reads it at run time.
using System;

namespace Microsoft.Build.CommandLine.Generators
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class EntityViewGeneratorAttribute : Attribute
    {
        /// <summary>Arguments given to the generator (culture, output path, options).</summary>
        public string CommandLineArguments { get; set; }
    }
}
