using System;

namespace Lanlavik
{
    /// <summary>
    /// Attribut qui marque un membre lu depuis le XAML (une commande de vue liée par un écran) : le code ne l'appelle pas.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class XamlAttribute : Attribute
    {
    }
}
