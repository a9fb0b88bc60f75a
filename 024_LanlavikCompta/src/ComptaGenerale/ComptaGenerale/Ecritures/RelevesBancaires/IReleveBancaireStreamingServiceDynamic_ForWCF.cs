using Lanlavik.ServiceModel.Streaming;
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Forme WCF du contrat IReleveBancaireStreamingService (ses opérations et celles des contrats dont il hérite), servie par les adaptateurs
    /// </summary>
    [ServiceContract(Name = "IReleveBancaireStreamingService")]
    [StandardFaults]
    public interface IReleveBancaireStreamingServiceDynamic_ForWCF
    {
		[OperationContract]
		StreamResponse AjouterListeReleveBancaire(StreamParameters parametreStreaming);

        [OperationContract]
        RetourImportReleveBancaire ImporterReleveBancaire(ParamImportReleveBancaire paramImportReleveBancaire);

		[OperationContract]
		StreamResponse ChargerEtNettoyerListeReleveBancaireIdTamponDossierATraiter();

		[OperationContract]
		StreamResponse ChargerListeTamponReleveBancaireId();
    }
}
