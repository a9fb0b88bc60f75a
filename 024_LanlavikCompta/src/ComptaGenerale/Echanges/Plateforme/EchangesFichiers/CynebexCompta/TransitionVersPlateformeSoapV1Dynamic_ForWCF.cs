namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
   [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
   [System.ServiceModel.ServiceContract(Name = "TransitionVersPlateformeSoapV1")]
   public interface TransitionVersPlateformeSoapV1Dynamic_ForWCF
   {

      [System.ServiceModel.OperationContractAttribute(Action = "http://editeur.example/comptaweb/webservices/VerifierAuthentification", ReplyAction = "*")]
      VerifierAuthentificationResponse VerifierAuthentification(VerifierAuthentificationRequest request);

      [System.ServiceModel.OperationContractAttribute(Action = "http://editeur.example/comptaweb/webservices/VerifierAuthentification", ReplyAction = "*")]
      System.Threading.Tasks.Task<VerifierAuthentificationResponse> VerifierAuthentificationAsync(VerifierAuthentificationRequest request);

      [System.ServiceModel.OperationContractAttribute(Action = "http://editeur.example/comptaweb/webservices/ControlerDossierPourTransitionVersPlateforme", ReplyAction = "*")]
      ControlerDossierPourTransitionVersPlateformeResponse ControlerDossierPourTransitionVersPlateforme(ControlerDossierPourTransitionVersPlateformeRequest request);

      [System.ServiceModel.OperationContractAttribute(Action = "http://editeur.example/comptaweb/webservices/ControlerDossierPourTransitionVersPlateforme", ReplyAction = "*")]
      System.Threading.Tasks.Task<ControlerDossierPourTransitionVersPlateformeResponse> ControlerDossierPourTransitionVersPlateformeAsync(ControlerDossierPourTransitionVersPlateformeRequest request);

      [System.ServiceModel.OperationContractAttribute(Action = "http://editeur.example/comptaweb/webservices/InitialiserTransitionVersPlateforme", ReplyAction = "*")]
      InitialiserTransitionVersPlateformeResponse InitialiserTransitionVersPlateforme(InitialiserTransitionVersPlateformeRequest request);

      [System.ServiceModel.OperationContractAttribute(Action = "http://editeur.example/comptaweb/webservices/InitialiserTransitionVersPlateforme", ReplyAction = "*")]
      System.Threading.Tasks.Task<InitialiserTransitionVersPlateformeResponse> InitialiserTransitionVersPlateformeAsync(InitialiserTransitionVersPlateformeRequest request);

      [System.ServiceModel.OperationContractAttribute(Action = "http://editeur.example/comptaweb/webservices/ObtenirInitialisationTransitionVersPlateforme", ReplyAction = "*")]
      ObtenirInitialisationTransitionVersPlateformeResponse ObtenirInitialisationTransitionVersPlateforme(ObtenirInitialisationTransitionVersPlateformeRequest request);

      [System.ServiceModel.OperationContractAttribute(Action = "http://editeur.example/comptaweb/webservices/ObtenirInitialisationTransitionVersPlateforme", ReplyAction = "*")]
      System.Threading.Tasks.Task<ObtenirInitialisationTransitionVersPlateformeResponse> ObtenirInitialisationTransitionVersPlateformeAsync(ObtenirInitialisationTransitionVersPlateformeRequest request);

      [System.ServiceModel.OperationContractAttribute(Action = "http://editeur.example/comptaweb/webservices/ValiderTransitionVersPlateforme", ReplyAction = "*")]
      ValiderTransitionVersPlateformeResponse ValiderTransitionVersPlateforme(ValiderTransitionVersPlateformeRequest request);

      [System.ServiceModel.OperationContractAttribute(Action = "http://editeur.example/comptaweb/webservices/ValiderTransitionVersPlateforme", ReplyAction = "*")]
      System.Threading.Tasks.Task<ValiderTransitionVersPlateformeResponse> ValiderTransitionVersPlateformeAsync(ValiderTransitionVersPlateformeRequest request);

      [System.ServiceModel.OperationContractAttribute(Action = "http://editeur.example/comptaweb/webservices/ObtenirValidationTransitionVersPlateforme", ReplyAction = "*")]
      ObtenirValidationTransitionVersPlateformeResponse ObtenirValidationTransitionVersPlateforme(ObtenirValidationTransitionVersPlateformeRequest request);

      [System.ServiceModel.OperationContractAttribute(Action = "http://editeur.example/comptaweb/webservices/ObtenirValidationTransitionVersPlateforme", ReplyAction = "*")]
      System.Threading.Tasks.Task<ObtenirValidationTransitionVersPlateformeResponse> ObtenirValidationTransitionVersPlateformeAsync(ObtenirValidationTransitionVersPlateformeRequest request);
   }
}
