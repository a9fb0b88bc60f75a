using System.Xml.Serialization;
using Lanlavik.Data;
using Lanlavik.Reporting;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    #region TypeFluxFichier enumeration
    /// <summary>
    /// Enumération liée aux flux possibles pour l'application TortaLiaLive.
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeFluxFichier")]
    public enum TypeFluxFichier
    {
        /// <summary>
        /// Flux lié aux écritures.
        /// </summary>
        [EnumValueDescription("Ecritures", 1)]
        Ecritures = 0,

        /// <summary>
        /// Flux lié aux relevés bancaires.
        /// </summary>
        [EnumValueDescription("ReleveBancaire", 2)]
        RelevesBancaires = 1,

        /// <summary>
        /// Flux lié à la sauvegarde des dossiers.
        /// </summary>
        [EnumValueDescription("Sauvegarde", 0)]
        Sauvegarde = 2,

        /// <summary>
        /// Flux lié au fichier dématérialisés.
        /// </summary>
        [EnumValueDescription("Dematerialise", 3)]
        Dematerialise = 3,

        /// <summary>
        /// Flux lié à la sauvegarde des dossiers tout en passant par la plateforme A2.
        /// </summary>
        [EnumValueDescription("SauvegardeTortaliaLive", 4)]
        SauvegardeTortaliaLive = 4
    }
    #endregion
}
