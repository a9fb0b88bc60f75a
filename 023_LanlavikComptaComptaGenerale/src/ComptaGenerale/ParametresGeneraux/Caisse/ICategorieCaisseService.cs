using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse
{
    /// <summary>
    /// Contrat de services de la gestion de la catégorie du module Caisse 
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface ICategorieCaisseService : IServiceBase
    {
        #region contrat d'interface

        /// <summary>
        /// Permet de charger une list de categorie
        /// </summary>
        /// <param name="dossierId"> Identifiant du dossier en cours</param>
        [OperationContract]
        BusinessResult<List<CategorieGeneraleCaisse>> ChargerListeCategorie(Guid dossierId);

        /// <summary>
        /// Same as ChargerListeCategorie but filtered by domain; note the domain id comes before
        /// the file id here, the reverse of the payment mode load.
        /// </summary>
        [OperationContract]
        BusinessResult<List<CategorieGeneraleCaisse>> ChargerListeCategorieAvecDomaine(int domaineId , Guid dossierId);


        /// <summary>
        /// Additions, changes and deletions are sent as three separate lists in a single call,
        /// matching the payment mode save.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerListeCategorie(List<CategorieGeneraleCaisse> listeCategorieAjouter, List<CategorieGeneraleCaisse> listeCategorieModifier, List<CategorieGeneraleCaisse> listeCategorieSupprimer);
        #endregion
    }
}
