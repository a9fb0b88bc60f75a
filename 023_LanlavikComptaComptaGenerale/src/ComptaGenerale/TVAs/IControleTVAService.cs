namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs {
    #region Usings
    using Lanlavik.ServiceModel;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    #endregion


    //***************************************
    //  Contrôle TVA
    //***************************************
    #region ControleTVAService
    [ServiceContract]
    [StandardFaults]
    public interface IControleTVAService : IServiceBase {
        /// <summary>
        /// Méthode pour alimenter et exporter les données d'une période
        /// </summary>
        /// <param name="ctrlTVAPeriode"></param>
        /// <param name="tailleCompteDossier"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult AlimenterEtExporterCtrlTVA(CtrlTVAPeriode ctrlTVAPeriode, int tailleCompteDossier);

        /// <summary>
        /// Méthode pour charger la liste des périodes des contrôles TVA par dossier
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<CtrlTVAPeriode>> ChargerListeCtrlTVAPeriode(Guid dossierId);

        /// <summary>
        /// Méthode pour savoir si le contrôle de la déclaration TVA est valide
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="declarationId"></param>
        /// <param name="tailleCompte"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> EstControleTVAValide(Guid dossierId, Guid declarationId, int tailleCompte);

        /// <summary>
        /// The account size must match the one given to EstControleTVAValide for the same return.
        /// </summary>
        [OperationContract]
        BusinessResult<List<MouvementTVAControle>> ChargerListeControleMouvementTVA(Guid dossierId, Guid declarationId, int tailleCompte);
    }
    #endregion
}
