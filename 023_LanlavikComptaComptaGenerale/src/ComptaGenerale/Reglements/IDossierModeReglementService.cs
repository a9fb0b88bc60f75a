namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des liens des dossiers avec leurs modes de règlement (et le compte associé à chacun).
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDossierModeReglementService : IServiceBase
    {
        /// <summary>
        /// Charge les liens dossier / mode de règlement demandés (identifiés par dossier et mode de règlement).
        /// </summary>
        /// <param name="listeALire">Liens à lire</param>
        [OperationContract]
        BusinessResult<List<DossierModeReglement>> ChargerListeDossierModeReglement(List<DossierModeReglement> listeALire);

        /// <summary>
        /// Enregistre les liens ajoutés, modifiés et supprimés.
        /// </summary>
        /// <param name="listeAjoutes">Liens ajoutés</param>
        /// <param name="listeModifies">Liens modifiés</param>
        /// <param name="listeSupprimes">Liens supprimés</param>
        [OperationContract]
        BusinessResult EnregistrerListeDossierModeReglement(List<DossierModeReglement> listeAjoutes, List<DossierModeReglement> listeModifies, List<DossierModeReglement> listeSupprimes);

        /// <summary>
        /// Vérifie que les liens peuvent être supprimés : un mode de règlement encore utilisé par un compte, une écriture
        /// ou une échéance ne l'est pas.
        /// </summary>
        /// <param name="listeAVerifier">Liens à vérifier</param>
        [OperationContract]
        BusinessResult VerifierEstListeDossierModeReglementSupprimable(List<DossierModeReglement> listeAVerifier);
    }
}
