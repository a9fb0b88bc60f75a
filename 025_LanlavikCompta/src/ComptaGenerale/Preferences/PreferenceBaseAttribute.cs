using System;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Parent à toute les préférences possédant des valeurs par défaut différentes en fonction des contextes d'exécution ([AEXS...])
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public abstract class PreferenceBaseAttribute : Attribute
    {
    }
}
