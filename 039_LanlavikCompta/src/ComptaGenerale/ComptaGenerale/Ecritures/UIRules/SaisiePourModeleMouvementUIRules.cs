using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    /// Classe de gestion des règles d'affichage et d'activité des objets spécifiques à la gestion des mouvements lors de la saisie via la liste de modèles d'écritures
    /// </summary>
    public class SaisiePourModeleMouvementUIRules : SaisieSurPieceMouvementUIRules
    {
        /// <summary>
        /// Méthode pour déterminer s'il est possible de créer un emprunt
        /// </summary>
        public override BusinessResult<bool> EstCreationEmpruntPossible(Guid dossierId, Guid exerciceId, Guid compteId, decimal? montantCredit,
            string deviseIdEcriture, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Loans can never be created from a template entry, so the arguments are ignored.
            return new BusinessResult<bool> { Value = false };
        }

        /// <summary>
        /// Méthode pour déterminer s'il est possible de créer un remboursement d'emprunt
        /// </summary>
        public override BusinessResult<bool> EstRemboursementEmpruntPossible(Guid dossierId, Guid exerciceId, Guid compteId, short codeIntervalle,
            decimal? montantCredit, string deviseIdEcriture, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Loan repayments are always refused when entering from a template.
            return new BusinessResult<bool> { Value = false };
        }

        /// <summary>
        /// Méthode pour déterminer s'il est possible de régler un contrat
        /// </summary>
        public override BusinessResult<bool> EstRemboursementContratPossible(Guid dossierId, Guid exerciceId, Guid compteId,
             decimal? montantCredit, string deviseIdEcriture, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Contract payments are always refused when entering from a template.
            return new BusinessResult<bool> { Value = false };
        }
    }
}
