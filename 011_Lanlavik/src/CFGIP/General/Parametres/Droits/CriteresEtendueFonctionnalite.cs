using System;

using System.Runtime.Serialization;

using Lanlavik.CFGIP.General.Parametres.Droits;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
    /// <summary>
    /// Définit l'ensemble des critères possible pour étendre le périmetre de recherche.
    /// </summary>
    [DataContract, Flags]
    public enum CriteresEtendueFonctionnalite
    {

        /// <summary>
        /// Description de la fonctionnalité.
        /// </summary>
        [EnumMember]
        EntiteFonctionnalite = 0,

        /// <summary>
        /// Descriptif
        /// </summary>
        [EnumMember]
        EntiteDescriptionFonctionnalite = 1
    }
}
