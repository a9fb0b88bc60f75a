namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des catégories générales de caisse
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICategorieGeneraleCaisseService : IServiceBase
    {
        /// <summary>
        /// Enregistrer une liste des categories generales de caisse
        /// </summary>
        /// <param name="listeAjout">Liste de catégories générales de caisse à ajouter</param>
        /// <param name="listeModif">Liste de catégories générales de caisse à modifier</param>
        /// <param name="listeSuppr">Liste de catégories générales de caisse à supprimer</param>
        /// <returns>le résultat de l'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistrerCategorieGeneraleCaisse(IList<CategorieGeneraleCaisse> listeAjout, IList<CategorieGeneraleCaisse> listeModif, IList<CategorieGeneraleCaisse> listeSuppr);

        /// <summary>
        /// Charger la liste des categories generales de caisse dans l'ordre de priorité inserée par l'utilisateur
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>retourne la liste des CategorieGeneraleCaisse du dossier et sur le domaine envoyés en paramètre</returns>
        [OperationContract]
        BusinessResult<IList<CategorieGeneraleCaisse>> ChargerListeCategorieGeneraleCaisse(Guid dossierId, int domaineId);
    }
}
