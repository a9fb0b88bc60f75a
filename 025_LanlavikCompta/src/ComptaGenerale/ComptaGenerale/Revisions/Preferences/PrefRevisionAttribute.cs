namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences
{
    using System;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Preferences;

    /// <summary>
    /// Classe permettant d'indiquer quelles sont les préférences révisions
    /// </summary>    
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class PrefRevisionAttribute : PreferenceBaseAttribute, IPreferenceAttribut<TypeParametragePrefRevision>
    {
        /// <summary>
        /// Récupère ou définit l'identifiant de l'attribut
        /// </summary>
        public TypeParametragePrefRevision EnumIdentifiant { get; set; }
    }
}
