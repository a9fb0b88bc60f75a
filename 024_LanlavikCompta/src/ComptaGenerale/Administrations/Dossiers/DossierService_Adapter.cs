/*
 * Exposes the Dossier operations of IDossierService as a WCF service contract and forwards each
 * call to an inner IDossierService implementation. IDossierServiceDynamic_ForWCF defines the wire
 * side: an Action and ReplyAction per operation, plus one shared GenericFault fault that carries
 * ServiceFaultException. DossierService_Adapter implements that contract and wraps every forwarded
 * call in the same sequence: BeforeCall with the operation name, a retry loop around
 * base.InnerInterface, and AfterCall in a finally block. Whether a failed attempt is repeated is
 * decided only by OnExceptionCall, which receives the exception and the number of failures so far
 * in that call.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel.Framework;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Migrations;
	using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
	
    
    
    /// <summary>
    /// ConfigurationName is set to the IDossierService name, so endpoint configuration that refers
    /// to that contract name resolves to this interface. The Namespace becomes the XML namespace of
    /// the contract's messages, and client and server must use the same one. Every operation below
    /// declares the same FaultContract, so a ServiceFaultException travels as the GenericFault
    /// fault under one shared Action, whichever operation raised it.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService", ConfigurationName="Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService")]
    public interface IDossierServiceDynamic_ForWCF
    {
         /// <summary>
         /// The method is void and hands its result back through an out parameter, so
         /// businessResult travels in the reply message as an output value rather than as a return
         /// value. Action and ReplyAction are the same string; a peer must send exactly this Action
         /// to reach the operation.
         /// </summary>
         [System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/EnregistrerD" +
                "ossierCompta", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/EnregistrerD" +
                "ossierCompta")]
			 void EnregistrerDossierCompta(Lanlavik.Compta.Common.ParametresSynchroDossier parametresSynchroDossier, out Lanlavik.Data.BusinessResult businessResult);
			
		/// <summary>
		/// The list of Guid values is serialized as a whole into the request. A null or empty list
		/// is sent as it is, because nothing in this contract checks it. The reply is a non-generic
		/// BusinessResult and carries no typed value.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/NettoyerLis" +
                "teEtablissement", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/NettoyerLis" +
                "teEtablissement")]
			Lanlavik.Data.BusinessResult NettoyerListeEtablissement(System.Collections.Generic.List<System.Guid> listeEntrepriseId);
			
		/// <summary>
		/// This is the first of three ChargerDossierParId overloads. C# allows them to share a
		/// method name, but on the wire each one has its own Action: this one ends in
		/// ChargerDossierParId, while the others add AvecErreurSiInexistant or
		/// AvecDateSauvegardeARecuperer. niveauContenu travels as its enumeration value.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDoss" +
                "ierParId", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDoss" +
                "ierParId")]
			Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParId(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu);
			
		/// <summary>
		/// This overload adds erreurDossierInexistant, and its Action ends in
		/// AvecErreurSiInexistant rather than in the method name. Renaming the C# method does not
		/// change the string. Editing the string breaks agreement with any peer that still sends
		/// the old Action.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDoss" +
                "ierParIdAvecErreurSiInexistant", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDoss" +
                "ierParIdAvecErreurSiInexistant")]
			 Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParId(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant);
			
		/// <summary>
		/// The widest ChargerDossierParId overload: it carries both boolean flags, and each one is
		/// sent on its own, so all four combinations reach the service. Its Action is suffixed
		/// AvecDateSauvegardeARecuperer, which keeps it apart from the two- and three-argument
		/// overloads.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDoss" +
                "ierParIdAvecDateSauvegardeARecuperer", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDoss" +
                "ierParIdAvecDateSauvegardeARecuperer")]
			 Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParId(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant, bool estDateSauvegardeARecuperer);
			
		/// <summary>
		/// The lookup key is a string code instead of a Guid. A null or empty codeDossier is not
		/// rejected here and goes into the message unchanged. The reply wraps a single Dossier,
		/// like the ParId overloads.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDoss" +
                "ierParCode", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDoss" +
                "ierParCode")]
			 Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParCode(string codeDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu);
			
		/// <summary>
		/// This is the ParCode counterpart of the AvecErreurSiInexistant overload. It follows the
		/// same suffix convention on its Action, so the by-id and by-code families stay parallel
		/// and a change to one naming pattern should be mirrored in the other.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDoss" +
                "ierParCodeAvecErreurSiInexistant", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDoss" +
                "ierParCodeAvecErreurSiInexistant")]
			 Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParCode(string codeDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant);
			
		/// <summary>
		/// The key here is an entreprise Guid, not a Dossier Guid, yet the reply is still one
		/// Dossier. Callers must not pass a Dossier id here by mistake: both are Guid, so the
		/// compiler cannot catch the mix-up.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDoss" +
                "ierParEntrepriseId", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDoss" +
                "ierParEntrepriseId")]
			 Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParEntrepriseId(System.Guid entrepriseId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu);
			
		/// <summary>
		/// The ParEntrepriseId variant with the erreurDossierInexistant flag; its Action uses the
		/// same AvecErreurSiInexistant suffix as the id and code families.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDoss" +
                "ierParEntrepriseIdAvecErreurSiInexistant", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDoss" +
                "ierParEntrepriseIdAvecErreurSiInexistant")]
			 Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParEntrepriseId(System.Guid entrepriseId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant);
			
		/// <summary>
		/// The parameter is an IEnumerable of Guid, so the sequence is enumerated when the request
		/// is serialized. A lazily built sequence is evaluated at send time, once for each attempt
		/// the adapter makes. The reply maps each Guid to a TypeDossierTransfert value.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/LireEtatLis" +
                "teDossiers", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/LireEtatLis" +
                "teDossiers")]
			 Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert>> LireEtatListeDossiers(System.Collections.Generic.IEnumerable<System.Guid> listeEntreprisesId);
			
		/// <summary>
		/// filtre is declared as object, so the contract itself does not restrict which filter type
		/// a caller sends. The reply is a list of Dossier, whose detail is chosen by niveauContenu.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ListerDoss" +
                "iers", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ListerDoss" +
                "iers")]
			 Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Dossier>> ListerDossiers(object filtre, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu);
			
		/// <summary>
		/// The method is void and has no out parameter, yet the operation is still request/reply,
		/// because IsOneWay is left at its default and a ReplyAction is set. The caller waits for
		/// the empty reply, and a GenericFault still reaches it. versionDernierManipulationDossier
		/// is a System.Version that is serialized with the request.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/MettreAJour" +
                "VersionDerniereManipulationDossier", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/MettreAJour" +
                "VersionDerniereManipulationDossier")]
			 void MettreAJourVersionDerniereManipulationDossier(int domaineId, System.Guid dossierId, System.Version versionDernierManipulationDossier);
			
		/// <summary>
		/// domaineId is Nullable&lt;int&gt; here, while the other operations that take a domaineId
		/// use a plain int. A null domain can therefore be sent to this operation only.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/DonnerVers" +
                "ionsDossier", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/DonnerVers" +
                "ionsDossier")]
			 Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Migrations.VersionsDossier> DonnerVersionsDossier(System.Nullable<int> domaineId, System.Guid dossierId);
			
		/// <summary>
		/// The dossierId and the DossierParam object travel side by side. The contract does not tie
		/// the Guid to any id inside dossierParam; both values are sent exactly as supplied.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Enregistr" +
                "erDossierParam", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Enregistr" +
                "erDossierParam")]
			 Lanlavik.Data.BusinessResult EnregistrerDossierParam(System.Guid dossierId, DossierParam dossierParam);
			
		/// <summary>
		/// dossierId is Nullable&lt;Guid&gt;, so a caller may send no id at all; what the service
		/// does with a null id is decided on the other side. The reply is a single Dossier.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/TrouveDoss" +
                "ierEnBaseCompta", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/TrouveDoss" +
                "ierEnBaseCompta")]
			 Lanlavik.Data.BusinessResult<Dossier> TrouveDossierEnBaseCompta(System.Nullable<System.Guid> dossierId);
			
		/// <summary>
		/// The reply carries a Nullable&lt;DateTime&gt;, so the wire format allows an absent date
		/// inside a successful result, apart from any failure reported by BusinessResult.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDtMo" +
                "difDossier", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDtMo" +
                "difDossier")]
			 Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDtModifDossier(System.Guid dossierId);
			
		/// <summary>
		/// The same reply shape as ChargerDtModifDossier: one Guid in, one optional DateTime out.
		/// Only the Action tells the two apart on the wire.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDate" +
                "DerniereReceptionDepuisCollaboratif", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDate" +
                "DerniereReceptionDepuisCollaboratif")]
			 Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateDerniereReceptionDepuisCollaboratif(System.Guid dossierId);
			
		/// <summary>
		/// This is the send-side counterpart of ChargerDateDerniereReceptionDepuisCollaboratif. It
		/// has the same signature, so its distinct Action string is the only thing that routes the
		/// request to this operation instead.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDate" +
                "DernierEnvoiVersCollaboratif", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDate" +
                "DernierEnvoiVersCollaboratif")]
			 Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateDernierEnvoiVersCollaboratif(System.Guid dossierId);
			
		/// <summary>
		/// The directory is looked up by code and returned as a string inside BusinessResult. Of
		/// the three ObtenirRepertoire operations, it is the only one that takes the code.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ObtenirRe" +
                "pertoireDossier", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ObtenirRe" +
                "pertoireDossier")]
			 Lanlavik.Data.BusinessResult<string> ObtenirRepertoireDossier(string codeDossier);
			
		/// <summary>
		/// The single-argument ObtenirRepertoireDossierParId. Its Action ends in ParId, while the
		/// two-argument overload below uses ParIdEtDomaineId, so both overloads can coexist on the
		/// wire.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ObtenirRe" +
                "pertoireDossierParId", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ObtenirRe" +
                "pertoireDossierParId")]
			 Lanlavik.Data.BusinessResult<string> ObtenirRepertoireDossierParId(System.Guid dossierId);
			
		/// <summary>
		/// This overload adds an int domaineId, and its Action spells out ParIdEtDomaineId to keep
		/// it distinct from the one-argument version.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ObtenirRe" +
                "pertoireDossierParIdEtDomaineId", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ObtenirRe" +
                "pertoireDossierParIdEtDomaineId")]
			 Lanlavik.Data.BusinessResult<string> ObtenirRepertoireDossierParId(System.Guid dossierId, int domaineId);
			
		/// <summary>
		/// This read is keyed by Guid, while the matching write,
		/// ModifierDateDerniereSauvegardeAutomatique, is keyed by code. A caller holding only one
		/// of the two keys needs the other lookup operations to move between them.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDate" +
                "DerniereSauvegardeAuto", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDate" +
                "DerniereSauvegardeAuto")]
			 Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateDerniereSauvegardeAuto(System.Guid dossierId);
			
		/// <summary>
		/// dateDerniereSauvegardeAutomatique is a plain DateTime, not nullable. Every call
		/// therefore sends a concrete date, and this contract cannot clear the stored value.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ModifierDa" +
                "teDerniereSauvegardeAutomatique", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ModifierDa" +
                "teDerniereSauvegardeAutomatique")]
			 Lanlavik.Data.BusinessResult ModifierDateDerniereSauvegardeAutomatique(string codeDossier, System.DateTime dateDerniereSauvegardeAutomatique);
			
		/// <summary>
		/// The Action string spells the name Existeplusieurs with a lowercase p, unlike the C#
		/// method name. Action matching is exact, so peers must use this exact spelling. The
		/// operation takes no argument.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ExisteplusieursEnt" +
                "reprisesGCFacturantes", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ExisteplusieursEnt" +
                "reprisesGCFacturantes")]
			 Lanlavik.Data.BusinessResult<bool> ExistePlusieursEntreprisesGCFacturantes();
			
		/// <summary>
		/// nouveauMotDePasseChiffrer is sent exactly as given; nothing in this contract encodes,
		/// checks or transforms the string.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Enregistre" +
                "rNouveauMotDePasse", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Enregistre" +
                "rNouveauMotDePasse")]
			 Lanlavik.Data.BusinessResult EnregistrerNouveauMotDePasse(System.Guid dossierId, string nouveauMotDePasseChiffrer);
			
		/// <summary>
		/// Returns a single Guid inside BusinessResult. Guid is a value type, so the reply always
		/// carries some Guid value even when the result reports a problem.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/DonnerId" +
                "ParametreMailDossier", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/DonnerId" +
                "ParametreMailDossier")]
			 Lanlavik.Data.BusinessResult<System.Guid> DonnerIdParametreMailDossier(System.Guid dossierId);
			
     	/// <summary>
     	/// The list form of DonnerIdParametreMailDossier, taking no argument. The whole list comes
     	/// back in one reply, and nothing here pages or limits it.
     	/// </summary>
     	[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/DonnerLis" +
                "teIdParametreMailDossier", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/DonnerLis" +
                "teIdParametreMailDossier")]
			 Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> DonnerListeIdParametreMailDossier();
			
		/// <summary>
		/// Both arguments are Guid, in the order dossierId then parametreId. Swapping them still
		/// compiles, so call sites must keep this order.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Enregistre" +
                "rParamMailDossier", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Enregistre" +
                "rParamMailDossier")]
			 Lanlavik.Data.BusinessResult EnregistrerParamMailDossier(System.Guid dossierId, System.Guid parametreId);
			
		/// <summary>
		/// entrepriseTiersId is required, while utilisateurId is Nullable&lt;Guid&gt; and may be
		/// sent as null. The reply type is DossierClientCollaboratif, not Dossier.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDoss" +
                "ierClientCollaboratif", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDoss" +
                "ierClientCollaboratif")]
			 Lanlavik.Data.BusinessResult<DossierClientCollaboratif> ChargerDossierClientCollaboratif(System.Guid entrepriseTiersId, System.Nullable<System.Guid> utilisateurId);
			
		/// <summary>
		/// It takes a list of ids but no niveauContenu. ChargerListeDossierParIdAvecNiveauContenu
		/// is a separately named operation, not an overload, so the two have different method names
		/// as well as different Actions.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerList" +
                "eDossierParId", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerList" +
                "eDossierParId")]
			 Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Dossier>> ChargerListeDossierParId(System.Collections.Generic.List<System.Guid> listeId);
			
		/// <summary>
		/// exerciceTravailId is Nullable&lt;Guid&gt;, so a null can be sent through this operation;
		/// what a null means is decided by the service.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Enregistre" +
                "rExerciceTravail", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Enregistre" +
                "rExerciceTravail")]
			 Lanlavik.Data.BusinessResult EnregistrerExerciceTravail(int domaineId, System.Guid dossierId, System.Nullable<System.Guid> exerciceTravailId);
			
		/// <summary>
		/// dtModif is Nullable&lt;DateTime&gt;, unlike the plain DateTime in
		/// ModifierDateDerniereSauvegardeAutomatique, so this write can carry an absent date.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ModifierD" +
                "ateModifDossier", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ModifierD" +
                "ateModifDossier")]
			 Lanlavik.Data.BusinessResult ModifierDateModifDossier(System.Guid dossierId, System.Nullable<System.DateTime> dtModif);
			
		/// <summary>
		/// It takes domaineId before dossierId, the same order used by MettreAJourCleConfiance and
		/// ObtenirCleConfiance. The reply is a DossierParamPlateformeIntermediation.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerPara" +
                "mDossierPlateforme", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerPara" +
                "mDossierPlateforme")]
			 Lanlavik.Data.BusinessResult<DossierParamPlateformeIntermediation> ChargerParamDossierPlateforme(int domaineId, System.Guid dossierId);
			
		/// <summary>
		/// The key string and the estPrestataire flag are sent unchanged. The contract defines no
		/// link between this flag and the cleEchangePrest flag of ObtenirCleConfiance; only the
		/// service relates them.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/MettreAJour" +
                "CleConfiance", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/MettreAJour" +
                "CleConfiance")]
			 Lanlavik.Data.BusinessResult MettreAJourCleConfiance(int domaineId, System.Guid dossierId, string cleConfiance, bool estPrestataire);
			
		/// <summary>
		/// The reply is the key as a string inside BusinessResult. cleEchangePrest is a boolean
		/// sent alongside the domain and Dossier ids.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ObtenirCl" +
                "eConfiance", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ObtenirCl" +
                "eConfiance")]
			 Lanlavik.Data.BusinessResult<string> ObtenirCleConfiance(int domaineId, System.Guid dossierId, bool cleEchangePrest);
			
		/// <summary>
		/// This is the code-based list loader, and it takes a niveauContenu. An empty or null list
		/// of codes is sent as it is.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerList" +
                "eDossierParCode", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerList" +
                "eDossierParCode")]
			 Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Dossier>> ChargerListeDossierParCode(System.Collections.Generic.List<string> listeCodeDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu);
			
		/// <summary>
		/// The Guid-list loader with an explicit niveauContenu; unlike ChargerListeDossierParId,
		/// this one lets the caller choose the level.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerList" +
                "eDossierParIdAvecNiveauContenu", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerList" +
                "eDossierParIdAvecNiveauContenu")]
			 Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Dossier>> ChargerListeDossierParIdAvecNiveauContenu(System.Collections.Generic.List<System.Guid> listeId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu);
			
		/// <summary>
		/// The reply is a dictionary keyed by Dossier Guid with DossierCodeLibelle values. The
		/// contract does not say whether every requested id appears as a key.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDico" +
                "DossierCodeLibelle", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerDico" +
                "DossierCodeLibelle")]
			Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, DossierCodeLibelle>> ChargerDicoDossierCodeLibelle(System.Collections.Generic.List<System.Guid> listeDossierId);
			
		/// <summary>
		/// It takes two strings, the old code first and then the new one. Both are plain strings,
		/// so a swapped call compiles; call sites must keep the order.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Recodifi" +
                "erDossier", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Recodifi" +
                "erDossier")]
			 Lanlavik.Data.BusinessResult RecodifierDossier(string ancienCodeDossier, string nouveauCodeDossier);
			
		/// <summary>
		/// It takes no parameters and returns an int count inside BusinessResult. The blank line
		/// between the attributes and the declaration has no effect; both attributes still apply to
		/// this method.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/LireNomb" +
                "reDossierPourVolumetrie", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/LireNomb" +
                "reDossierPourVolumetrie")]

			Lanlavik.Data.BusinessResult<int> LireNombreDossierPourVolumetrie();
			
		/// <summary>
		/// This is the lightest single-Dossier read here: one Guid in, one string out, with no
		/// niveauContenu.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerLibe" +
                "lleDossier", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ChargerLibe" +
                "lleDossier")]
			Lanlavik.Data.BusinessResult<string> ChargerLibelleDossier(System.Guid dossierId);
			
		/// <summary>
		/// This is the reverse of the code-based lookups: a code goes in and the Dossier Guid comes
		/// back. Guid is a value type, so a reply always carries a value, and callers should check
		/// the BusinessResult outcome before trusting it.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ObtenirId" +
                "DossierParCode", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/ObtenirId" +
                "DossierParCode")]
			 Lanlavik.Data.BusinessResult<System.Guid> ObtenirIdDossierParCode(string codeDossier);
			
		/// <summary>
		/// It returns a bool inside BusinessResult. Because the result is wrapped, a failure to
		/// determine existence can be reported apart from a plain false.
		/// </summary>
		[System.ServiceModel.FaultContractAttribute(typeof(Lanlavik.ServiceModel.Framework.ServiceFaultException), Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/Ge" +
            "nericFault", Name="GenericFault", Namespace="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService")]
			[System.ServiceModel.OperationContractAttribute(Action="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/DossierEx" +
                "iste", ReplyAction="http://www.lanlavik.com/ComptaGenerale/Administrations/Dossiers/DossierService/DossierEx" +
                "iste")]
			 Lanlavik.Data.BusinessResult<bool> DossierExiste(System.Guid dossierId);
    }
    
    /// <summary>
    /// The adapter connects the WCF contract to an IDossierService instance that the base class
    /// StandardServiceStubBase exposes as InnerInterface. The base class also supplies the
    /// BeforeCall, AfterCall and OnExceptionCall hooks used by every method below. Each public
    /// method here matches a contract signature, so the class implements
    /// IDossierServiceDynamic_ForWCF implicitly. Each method is virtual, so a subclass can change
    /// one operation without copying the retry pattern of the others.
    /// </summary>
    public class DossierService_Adapter : StandardServiceStubBase<IDossierService>, IDossierServiceDynamic_ForWCF
    {
        /// <summary>
        /// One of the two void operations, together with
        /// MettreAJourVersionDerniereManipulationDossier. Its result leaves through the out
        /// parameter instead of a return value, so the successful path needs an explicit return to
        /// leave the loop.
        /// </summary>
        public virtual void EnregistrerDossierCompta(Lanlavik.Compta.Common.ParametresSynchroDossier parametresSynchroDossier, out Lanlavik.Data.BusinessResult businessResult)
        {
            // BeforeCall sits outside the try. If it throws, neither the inner call nor AfterCall
            // runs, so the two hooks stay paired only for calls that got past this line.
            this.BeforeCall("EnregistrerDossierCompta");
            // The try/finally encloses the whole retry loop, not each attempt. AfterCall therefore
            // runs once per public call, however many attempts are made and whether the call ends
            // in a return or a throw.
            try
            {
                 // failureCounter is local to this call, so each public call starts from zero, and
                 // concurrent calls on the same adapter never share a count.
                 var failureCounter = 0;
                // The loop is left only by the return after a successful inner call or by the
                // rethrow. The loop itself sets no limit on attempts; retries stop only when
                // OnExceptionCall returns false.
                while (true)
                {
                    try
                    {
						// The out argument is passed straight through, so the inner call assigns
						// businessResult. If an attempt fails and is retried, the next attempt
						// assigns it again, and the caller sees only the value from the attempt
						// that succeeded.
						base.InnerInterface.EnregistrerDossierCompta(parametresSynchroDossier, out businessResult);
                        // A void call yields no value to return, so this explicit return is what
                        // stops the loop. Without it, a successful call would be made again on
                        // every turn.
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        // Worked example: the first attempt throws, and OnExceptionCall(ex, 0)
                        // returns true, so the counter becomes 1 and the call runs again. The
                        // second attempt throws, and OnExceptionCall(ex, 1) returns false, so the
                        // exception is rethrown. BeforeCall ran once, AfterCall runs once, and the
                        // inner method was invoked twice.
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            // The counter is incremented before continue, so the next failure
                            // reports how many failures came before it. That gives 0 for the first
                            // failure, 1 for the second, and so on.
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace. The finally block then runs AfterCall before the exception
                            // leaves this method.
                            throw;
                        }
					}
				}
			}
			finally
			{
                // AfterCall receives the same string as BeforeCall, so hook code can match the two
                // by name.
                this.AfterCall("EnregistrerDossierCompta");
			}
		}
        
		/// <summary>
		/// The return sits inside the inner try, so the inner result is handed back at once. The
		/// outer finally still runs AfterCall after the return value is computed and before the
		/// caller receives it.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult NettoyerListeEtablissement(System.Collections.Generic.List<System.Guid> listeEntrepriseId)
        {
            // Every adapter method opens with BeforeCall and the method's own name. This string is
            // the only thing that tells the hooks which operation is running.
            this.BeforeCall("NettoyerListeEtablissement");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.NettoyerListeEtablissement(listeEntrepriseId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("NettoyerListeEtablissement");
			}
		}
        
		/// <summary>
		/// All three ChargerDossierParId overloads report the same name, "ChargerDossierParId", to
		/// BeforeCall and AfterCall. Hooks and OnExceptionCall therefore cannot tell the overloads
		/// apart by name, even though their WCF Actions differ.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParId(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
            this.BeforeCall("ChargerDossierParId");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							// The arguments reach the inner interface unchanged, and this overload
							// resolves to the two-argument inner method. Each retry sends the same
							// dossierId and niveauContenu again.
							return base.InnerInterface.ChargerDossierParId(dossierId, niveauContenu);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerDossierParId");
			}
		}
        
		/// <summary>
		/// The three-argument overload follows the same retry path; erreurDossierInexistant is
		/// passed through, and the adapter does not read it.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParId(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant)
        {
            this.BeforeCall("ChargerDossierParId");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							// Overload resolution here picks the inner three-argument method,
							// matching the contract overload whose Action ends in
							// AvecErreurSiInexistant.
							return base.InnerInterface.ChargerDossierParId(dossierId, niveauContenu, erreurDossierInexistant);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerDossierParId");
			}
		}
        
		/// <summary>
		/// The four-argument overload forwards both flags in the same order it received them, so
		/// the inner method sees exactly the combination the caller sent.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParId(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant, bool estDateSauvegardeARecuperer)
        {
            this.BeforeCall("ChargerDossierParId");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							// A retry reuses the same four arguments. The adapter keeps no state
							// between attempts other than failureCounter.
							return base.InnerInterface.ChargerDossierParId(dossierId, niveauContenu, erreurDossierInexistant, estDateSauvegardeARecuperer);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerDossierParId");
			}
		}
        
		/// <summary>
		/// It forwards codeDossier without checking it. A null or empty code reaches the inner
		/// ChargerDossierParCode on every attempt.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParCode(string codeDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
            // The name reported here is shared by both ChargerDossierParCode overloads.
            this.BeforeCall("ChargerDossierParCode");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ChargerDossierParCode(codeDossier, niveauContenu);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerDossierParCode");
			}
		}
        
		/// <summary>
		/// The three-argument ParCode overload. Like the other overloads, it differs from its
		/// sibling only in the arguments passed on; the retry handling is the same.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParCode(string codeDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant)
        {
            this.BeforeCall("ChargerDossierParCode");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ChargerDossierParCode(codeDossier, niveauContenu, erreurDossierInexistant);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerDossierParCode");
			}
		}
        
		/// <summary>
		/// The entreprise-keyed loader. entrepriseId is handed over untouched, and the reply passes
		/// straight through.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParEntrepriseId(System.Guid entrepriseId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
            this.BeforeCall("ChargerDossierParEntrepriseId");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ChargerDossierParEntrepriseId(entrepriseId, niveauContenu);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerDossierParEntrepriseId");
			}
		}
        
		/// <summary>
		/// Passes erreurDossierInexistant through with the entreprise id, and reports the same name
		/// as its two-argument sibling.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParEntrepriseId(System.Guid entrepriseId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant)
        {
            this.BeforeCall("ChargerDossierParEntrepriseId");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ChargerDossierParEntrepriseId(entrepriseId, niveauContenu, erreurDossierInexistant);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerDossierParEntrepriseId");
			}
		}
        
		/// <summary>
		/// The IEnumerable is passed through as the same reference on every attempt. A sequence
		/// that can be enumerated only once may yield nothing on a retry, depending on how the
		/// inner implementation reads it.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert>> LireEtatListeDossiers(System.Collections.Generic.IEnumerable<System.Guid> listeEntreprisesId)
        {
            this.BeforeCall("LireEtatListeDossiers");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.LireEtatListeDossiers(listeEntreprisesId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("LireEtatListeDossiers");
			}
		}
        
		/// <summary>
		/// The filter object is handed to the inner ListerDossiers as received; the adapter never
		/// inspects it or its runtime type.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Dossier>> ListerDossiers(object filtre, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
            this.BeforeCall("ListerDossiers");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ListerDossiers(filtre, niveauContenu);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ListerDossiers");
			}
		}
        
		/// <summary>
		/// The second void operation, with no out parameter. Success is signalled only by the inner
		/// call returning normally.
		/// </summary>
		public virtual void MettreAJourVersionDerniereManipulationDossier(int domaineId, System.Guid dossierId, System.Version versionDernierManipulationDossier)
        {
            this.BeforeCall("MettreAJourVersionDerniereManipulationDossier");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
                    try
                    {
						base.InnerInterface.MettreAJourVersionDerniereManipulationDossier(domaineId, dossierId, versionDernierManipulationDossier);
                        // This return is required for the same reason as in
                        // EnregistrerDossierCompta: without it, a successful update would loop and
                        // run again.
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            // The rethrow is the only way a failure leaves this void method,
                            // because no result object exists to report it.
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("MettreAJourVersionDerniereManipulationDossier");
			}
		}
        
		/// <summary>
		/// domaineId stays Nullable&lt;int&gt; all the way to the inner call, so a null domain
		/// passes through the adapter unchanged.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Migrations.VersionsDossier> DonnerVersionsDossier(System.Nullable<int> domaineId, System.Guid dossierId)
        {
            this.BeforeCall("DonnerVersionsDossier");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.DonnerVersionsDossier(domaineId, dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("DonnerVersionsDossier");
			}
		}
        
		/// <summary>
		/// The DossierParam reference is the same object on every attempt. If the inner call
		/// changes it before failing, a retry sends the changed object.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerDossierParam(System.Guid dossierId, DossierParam dossierParam)
        {
            this.BeforeCall("EnregistrerDossierParam");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.EnregistrerDossierParam(dossierId, dossierParam);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("EnregistrerDossierParam");
			}
		}
        
		/// <summary>
		/// A null dossierId is forwarded as null; the adapter adds no default.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Dossier> TrouveDossierEnBaseCompta(System.Nullable<System.Guid> dossierId)
        {
            this.BeforeCall("TrouveDossierEnBaseCompta");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.TrouveDossierEnBaseCompta(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("TrouveDossierEnBaseCompta");
			}
		}
        
		/// <summary>
		/// The nullable DateTime inside the result comes back as the inner method produced it. The
		/// adapter neither reads nor converts it.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDtModifDossier(System.Guid dossierId)
        {
            this.BeforeCall("ChargerDtModifDossier");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ChargerDtModifDossier(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerDtModifDossier");
			}
		}
        
		/// <summary>
		/// Same shape as ChargerDtModifDossier: one Guid forwarded, a nullable date returned, and
		/// the same BeforeCall, retry and AfterCall sequence around it.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateDerniereReceptionDepuisCollaboratif(System.Guid dossierId)
        {
            this.BeforeCall("ChargerDateDerniereReceptionDepuisCollaboratif");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ChargerDateDerniereReceptionDepuisCollaboratif(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerDateDerniereReceptionDepuisCollaboratif");
			}
		}
        
		/// <summary>
		/// It mirrors the reception-date method above. Only the inner method called and the name
		/// given to the hooks differ.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateDernierEnvoiVersCollaboratif(System.Guid dossierId)
        {
            this.BeforeCall("ChargerDateDernierEnvoiVersCollaboratif");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ChargerDateDernierEnvoiVersCollaboratif(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerDateDernierEnvoiVersCollaboratif");
			}
		}
        
		/// <summary>
		/// The code string is forwarded as given, and the string result inside BusinessResult comes
		/// back untouched.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<string> ObtenirRepertoireDossier(string codeDossier)
        {
            this.BeforeCall("ObtenirRepertoireDossier");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ObtenirRepertoireDossier(codeDossier);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ObtenirRepertoireDossier");
			}
		}
        
		/// <summary>
		/// The one-argument ObtenirRepertoireDossierParId. Its name is shared with the two-argument
		/// overload in the hook calls.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<string> ObtenirRepertoireDossierParId(System.Guid dossierId)
        {
            this.BeforeCall("ObtenirRepertoireDossierParId");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ObtenirRepertoireDossierParId(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ObtenirRepertoireDossierParId");
			}
		}
        
		/// <summary>
		/// It forwards domaineId after dossierId, in the order the contract declares. The hooks
		/// receive the same name as the one-argument overload.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<string> ObtenirRepertoireDossierParId(System.Guid dossierId, int domaineId)
        {
            this.BeforeCall("ObtenirRepertoireDossierParId");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ObtenirRepertoireDossierParId(dossierId, domaineId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ObtenirRepertoireDossierParId");
			}
		}
        
		/// <summary>
		/// A read that returns the nullable date of the last automatic save as the inner method
		/// produced it.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateDerniereSauvegardeAuto(System.Guid dossierId)
        {
            this.BeforeCall("ChargerDateDerniereSauvegardeAuto");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ChargerDateDerniereSauvegardeAuto(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerDateDerniereSauvegardeAuto");
			}
		}
        
		/// <summary>
		/// The plain DateTime is forwarded exactly as given; the adapter applies no time-zone or
		/// kind conversion.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierDateDerniereSauvegardeAutomatique(string codeDossier, System.DateTime dateDerniereSauvegardeAutomatique)
        {
            this.BeforeCall("ModifierDateDerniereSauvegardeAutomatique");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ModifierDateDerniereSauvegardeAutomatique(codeDossier, dateDerniereSauvegardeAutomatique);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ModifierDateDerniereSauvegardeAutomatique");
			}
		}
        
		/// <summary>
		/// It takes no arguments, so a retry repeats an identical request. The name given to the
		/// hooks has a capital P, unlike the Action string in the contract.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> ExistePlusieursEntreprisesGCFacturantes()
        {
            this.BeforeCall("ExistePlusieursEntreprisesGCFacturantes");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							// The bool inside BusinessResult comes back unchanged; the adapter
							// does not turn a failed result into false.
							return base.InnerInterface.ExistePlusieursEntreprisesGCFacturantes();
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ExistePlusieursEntreprisesGCFacturantes");
			}
		}

        /// <summary>
        /// The string is forwarded without change on every attempt, including retries.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerNouveauMotDePasse(System.Guid dossierId, string nouveauMotDePasseChiffrer)
        {
            this.BeforeCall("EnregistrerNouveauMotDePasse");
            try
            {
                // This method starts the counter at zero exactly like the others.
                var failureCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerNouveauMotDePasse(dossierId, nouveauMotDePasseChiffrer);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerNouveauMotDePasse");
            }
        }

        /// <summary>
        /// A single Guid comes back inside BusinessResult. The adapter passes the whole result
        /// through and does not check whether the Guid is empty.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> DonnerIdParametreMailDossier(System.Guid dossierId)
        {
            this.BeforeCall("DonnerIdParametreMailDossier");
            try
            {
                var failureCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DonnerIdParametreMailDossier(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerIdParametreMailDossier");
            }
        }

		/// <summary>
		/// It takes no parameter, so each attempt issues the same request. The returned list object
		/// is passed to the caller as received.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> DonnerListeIdParametreMailDossier()
        {
            this.BeforeCall("DonnerListeIdParametreMailDossier");
            try
            {
                var failureCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DonnerListeIdParametreMailDossier();
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("DonnerListeIdParametreMailDossier");
			}
		}
        
		/// <summary>
		/// dossierId and parametreId keep their positions when forwarded. Swapping them at a call
		/// site would go through the adapter unnoticed, since both are Guid.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerParamMailDossier(System.Guid dossierId, System.Guid parametreId)
        {
            this.BeforeCall("EnregistrerParamMailDossier");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.EnregistrerParamMailDossier(dossierId, parametreId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("EnregistrerParamMailDossier");
			}
		}
        
		/// <summary>
		/// A null utilisateurId is forwarded as null, and entrepriseTiersId is passed unchanged.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<DossierClientCollaboratif> ChargerDossierClientCollaboratif(System.Guid entrepriseTiersId, System.Nullable<System.Guid> utilisateurId)
        {
            this.BeforeCall("ChargerDossierClientCollaboratif");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ChargerDossierClientCollaboratif(entrepriseTiersId, utilisateurId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerDossierClientCollaboratif");
			}
		}
        
		/// <summary>
		/// The same list reference is passed on each attempt. If the inner call changes the list
		/// before failing, a retry sends the changed list.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Dossier>> ChargerListeDossierParId(System.Collections.Generic.List<System.Guid> listeId)
        {
            this.BeforeCall("ChargerListeDossierParId");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ChargerListeDossierParId(listeId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerListeDossierParId");
			}
		}
        
		/// <summary>
		/// The nullable exercise id is forwarded as received, so a null reaches the inner
		/// EnregistrerExerciceTravail unchanged.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerExerciceTravail(int domaineId, System.Guid dossierId, System.Nullable<System.Guid> exerciceTravailId)
        {
            this.BeforeCall("EnregistrerExerciceTravail");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.EnregistrerExerciceTravail(domaineId, dossierId, exerciceTravailId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("EnregistrerExerciceTravail");
			}
		}
        
		/// <summary>
		/// A null dtModif passes through untouched, and the BusinessResult is returned as produced.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierDateModifDossier(System.Guid dossierId, System.Nullable<System.DateTime> dtModif)
        {
            this.BeforeCall("ModifierDateModifDossier");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ModifierDateModifDossier(dossierId, dtModif);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ModifierDateModifDossier");
			}
		}
        
		/// <summary>
		/// It forwards domaineId first and dossierId second, matching the contract; the reply
		/// object passes through without inspection.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<DossierParamPlateformeIntermediation> ChargerParamDossierPlateforme(int domaineId, System.Guid dossierId)
        {
            this.BeforeCall("ChargerParamDossierPlateforme");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ChargerParamDossierPlateforme(domaineId, dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerParamDossierPlateforme");
			}
		}
        
		/// <summary>
		/// All four arguments, including the key string and estPrestataire, are forwarded
		/// unchanged. A retry sends the same key again.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult MettreAJourCleConfiance(int domaineId, System.Guid dossierId, string cleConfiance, bool estPrestataire)
        {
            this.BeforeCall("MettreAJourCleConfiance");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.MettreAJourCleConfiance(domaineId, dossierId, cleConfiance, estPrestataire);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("MettreAJourCleConfiance");
			}
		}
        
		/// <summary>
		/// The key string inside the result is returned as produced; the adapter does not read or
		/// copy it.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<string> ObtenirCleConfiance(int domaineId, System.Guid dossierId, bool cleEchangePrest)
        {
            this.BeforeCall("ObtenirCleConfiance");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ObtenirCleConfiance(domaineId, dossierId, cleEchangePrest);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ObtenirCleConfiance");
			}
		}
        
		/// <summary>
		/// The code list and niveauContenu are forwarded together on every attempt.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Dossier>> ChargerListeDossierParCode(System.Collections.Generic.List<string> listeCodeDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
            this.BeforeCall("ChargerListeDossierParCode");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ChargerListeDossierParCode(listeCodeDossier, niveauContenu);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerListeDossierParCode");
			}
		}
        
		/// <summary>
		/// It follows the same pattern as ChargerListeDossierParId but also passes niveauContenu.
		/// The name given to the hooks is the longer method name, so the two list loaders are
		/// reported separately.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Dossier>> ChargerListeDossierParIdAvecNiveauContenu(System.Collections.Generic.List<System.Guid> listeId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
            this.BeforeCall("ChargerListeDossierParIdAvecNiveauContenu");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ChargerListeDossierParIdAvecNiveauContenu(listeId, niveauContenu);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerListeDossierParIdAvecNiveauContenu");
			}
		}
        
		/// <summary>
		/// The dictionary result passes through as received. Whether every requested id comes back
		/// as a key is left to the inner method.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, DossierCodeLibelle>> ChargerDicoDossierCodeLibelle(System.Collections.Generic.List<System.Guid> listeDossierId)
        {
            this.BeforeCall("ChargerDicoDossierCodeLibelle");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ChargerDicoDossierCodeLibelle(listeDossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerDicoDossierCodeLibelle");
			}
		}

		/// <summary>
		/// The old code and the new code are forwarded in that order. A retry after a failure sends
		/// the same pair again to the inner RecodifierDossier.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult RecodifierDossier(string ancienCodeDossier, string nouveauCodeDossier)
        {
            this.BeforeCall("RecodifierDossier");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.RecodifierDossier(ancienCodeDossier, nouveauCodeDossier);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("RecodifierDossier");
			}
		}
        
		/// <summary>
		/// It takes no argument and returns the int count inside BusinessResult, unchanged by the
		/// adapter.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<int> LireNombreDossierPourVolumetrie()
        {
            this.BeforeCall("LireNombreDossierPourVolumetrie");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.LireNombreDossierPourVolumetrie();
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("LireNombreDossierPourVolumetrie");
			}
		}
        
		/// <summary>
		/// A one-Guid read whose string result is returned as produced.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<string> ChargerLibelleDossier(System.Guid dossierId)
        {
            this.BeforeCall("ChargerLibelleDossier");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ChargerLibelleDossier(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ChargerLibelleDossier");
			}
		}

		/// <summary>
		/// The code goes in and the Guid result comes back inside BusinessResult without checks.
		/// Callers rely on the result's own outcome, not on the Guid value.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Guid> ObtenirIdDossierParCode(string codeDossier)
        {
            this.BeforeCall("ObtenirIdDossierParCode");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.ObtenirIdDossierParCode(codeDossier);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                this.AfterCall("ObtenirIdDossierParCode");
			}
		}
        
		/// <summary>
		/// It is the last forwarded operation and follows the same BeforeCall, retry and AfterCall
		/// sequence. The bool result passes through unchanged.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> DossierExiste(System.Guid dossierId)
        {
            this.BeforeCall("DossierExiste");
            try
            {
                 var failureCounter = 0;
                while (true)
                {
						try
                    {
							return base.InnerInterface.DossierExiste(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, failureCounter))
                        {
                            failureCounter++;
                            continue;
                        }
                        else
                        {
                            throw;
                        }
					}
				}
			}
			finally
			{
                // As in every method, AfterCall runs here once, whether DossierExiste returned or
                // its last failure was rethrown.
                this.AfterCall("DossierExiste");
			}
		}        
    }
}
