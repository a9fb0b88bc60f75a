using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Interface gérant la notification à l'utilisateur qu'il est utilisateur d'une version antérieure et doit mettre à jour son poste, 
    /// ou l'installer s'il en est à l'initialisation sur son poste.
    /// </summary>
    public interface INotificationControleVersion
    {
		/// <summary>
		/// Détecter la version ISAD sur le serveur pour notifier l'utilisateur d'une possible mise à jour de son poste.
		/// </summary>
		/// <param name="prefTransfPS">
		/// Préférence PostE/server de l'utilisateur.
		/// </param>
		/// <param name="installerSuiteReception">
		/// Via la notification quand l'utilisateur est sur une version antérieure ou doit installer ISAD.
		/// true si on installe suite à une reception sinon false.
		/// </param>
        BusinessResult<bool> NotifierVersionAnterieur(CO_PrefTransfPS prefTransfPS, bool installerSuiteReception);
    }

    //CO-34033 Début
    /// <summary>
    /// Interface définissant un fournisseur d'informations sur ISAD.
    /// </summary>
    public interface IFournisseurInfosIsAd
    {
        /// <summary>
        /// Mettre à jour le numéro de port ISAD distant.
        /// </summary>
        /// <param name="port">Port ISAD distant.</param>
        void MettreAJourPortISADDistant(int port);

        /// <summary>
        /// Obtenir le numéro du dernier port ISAD distant.
        /// </summary>
        int ObtenirDernierPortISADDistant();
    }
    //CO-34033 Fin

    //CO-45226 Début
    /// <summary>
    /// Interface définissant le fournisseur du ServiceProvider.
    /// </summary>
    public interface IFournisseurServiceProvider
    {
        /// <summary>
        /// Obtient le service provider central sans version (supprime la version de l'url si présente).
        /// </summary>
        /// <returns>Le service provider central sans version (supprime la version de l'url si présente).</returns>
        Lanlavik.ServiceModel.ServiceProvider ObtenirServiceProviderCentralSansVersion();

        /// <summary>
        /// Méthode appelée quand le service provider de type Central est créé sans version dans l'url (cas générique) 
        /// permet de changer l'endpoint du service provider avec l'url du serveur central sans version.
        /// </summary>
        /// <param name="serviceProvider">Le service provider construit.</param>
        /// <param name="adresseServiceProvider">L'adresse du service provider construit.</param>
        void ServiceProviderCentralSansVersionCree(Lanlavik.ServiceModel.ServiceProvider serviceProvider, string adresseServiceProvider);
    }
    //CO-45226 Fin
}
