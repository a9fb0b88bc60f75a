using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.Devises
{
    /// <summary>
    /// Niveau du contenu à renseigner pour la devise
    /// </summary>
    public enum NiveauContenuDevise
    {
        /// <summary>
        /// Pour les contenus des données de base
        /// </summary>
        [EnumValueDescription("Base", 0)]
        Base = 0,

        /// <summary>
        /// Pour les contenus plus le dernier taux de conversion
        /// </summary>
        [EnumValueDescription("DernierTaux", 1)]
        DernierTaux = 1,

        /// <summary>
        /// Pour les contenus plus le taux de conversion dans un interval
        /// </summary>
        [EnumValueDescription("TauxDansInterval", 2)]
        TauxDansInterval = 2
    }
}
