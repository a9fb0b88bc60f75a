using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>Classe définissant les opérations de service utilisées dans le cadre de la diffusion du paramétrage</summary>
    [System.ServiceModel.ServiceContract(Name = "IDiffusionParametrageStreamingService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IDiffusionParametrageStreamingServiceDynamic_ForWCF
    {
        /// <summary>Service récupérant les dossiers sur lesquels la diffusion pourra s'effectuer</summary>
        /// <param name="parametres">Les paramètres nécessaires pour la diffusion</param>
        [System.ServiceModel.OperationContract]
        Lanlavik.ServiceModel.Streaming.StreamResponse ChargerDonneesAffichageDiffusionParametrage(DiffusionParametrageParametres parametres);

        /// <summary>Service récupérant le paramétrage qui va être sauvegardé</summary>
        /// <param name="parametres">Les paramètres nécessaires pour la diffusion</param>
        [System.ServiceModel.OperationContract]
        Lanlavik.ServiceModel.Streaming.StreamResponse ChargerParametrageASauvegarder(DiffusionParametrageParametres parametres);

        /// <summary>Service restorant le progtrv présent dans la sauvegarde</summary>
        /// <param name="parametre">Data serialisées dans le streaming</param>
        [System.ServiceModel.OperationContract]
        Lanlavik.ServiceModel.Streaming.ResponseBase RestaurerProgTrv(StreamParameters parametre);

        /// <summary>Service restorant la feuilTrv présent dans la sauvegarde</summary>
        /// <param name="parametre">Data serialisées dans le streaming</param>
        [System.ServiceModel.OperationContract]
        Lanlavik.ServiceModel.Streaming.ResponseBase RestaurerFeuilTrv(StreamParameters parametre);
    }
    
}
