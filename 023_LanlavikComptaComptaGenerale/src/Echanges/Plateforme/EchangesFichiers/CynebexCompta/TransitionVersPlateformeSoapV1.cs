using System.CodeDom.Compiler;
using System;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute()]
    public interface TransitionVersPlateformeSoapV1
    {

        // CODEGEN : Génération d'un contrat de message, car le message VerifierAuthentificationResponse n'est pas RPC
        [OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/VerifierAuthentification", ReplyAction = "*")]
        VerifierAuthentificationResponse VerifierAuthentification(VerifierAuthentificationRequest request);

        [OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/VerifierAuthentification", ReplyAction = "*")]
        Task<VerifierAuthentificationResponse> VerifierAuthentificationAsync(VerifierAuthentificationRequest request);

        // CODEGEN : Génération d'un contrat de message, car le message ControlerDossierPourTransitionVersPlateformeResponse n'est pas RPC
        [OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/ControlerDossierPourTransitionVersPlateforme", ReplyAction = "*")]
        ControlerDossierPourTransitionVersPlateformeResponse ControlerDossierPourTransitionVersPlateforme(ControlerDossierPourTransitionVersPlateformeRequest request);

        [OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/ControlerDossierPourTransitionVersPlateforme", ReplyAction = "*")]
        Task<ControlerDossierPourTransitionVersPlateformeResponse> ControlerDossierPourTransitionVersPlateformeAsync(ControlerDossierPourTransitionVersPlateformeRequest request);

        // CODEGEN : Génération d'un contrat de message, car le message InitialiserTransitionVersPlateformeResponse n'est pas RPC
        [OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/InitialiserTransitionVersPlateforme", ReplyAction = "*")]
        InitialiserTransitionVersPlateformeResponse InitialiserTransitionVersPlateforme(InitialiserTransitionVersPlateformeRequest request);

        [OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/InitialiserTransitionVersPlateforme", ReplyAction = "*")]
        Task<InitialiserTransitionVersPlateformeResponse> InitialiserTransitionVersPlateformeAsync(InitialiserTransitionVersPlateformeRequest request);

        // CODEGEN : Génération d'un contrat de message, car le message ObtenirInitialisationTransitionVersPlateformeResponse n'est pas RPC
        [OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/ObtenirInitialisationTransitionVersPlateforme", ReplyAction = "*")]
        ObtenirInitialisationTransitionVersPlateformeResponse ObtenirInitialisationTransitionVersPlateforme(ObtenirInitialisationTransitionVersPlateformeRequest request);

        [OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/ObtenirInitialisationTransitionVersPlateforme", ReplyAction = "*")]
        Task<ObtenirInitialisationTransitionVersPlateformeResponse> ObtenirInitialisationTransitionVersPlateformeAsync(ObtenirInitialisationTransitionVersPlateformeRequest request);

        // CODEGEN : Génération d'un contrat de message, car le message ValiderTransitionVersPlateformeResponse n'est pas RPC
        [OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/ValiderTransitionVersPlateforme", ReplyAction = "*")]
        ValiderTransitionVersPlateformeResponse ValiderTransitionVersPlateforme(ValiderTransitionVersPlateformeRequest request);

        [OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/ValiderTransitionVersPlateforme", ReplyAction = "*")]
        Task<ValiderTransitionVersPlateformeResponse> ValiderTransitionVersPlateformeAsync(ValiderTransitionVersPlateformeRequest request);

        // CODEGEN : Génération d'un contrat de message, car le message ObtenirValidationTransitionVersPlateformeResponse n'est pas RPC
        [OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/ObtenirValidationTransitionVersPlateforme", ReplyAction = "*")]
        ObtenirValidationTransitionVersPlateformeResponse ObtenirValidationTransitionVersPlateforme(ObtenirValidationTransitionVersPlateformeRequest request);

        [OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/ObtenirValidationTransitionVersPlateforme", ReplyAction = "*")]
        Task<ObtenirValidationTransitionVersPlateformeResponse> ObtenirValidationTransitionVersPlateformeAsync(ObtenirValidationTransitionVersPlateformeRequest request);
    }

    /// <summary>
    /// Gestion des types d'erreur pour les retours de fonctions.
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EnumTypeCyneBexServiceStatus", Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public enum EnumTypeCyneBexServiceStatus
    {

        /// <summary>
        /// Cas d'une exception technique.
        /// </summary>
        [EnumMemberAttribute()]
        ExceptionTechnique,

        /// <summary>
        /// Cas d'une exception métier.
        /// </summary>
        [EnumMemberAttribute()]
        ExceptionMetier,

        /// <summary>
        /// Cas d'un avertissement métier ne bloquant pas l'execution du WS.
        /// </summary>
        [EnumMemberAttribute()]
        AvertissementMetier,
    }
}
