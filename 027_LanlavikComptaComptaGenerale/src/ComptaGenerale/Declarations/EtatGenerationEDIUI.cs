using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Enumerationde la valeur de la colonne EtatGenerationEDI de l'entité DeclarationDesTVAComptableEDI
    /// Enumeration existente aussi dans l'Entity
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.EtatGenerationEDI")]
    public enum EtatGenerationEDIUI
    {
        /// <summary>
        /// States run from 0 to 5. Keep each value equal to its entity-side counterpart named in
        /// the summary when adding a state.
        /// </summary>
        [EnumValueDescription("NonGenere", 0)]
        NonGenere = 0,

        [EnumValueDescription("GenerationDemandee", 1)]
        GenerationDemandee = 1,

        [EnumValueDescription("GenerationEnCours", 2)]
        GenerationEnCours = 2,

        [EnumValueDescription("FichierGenere", 3)]
        FichierGenere = 3,

        [EnumValueDescription("Erreur", 4)]
        Erreur = 4,

        [EnumValueDescription("FichierRecupere", 5)]
        FichierRecupere = 5,

        /// <summary>
        /// Fichier transmis (télétransmis)
        /// </summary>
        [EnumValueDescription("Transmis", 6)]
        Transmis = 6,

        /// <summary>
        /// Fichier généré, demande non finalisée
        /// </summary>
        [EnumValueDescription("GenereNonFinalise", 7)]
        GenereNonFinalise = 7,

        /// <summary>
        /// Demande finalisée
        /// </summary>
        [EnumValueDescription("Finalise", 8)]
        Finalise = 8,

        /// <summary>
        /// Télétransmission rejetée
        /// </summary>
        [EnumValueDescription("Rejete", 9)]
        Rejete = 9,

        /// <summary>
        /// Erreur de télétransmission
        /// </summary>
        [EnumValueDescription("ErreurTeletransmission", 10)]
        ErreurTeletransmission = 10,

        /// <summary>
        /// Télérèglement effectué
        /// </summary>
        [EnumValueDescription("Telereglee", 11)]
        Telereglee = 11
    }
}
