using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
    /// <summary>
    /// Classe représentant un attribut de type préferences générales dossier
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple=false)]
    public sealed class PrefGeneraleAttribute : PreferenceBaseAttribute, IPreferenceAttribut<TypeParametragePrefGenerale>
    {
        #region proprietes

        /// <summary>
        /// Identifiant du parametrage
        /// </summary>
        public TypeParametragePrefGenerale EnumIdentifiant
        {
            // Identifies which general setting the decorated property stands for; since
            // AllowMultiple is false, a property can carry only one such identifier.
            get;
            set;
        }

        #endregion propriétés
    }
}
