using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.Common.ApplicationParametree.Preferences
{
    /// <summary>
    /// Type d'attribut applicationParametree
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property, AllowMultiple = false)]
    public sealed class ParametrageApplicationParametreePrefAttribute : PreferenceBaseAttribute, IPreferenceAttribut<TypeParametrageApplicationParametree>
    {
        #region IPreferenceAttribut<Enum>

        /// <summary>
        /// Récupère ou initialise la valeur de l'énumérateur du paramétrage.
        /// </summary>
        public TypeParametrageApplicationParametree EnumIdentifiant { get; set; }

        #endregion
    }
}
