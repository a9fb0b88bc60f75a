using System;

namespace Lanlavik.Compta.Common.Attributes
{
    /// <summary>
    /// Marque une classe de règles métier de la comptabilité.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ComptaRulesClassAttribute : Attribute
    {
    }
}
