/*
 * Declares NullableAttribute, NullableContextAttribute and EmbeddedAttribute in the namespaces
 * that C# 8 nullable reference types expect, for a target framework that lacks them. CS8632
 * warnings are disabled for the rest of the file.
 */
#pragma warning disable CS8632
#region Declaration des Nullable pour contrer C# 8
namespace System.Runtime.CompilerServices
{
    #region pour corriger absence noms dans le framework pour C# 8
    using System;

    /// <summary>
    /// Each element of NullableFlags is stored exactly as received. The class is sealed, not
    /// inherited, and allowed once per target.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>
        /// A single flag is wrapped in a one-element array, so NullableFlags is never null through
        /// this constructor.
        /// </summary>
        public NullableAttribute(byte flag) { NullableFlags = new[] { flag }; }

        public NullableAttribute(byte[] flags) { NullableFlags = flags; }
    }

    /// <summary>
    /// Holds one flag for a whole type, method or delegate, where NullableAttribute takes an array
    /// per member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
    sealed class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;

        public NullableContextAttribute(byte flag) { Flag = flag; }
    }
    #endregion
}
namespace Microsoft.CodeAnalysis
{
    #region Pour corriger absence namespace et attribut pour C# 8
#pragma warning disable RS0016 // Add public types and members to the declared API
    using System;

    /// <summary>
    /// An empty marker attribute in Microsoft.CodeAnalysis. The RS0016 public API warning is
    /// suppressed only around its declaration.
    /// </summary>
    sealed class EmbeddedAttribute : Attribute { }
#pragma warning restore RS0016 // Add public types and members to the declared API
    #endregion
}
#endregion
