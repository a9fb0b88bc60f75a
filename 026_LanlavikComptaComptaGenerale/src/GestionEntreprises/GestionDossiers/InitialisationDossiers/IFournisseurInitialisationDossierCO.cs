using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Contrat pour le bien faire de création de la base dossier CO
    /// </summary>
    public interface IFournisseurInitialisationDossierCO
    {
        /// <summary>
        /// Fournir le dossier Entreprise
        /// </summary>
        /// <returns></returns>
        DossierEntreprise FournirDossierEntreprise();

        /// <summary>
        /// Fournir le dossier paramètre
        /// </summary>
        /// <returns></returns>
        DossierParam FournirDossierParam();

        /// <summary>
        /// Fournir la liste des liens dossier étalon
        /// </summary>
        /// <returns></returns>
        List<Administrations.Etalons.LienDossierEtalon> FournirListeLienDossierEtalon();

        /// <summary>
        /// Fournir le libellé entreprise
        /// </summary>
        /// <returns></returns>
        string FournirLibelleEntreprise();
    }


}
