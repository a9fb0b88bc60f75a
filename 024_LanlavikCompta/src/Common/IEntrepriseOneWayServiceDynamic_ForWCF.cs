/*
 * Defines a WCF contract of four one-way operations, each taking an idDossier. The client returns
 * as soon as the message is sent and gets no result, and server-side failures do not reach it.
 */
namespace Lanlavik.Compta.Common {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IEntrepriseOneWayService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IEntrepriseOneWayServiceDynamic_ForWCF {
        
        /// <summary>
        /// A one-way operation must return void and have no out parameters, so adding a result here
        /// also means removing IsOneWay.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void MiseAJourPartenairesDansDictionnaires(System.Guid idDossier);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void MiseAJourEntrepriseDansDictionnaires(System.Guid idDossier);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void MiseAJourComptesBancairesDansDictionnaires(System.Guid idDossier);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void MettreAJourDictionnaires(System.Guid idDossier);
    }
}
