using TransfPSPrm = Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Pcf = Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// ITransfPSService : Contrat de service pour les méthodes métiers du transfert de poste à serveur
    /// (spécifié avec "V1" à la fin du nom).
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITransfPSServiceV1
    {
        #region méthodes métier

        /// <summary>
        /// Fournir les caractéristiques du serveur Central
        /// </summary>
        /// <param name="contextV1">Le contexte de l'appel. (Note : possiblement null)</param>
        /// <returns>le serveur</returns>
        [OperationContract]
        [AnonymousAccess]
        SimpleBusinessResultV2<TransfPSPrm.ServeurTransfertV1> FournirCaracteristiquesServeurCentral(Pcf.ExternalContextV1 contextV1);

        /// <summary>
        /// Fournit les caractéristiques d'un serveur de transfert à partir de son nom.
        /// </summary>
        /// <param name="contextV1">Le contexte de l'appel. (Note : possiblement null)</param>
        /// <param name="param">Paramètres de la méthode</param>
        /// <returns>le serveur</returns>
        [OperationContract]
        [AnonymousAccess]
        SimpleBusinessResultV2<TransfPSPrm.ServeurTransfertV1> FournirCaracteristiquesServeur(
           Pcf.ExternalContextV1 contextV1, TransfPSPrm.FournirCaracteristiquesServeurParamV1 param);

        /// <summary>
        /// Charge un paramétrage pour les Transferts à partir de son nom.
        /// </summary>
        /// <param name="contextV1">Le contexte de l'appel. (Note : possiblement null)</param>
        /// <param name="nomServeur">Le nom du poste serveur recherché</param>
        /// <returns>le serveur</returns>
        [OperationContract]
        SimpleBusinessResultV2<TransfPSPrm.ServeurTransfertV1> ChargerParametrageServeurTransfert(
            Pcf.ExternalContextV1 contextV1, string nomServeur);

        /// <summary>
        /// Fournir les serveurs où sont affectés les dossiers d'une liste pour un collaborateur.
        /// </summary>
        /// <param name="contextV1">Le contexte de l'appel. (Note : possiblement null)</param>
        /// <param name="param">Paramètres de la méthode</param>
        /// <returns>un dictionnaire: clé = le code dossier, valeur = les caractéristiques si le dossier est trouvé sinon rien</returns>
        [OperationContract]
        [AnonymousAccess]
        SimpleBusinessResultV2<Dictionary<string, TransfPSPrm.CaracteristiquesServeurV1>> FournirServeursAffectationDossiers(
            Pcf.ExternalContextV1 contextV1, TransfPSPrm.FournirServeursAffectationDossiersParamV1 param);

        /// <summary>
        /// Charge tous les historiques d'une mise à jour donnée.
        /// </summary>
        /// <param name="contextV1">Le contexte de l'appel. (Note : possiblement null)</param>
        /// <param name="idMiseAJour">id de la mise à jour voulue.</param>
        /// <returns>Liste d'historiques de la mise à jour</returns>
        [OperationContract]
        SimpleBusinessResultV2<List<HistoMiseAJourV1>> ChargerListeHistoriqueMiseAJour(Pcf.ExternalContextV1 contextV1, string idMiseAJour);

        /// <summary>
        /// Obtenir le nom du poste courant et son type.
        /// </summary>
        /// <param name="contextV1">Le contexte de l'appel. (Note : possiblement null)</param>
        /// <param name="typePoste">Type de l'appelant (atelier ou bureau)</param>
        /// <returns>Le nom de l'appelant.</returns>
        [OperationContract]
        [AnonymousAccess]
        SimpleBusinessResultV2<string> ObtientNomEtTypePosteCourant(Pcf.ExternalContextV1 contextV1, out int typePoste);

        /// <summary>
        /// Fournir les dernières mises à jour correspondant au filtre passé en paramètre.
        /// </summary>
        /// <param name="contextV1">Le contexte de l'appel. (Note : possiblement null)</param>
        /// <param name="parametre">Le paramètre d'entrée</param>
        /// <returns>La liste des dernières mises à jour correspondant aux critères passés en paramètre.</returns>
        [OperationContract]
        [AnonymousAccess]
        SimpleBusinessResultV2<List<MiseAJourV1>> FournirListeMisesAJour(Pcf.ExternalContextV1 contextV1, ListeMiseAJourParamV1 parametre);

        /// <summary>
        /// Verify the presence of a server.
        /// </summary>
        /// <param name="contextV1">Le contexte de l'appel. (Note : possiblement null)</param>
        /// <param name="nomServeur">Nom du serveur recherché</param>
        /// <returns>Resultat de la demande sous un BusinessResult</returns>
        [OperationContract]
        [AnonymousAccess]
        SimpleBusinessResultV2 VerifierExistenceServeurParametre(Pcf.ExternalContextV1 contextV1, string nomServeur);

        /// <summary>
        /// Avertit le serveur que la mise à jour sur le poste client destination est terminée.
        /// Le serveur représente le poste source.
        /// </summary>
        /// <param name="contextV1">Le contexte de l'appel. (Note : possiblement null)</param>
        /// <param name="miseAJour">objet Mise à jour en fin de traitement</param>
        /// <returns>BusinessResult : succès si le traitement En Cours sur le serveur a été correctement terminé</returns>
        [OperationContract]
        [AnonymousAccess]
        SimpleBusinessResultV2 FinReceptionMiseAJour(Pcf.ExternalContextV1 contextV1, MiseAJourV1 miseAJour);

        /// <summary>
        /// Met à jour l'historique d'une mise à jour . La date est la date du serveur, pour éviter les soucis de décalages horaires.
        /// </summary>
        /// <param name="contextV1">Le contexte de l'appel. (Note : possiblement null)</param>
        /// <param name="histoMiseAJour">Historique d'une mise à jour.</param>
        /// <returns>Vrai si OK, Faux sinon</returns>
        [OperationContract]
        SimpleBusinessResultV2 MajHistoriqueMiseAJour(Pcf.ExternalContextV1 contextV1, HistoMiseAJourV1 histoMiseAJour);

        /// <summary>
        /// Modifie la liste des mises à jour.
        /// </summary>
        /// <param name="contextV1">Le contexte de l'appel. (Note : possiblement null)</param>
        /// <param name="listeMisesAJour">Liste des mises à jour à modifier.</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        [AnonymousAccess]
        SimpleBusinessResultV2 ModifierListeMiseAJour(Pcf.ExternalContextV1 contextV1, List<MiseAJourV1> listeMisesAJour);

        #endregion
    }
}
