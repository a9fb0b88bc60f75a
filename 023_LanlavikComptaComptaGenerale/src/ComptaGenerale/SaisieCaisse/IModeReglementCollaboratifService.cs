/*
 * Declares a WCF service contract for collaborative payment modes and their exchange rates.
 * Changes are saved in one call that takes three separate lists: items to add, items to modify and
 * items to delete. Loading returns the whole list for one dossier and domain. Every operation
 * answers through a BusinessResult wrapper, so callers read success or failure from it and not
 * from a bare return value.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse {
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IModeReglementCollaboratifService : Lanlavik.ServiceModel.IServiceBase {
        #region Méthode pour l'enregistrement d'une liste de mode de règlement collaboratifs

        [OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerModeReglement(IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif> listeAjout, IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif> listeModif, IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif> listeSuppr);

        [OperationContract]
        Lanlavik.Data.BusinessResult<IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCollaboratif>> ChargerListeModeReglement(System.Guid dossierId, int domaineId, string deviseParDefaut);
        #endregion

        #region Méthode pour l'enregistrement d'un taux de change mode règlement collaboratif
        [OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerTauxChange(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.TauxChangeModeReglement tauxChangeModeReglement);
        #endregion
    }
}
