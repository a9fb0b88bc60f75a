using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
   /// <summary>
   /// Service des méthodes métier gérant le transfert de dossiers
   /// </summary>
   [System.ServiceModel.ServiceContract(Name = "ITransfPSServiceV1")]
   [Lanlavik.ServiceModel.StandardFaults]
   public interface ITransfPSServiceV1Dynamic_ForWCF
   {
      /// <summary>
      /// V1 : Fournit le serveur central
      /// </summary>
      /// <returns>Le serveur central</returns>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.SimpleBusinessResultV2<ServeurTransfertV1> FournirCaracteristiquesServeurCentral(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1);

      /// <summary>
      /// V1 : Fournit le serveur de transfert a partir de son nom
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.SimpleBusinessResultV2<ServeurTransfertV1> FournirCaracteristiquesServeur(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, FournirCaracteristiquesServeurParamV1 param);

      /// <summary>
      /// V1, Permet de charger le contenu du fichier parametrage de la base de données
      /// </summary>
      /// <param name="contextV1">Context d'appel</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.SimpleBusinessResultV2<ServeurTransfertV1> ChargerParametrageServeurTransfert(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, string nomServeur);

      /// <summary>
      /// Retourne les serveurs d'affectation des dossiers envoyé au bean asp.net gesirep
      /// </summary>
      /// <param name="contextV1">contexte d'appel externe</param>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.Dictionary<string, CaracteristiquesServeurV1>> FournirServeursAffectationDossiers(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, FournirServeursAffectationDossiersParamV1 param);

      /// <summary>
      /// Permet de charger une liste complète d"instance de l'historique de mise à jour
      /// pour le batg comptabilité, l'utilisation d'une fct du métier influence le batg
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<HistoMiseAJourV1>> ChargerListeHistoriqueMiseAJour(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, string idMiseAJour);

      /// <summary>
      /// Retourne le nom du poste courant ainsi que si l'on est en poste ou serveur
      /// </summary>
      /// <param name="typePoste">Type du poste courant (poste client ou serveur)</param>
      /// <returns>Nom du poste ou du serveur sur lequel on se trouve</returns>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.SimpleBusinessResultV2<string> ObtientNomEtTypePosteCourant(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, out int typePoste);

      /// <summary>
      /// Méthode utilisé pour récupérer la liste des mises à jour à envoyer
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<MiseAJourV1>> FournirListeMisesAJour(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, ListeMiseAJourParamV1 parametre);

      /// <summary>
      /// Permet de vérifier lexistence d'un serveur de transfert pour un nom donné le serveur transfert est envoyé à l'ihm JAVA
      /// </summary>
      /// <param name="contextV1">contexte d'appel externe</param>
      /// <param name="nomServeur">nom du serveur recherché</param>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.SimpleBusinessResultV2 VerifierExistenceServeurParametre(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, string nomServeur);

      /// <summary>
      /// Signale la fin de la réception d'une mise à jour
      /// </summary>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.SimpleBusinessResultV2 FinReceptionMiseAJour(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, MiseAJourV1 miseAJour);

      /// <summary>
      /// Méthode utilisé lorsque le service de gestion de mise à jour a réceptionné un fichier de rapport
      /// Envoyé à l'url http://localhost/gesirep-web-ws/services/ITransfPSServiceV1 pour maj server site distant
      /// </summary>
      /// <param name="contextV1">context d'appel</param>
      /// <param name="histoMiseAJour">his de mise à jour</param>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.SimpleBusinessResultV2 MajHistoriqueMiseAJour(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, HistoMiseAJourV1 histoMiseAJour);

      /// <summary>
      /// Permet de modifier une liste de mises à jour
      /// </summary>
      /// <param name="contextV1">context d'appel</param>
      /// <param name="listeMisesAJour">Liste des instances de mise à jour à modifier</param>
      [System.ServiceModel.OperationContractAttribute]
      [Lanlavik.ServiceModel.AnonymousAccess]
      Lanlavik.Data.SimpleBusinessResultV2 ModifierListeMiseAJour(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contextV1, System.Collections.Generic.List<MiseAJourV1> listeMisesAJour);
   }
}
