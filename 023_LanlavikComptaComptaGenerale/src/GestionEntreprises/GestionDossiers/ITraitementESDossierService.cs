namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System.ServiceModel;

    /// <summary>
    /// Contrat de service
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITraitementESDossierService : IServiceBase
    {
        #region Méthodes

        /// <summary>
        /// Exécute l'ensemble des traitements avant l'entrée dans le dossier.
        /// </summary>
        /// <param name="contexte">Paramètres contextuels permettant d'exécuter les traitements.</param>
        /// <returns>Retourne un business result</returns>
        [OperationContract]
        BusinessResult ExecuterAvantEntreeDossier(ContexteTraitementESDossier contexte);

        /// <summary>
        /// Exécute l'ensemble des traitements après l'entrée dans le dossier.
        /// </summary>
        /// <param name="contexte">Paramètres contextuels permettant d'exécuter les traitements.</param>
        /// <returns>Retourne un business result</returns>
        [OperationContract]
        BusinessResult ExecuterApresEntreeDossier(ContexteTraitementESDossier contexte);

        /// <summary>
        /// Exécute l'ensemble des traitements pour la fermeture du dossier.
        /// </summary>
        /// <param name="contexte">Paramètres contextuels permettant d'exécuter les traitements.</param>
        /// <returns>Retourne un business result</returns>
        [OperationContract]
        BusinessResult ExecuterFermetureDossier(ContexteTraitementESDossier contexte);

        #endregion
    }
}
