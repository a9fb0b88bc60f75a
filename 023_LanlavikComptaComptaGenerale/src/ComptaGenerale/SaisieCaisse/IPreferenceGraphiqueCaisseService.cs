/*
 * Declares a WCF service contract that saves and loads graphic preferences for the cash register,
 * using the same add, modify and delete list split as the other entry services.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse {
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IPreferenceGraphiqueCaisseService : Lanlavik.ServiceModel.IServiceBase {
        #region Méthode pour l'enregistrement des préférences graphique caisse

        [OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceGraphiqueCaisse(System.Guid dossierId, int domaineId, List<GraphiquePreferenceCaisse> listeAjout, List<GraphiquePreferenceCaisse> listeModif, List<GraphiquePreferenceCaisse> listeSuppr);

        #endregion

        #region Méthode pour le chargement des préférences graphique caisse

        /// <summary>
        /// The etalon dossier and domain are nullable, so a caller can load preferences without
        /// naming them.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<List<GraphiquePreferenceCaisse>> ChargerPreferenceGraphiqueCaisse(System.Guid dossierId, int domaineId, Guid? dossierEtalonId, int? domaineEtalonId, bool avecPreferenceStat);
        #endregion
    }
}
