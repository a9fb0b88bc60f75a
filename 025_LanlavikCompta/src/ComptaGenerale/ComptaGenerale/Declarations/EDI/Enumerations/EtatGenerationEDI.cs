using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations
{
    /// <summary>
    /// Liste des état d'une génération d'EDI pour un dossier
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.EtatGenerationEDI")]
    public enum EtatGenerationEDI
    {
        /// <summary>
        /// Période non générée
        /// </summary>
        [EnumValueDescription("NonGenere")]
        NonGenere = 0,
        /// <summary>
        /// Demande effectuée à EDI Server de générer le fichier
        /// </summary>
        [EnumValueDescription("GenerationDemandee")]
        GenerationDemandee = 1,
        /// <summary>
        /// Génération en cours
        /// </summary>
        [EnumValueDescription("GenerationEnCours")]
        GenerationEnCours = 2,
        /// <summary>
        /// Fichier généré
        /// </summary>
        [EnumValueDescription("FichierGenere")]
        FichierGenere = 3,
        /// <summary>
        /// Erreur à la génération de la demande
        /// </summary>
        [EnumValueDescription("Erreur")]
        Erreur = 4,
        /// <summary>
        /// Fichier généré récupéré
        /// </summary>
        [EnumValueDescription("FichierRecupere")]
        FichierRecupere = 5,
    }
}
