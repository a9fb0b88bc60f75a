/*
 * Declares four single-purpose WCF contracts in separate namespaces: activation and deactivation,
 * invoice integration, publication of a new SSO key, and a refresh call. IntegrerFacture and
 * Actualiser are one-way, so they return void and their callers get neither a result nor a fault.
 * The other three operations are request-reply and return BusinessResult.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IActivateurService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IActivateurServiceDynamic_ForWCF {
        /// <summary>
        /// Initialiser returns a TreatmentReport inside its BusinessResult, while Desactiver
        /// returns a bare BusinessResult. Both take dossierId and abonnementId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> Initialiser(System.Guid dossierId, string siret, string abonnementId, string pdp);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult Desactiver(System.Guid dossierId, string abonnementId);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrationFacture {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IFactureService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IFactureServiceDynamic_ForWCF {
        
        /// <summary>
        /// With IsOneWay the call completes once the message is sent, so an exception raised in
        /// IntegrerFacture is not reported back through this call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void IntegrerFacture(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrerFactureRequest dto, Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.TypeCommunication typeCommunication);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.Publication {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IDomaineService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IDomaineServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult PublierNouvelleCleSSO();
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.WebSocketClients {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IActualiseurService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IActualiseurServiceDynamic_ForWCF {
        
        /// <summary>
        /// Also one-way, so an AuthenticationResult passed here gets no acknowledgement and any
        /// failure in Actualiser stays on the service side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void Actualiser(bool estDownloadEnable, Lanlavik.Progiciel.Data.Domain.AuthenticationResult authenticateResult);
    }
}
