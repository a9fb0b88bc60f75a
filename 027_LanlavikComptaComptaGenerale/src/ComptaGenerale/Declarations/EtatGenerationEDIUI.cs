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
        FichierRecupere = 5
    }
}
