using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// WCF contract for bulk statement transfers that use the streaming request and response types.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IReleveBancaireStreamingService : IServiceBase
    {
		/// <summary>
		/// Autoriser l'import des relevés bancaires
		/// </summary>
		/// <returns>Retour standard</returns>
		/// <remarks>Modèle standard pour les entités simples à renseigner</remarks>
		[OperationContract]
		StreamResponse AjouterListeReleveBancaire(StreamParameters parametreStreaming);
        
        /// <summary>
        /// Imports statements from a parameter object and returns a dedicated result type instead
        /// of a BusinessResult.
        /// </summary>
        [OperationContract]
        RetourImportReleveBancaire ImporterReleveBancaire(ParamImportReleveBancaire paramImportReleveBancaire);
        
		/// <summary>
		/// Charger la liste des relevés bancaires à importer
		/// et nettoyer le répertoire du dossier par la méthode Supprimer en fin de méthode
		/// </summary>
		/// <returns>liste des relevés bancaires</returns>
		[OperationContract]
		StreamResponse ChargerEtNettoyerListeReleveBancaireIdTamponDossierATraiter();

	    /// <summary>
	    /// Charger la liste exhaustive des relevés bancaires id tampon sans chargement des détails des relevés bancaires 
	    /// et nettoyer le répertoire au préalable par la méthode Supprimer en fin de méthode
	    /// </summary>
	    /// <returns>liste des relevés bancaires</returns>
		[OperationContract]
		StreamResponse ChargerListeTamponReleveBancaireId();
	}
}
