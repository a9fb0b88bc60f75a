/*
 * Names the states of an operation on a bank statement; each value is its position in declaration
 * order, from 0 to 23.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Etat d'une opération de relevé bancaire.
    /// </summary>
    public enum EtatOperationReleveBancaire
    {
        /// <summary>
        /// Value 0, so a field of this type left unset reads as this state.
        /// </summary>
        DisponibleComptabilite,
        Comptable,
        DisponibleCollaboratif,
        Collaborateur,
        ErreurSolde,
        ValideeComptabiliteTiers,
        AttenteComptable,
        Envoyee,
        Masquee,
        Equipe,
        Valide,
        Adherent,
        ALettrer,
        Affecte,
        Bloquee,
        EnAttenteUtilisateur,
        MAJ,
        Mad,
        MiseEnAttente,
        NonAffecte,
        PackReconnu,
        Qualifie,
        Realisee,
        Transmis
    }
}
