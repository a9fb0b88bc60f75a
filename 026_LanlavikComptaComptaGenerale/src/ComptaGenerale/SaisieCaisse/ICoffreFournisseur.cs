namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;

    using Lanlavik.Data;

    /// <summary>
    /// Interface du fournisseur des coffres
    /// </summary>
    public interface ICoffreFournisseur
    {
        /// <summary>
        /// Charger un coffre par son id
        /// </summary>
        /// <param name="coffreId">Id du coffre</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="domaineId">Id du domaine</param>
        /// <returns>Le coffre</returns>
        BusinessResult<Coffre> ChargerCoffreParId(Guid coffreId, Guid dossierId, int domaineId);

        /// <summary>
        /// Charger la liste des coffres
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="domaineId">Id du domaine</param>
        /// <returns>La liste des coffres</returns>
        BusinessResult<IList<Coffre>> ChargerListCoffre(Guid dossierId, int domaineId);

        /// <summary>
        /// Enregistrer une liste de coffre
        /// </summary>
        /// <param name="listeModif">La liste des coffres à modifier</param>
        /// <param name="listeSuppr">La liste des coffres à supprimer</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="deviseParDefaut">La devise par défaut</param>
        /// <returns>Le resultat de la fonction</returns>
        BusinessResult EnregistrerListeCoffre(IList<Coffre> listeModif, IList<Coffre> listeSuppr, Guid dossierId, int domaineId, string deviseParDefaut);

        /// <summary>
        /// Ajouter un coffre
        /// </summary>
        /// <param name="coffre">Le coffre</param>
        /// <param name="domaineId">Id du domaine</param> 
        /// <returns>Le resultat de la méthode</returns>
        BusinessResult AjouterCoffre(Coffre coffre, int domaineId);
    }
}
