using Lanlavik.Data;

using System;


namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Contrat du fournisseur permettant de lire les codes par id
    /// </summary>
    public interface IFournisseurDonneesDossier
    {
        /// <summary>
        /// Donne le code d’un dossier à l’aide de son id
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns></returns>
        BusinessResult<String> DonnerCodeDossierDepuisId(Guid dossierId);

        /// <summary>
        /// Obtenir le dossierId à partir du code dossier
        /// </summary>
        /// <param name="codeDossier"></param>
        /// <returns></returns>
        BusinessResult<Guid> DonnerIdDossierDepuisCode(String codeDossier);
    }

}
