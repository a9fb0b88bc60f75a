using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Data;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    /// Classe de gestion des règles d'affichage et d'activité des objets spécifiques à la saisie d'écritures via la liste de modèles d'écritures
    /// </summary>
    public class SaisiePourModeleEcritureUIRules : SaisieSurPieceEcritureUIRules
    {
        /// <summary>
        /// Donne l'instance de la classes des règles pour les mouvements
        /// </summary>
        protected override MouvementUIRules DonnerInstanceMouvementUIRules()
        {
            // Movements entered from an entry template follow the template movement rules, which
            // turn off loan and contract creation.
            return new SaisiePourModeleMouvementUIRules();
        }

        /// <summary>
        /// Méthode pour récupérer le droit de l'affichage de la date d'échéance
        /// </summary>
        /// <param name="fournisseur">Le fournisseur de données</param>
        public override BusinessResult<RightType> DonnerDroitAffichageDateEcheance(IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Entries made from a template never show the due date, whatever the data provider
            // holds.
            return new BusinessResult<RightType> { Value = RightType.Hidden };
        }

        /// <summary>
        /// Méthode pour récupérer le droit de gestion des immobilisations sur l'écriture et/ou sur les mouvements liés à l'immobilisation
        /// </summary>
        /// <param name="fournisseur">Le fournisseur de données</param>
        public override BusinessResult<RightType> DonnerDroitImmo(IFournisseurDonneesEcriture fournisseur)
        {
            // Fixed-asset handling is always turned off for entries made from a template.
            return new BusinessResult<RightType> { Value = RightType.Hidden };
        }
    }
}
