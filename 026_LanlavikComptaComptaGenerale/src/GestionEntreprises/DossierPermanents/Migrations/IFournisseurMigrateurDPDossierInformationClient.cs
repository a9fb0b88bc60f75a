using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.Migrations
{
    /// <summary>
    /// Contrat du Fournisseur de forumule de migration du DP d'un dossier
    /// </summary>
    public interface IFournisseurMigrateurDPDossierInformationClient
    {
        /// <summary>
        /// Obtenir la catégorie de revenu du dossier
        /// </summary>
        /// <param name="dossierId"></param>
        string ObtenirCategorieRevenu(Guid dossierId);
    }
}
