using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>Les opérations de l'administration des états et formes du Générateurs d'états</summary>
    [ServiceContract(Name = "IGEEtatService", Namespace = "http://Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats")]
    [StandardFaults]
    public interface IGEEtatService : IServiceBase
    {
        /// <summary>Charge la liste des paramétrages états (élément de paramétrage en haut de l'édition fonctionnelle)</summary>
        /// <param name="parametres">Les paramètres de recherche des états</param>
        /// <param name="chargerInfosBaseVersions">Indiquer si les informations sur la présence d'une version en base doivent être calculées. A utiliser en complément de la recherche des états</param>
        /// <returns>La liste des paramétrages états chargés</returns>
        [OperationContract]
        BusinessResult<List<ParamEtat>> ChargerListeParamEtatSimple(ParamEtatQuery parametres, bool chargerInfosBaseVersions);

        /// <summary>Ajoute une version à partir d'une version modèle</summary>
        /// <param name="perimetreId">L'identifiant du périmètre du paramétrage état</param>
        /// <param name="typeEtat">Le type de l'état</param>
        /// <param name="codeEtat">Le code de l'état</param>
        /// <param name="numeroVersion">Le numéro de la version à ajouter</param>
        /// <param name="libelleVersion">Le libellé de la version à ajouter</param>
        /// <param name="numeroVersionModele">Le numéro de la version à partir de laquelle éffectuer la création de la nouvelle.</param>
        /// <returns>La date de modification de l'état en cours mis à jour</returns>
        [OperationContract]
        BusinessResult<DateTime> AjouterVersionEtatSelonModele(Guid perimetreId, TypeEtat typeEtat, string codeEtat, string numeroVersion, string libelleVersion, string numeroVersionModele);

        /// <summary>Modifier les status des versions d'un état</summary>
        /// <param name="perimetreId">L'identifiant du périmètre de l'état</param>
        /// <param name="typeEtat">Le type de l'état</param>
        /// <param name="codeEtat">Le code de l'état</param>
        /// <param name="dicoVersionStatut">Dictionnaire de version, clé = numéro de version, valeur = nouveau statut souhaité</param>
        /// <param name="modifierDateEtat">Indiquer si la date de l'état doit être modifié</param>
        /// <returns>La date de modification de l'état en cours mis à jour</returns>
        [OperationContract]
        BusinessResult<DateTime> ModifierStatutVersionEtat(Guid perimetreId, TypeEtat typeEtat, string codeEtat, Dictionary<string, StatutVersion> dicoVersionStatut, bool modifierDateEtat);

        /// <summary>Modifie en lot les statuts des versions d'états</summary>
        /// <param name="dicoEtat">Dictionnaire des criteres etat [clé = etat type code ]</param>
        /// <param name="modifierDateEtat">Indiquer si la date de l'état doit être modifié</param>
        /// <returns>Le résultat du traitement</returns>
        [OperationContract]
        BusinessResult ModifierStatutListeVersionEtatEnLot(Dictionary<IdentifiantEtat, Dictionary<string, StatutVersion>> dicoEtat, bool modifierDateEtat);

        /// <summary>Supprime une version d'état</summary>
        /// <param name="perimetreId">L'identifiant du périmètre de l'état</param>
        /// <param name="typeEtat">Le type de l'état</param>
        /// <param name="codeEtat">Le code de l'état</param>
        /// <param name="numeroVersion">Le numéro de la version à supprimer</param>
        /// <param name="caracteristiqueId">L'identifiant de la caracteristique de la version à supprimer</param>
        [OperationContract]
        BusinessResult SupprimerVersionEtat(Guid perimetreId, TypeEtat typeEtat, string codeEtat, string numeroVersion, Guid caracteristiqueId);

        /// <summary>Supprimer un état</summary>
        /// <param name="perimetreId">L'identifiant du périmètre de l'état</param>
        /// <param name="typeEtat">Le type de l'état</param>
        /// <param name="codeEtat">Le code de l'état</param>
        [OperationContract]
        BusinessResult SupprimerEtat(Guid perimetreId, TypeEtat typeEtat, string codeEtat);

        /// <summary>Supprimer en lot les états sélectionnés + Toutes les versions de ces états</summary>
        /// <param name="listeIdEtat">Liste des identifiants uniques des états à supprimer</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimerListeEtat(List<IdentifiantEtat> listeIdEtat);
    }

    /// <summary>
    /// Contract for the streaming side of report administration. Its operations take or return
    /// message objects, not plain arguments, because WCF streaming allows a single body parameter
    /// per operation. The contract name must stay "IGEEtatStreamingService" so existing clients
    /// keep binding to it.
    /// </summary>
    [ServiceContract(Name = "IGEEtatStreamingService", Namespace = "http://Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats")]
    [StandardFaults]
    public interface IGEEtatStreamingService : IServiceBase
    {
        /// <summary>Récupère la liste des informations d'états avec leurs versions</summary>
        /// <param name="parametres">Les paramètres de recherche</param>
        /// <returns>Liste d'information d'états avec leurs versions</returns>
        [OperationContract]
        ParamEtatStreaming ChargerParamEtat(ParametresChargementParamEtat parametres);

        /// <summary>Enregistre provenance du paramétrage état</summary>
        /// <param name="parametres">Les paramètres d'enregistrement d'états</param>
        /// <returns>Liste d'information d'états avec leurs versions</returns>
        [OperationContract]
        ReponseEnregistrementEtatStreaming EnregistrerParamEtat(StreamParameters parametres);

        /// <summary>Charger les informations sur les formes utilisées par l'etat selon son paramétrage de la version demandé</summary>
        /// <param name="parametres">Les paramètres le chargement des formes utilisées par un état</param>
        [OperationContract]
        ListeEtatFormeStreaming ChargerEtatForme(ParametresChargementEtatForme parametres);

        /// <summary>Charger les informations complètes sur la version d'un état ainsi que son paramétrage</summary>
        /// <param name="parametres">Les paramètres d'enregistrement de paramétrage état</param>
        [OperationContract]
        EtatStreaming ChargerEtat(ParametresChargementEtat parametres);

        /// <summary>Charger la liste des paramétrages état avec leurs version</summary>
        /// <param name="parametres">Les paramètres de recherche</param>
        /// <returns>Liste d'information d'états avec leurs versions</returns>
        [OperationContract]
        ListeEtatStreaming ChargerListeEtat(EtatQuery parametres);

        /// <summary>Enregistre provenance du paramétrage état</summary>
        /// <param name="parametres">Les paramètres d'enregistrement d'états</param>
        [OperationContract]
        ResponseBase EnregistrerPersonnalisationParamEtat(StreamParameters parametres);

        /// <summary>Charger toutes les informations de paramétrage état d'un état sélectionné et les formes utilisés par ce paramétrage état</summary>
        /// <param name="parametres">Les paramètres de chargement</param>
        [OperationContract]
        ParamEtatStreaming DupliquerParamEtat(ParametresChargementParamEtat parametres);

        /// <summary>Charger toutes les informations d'un paramétrage état</summary>
        /// <param name="parametres">Les paramètres de chargement</param>
        [OperationContract]
        ParamEtatStreaming ChargerParamEtatFormeEtat(ParametresChargementParamEtat parametres);
    }

    /// <summary>Les opérations de l'administration des formes d'un état dans Générateurs d'états</summary>
    [ServiceContract(Name = "IGEFormeService", Namespace = "http://Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats")]
    [StandardFaults]
    public interface IGEFormeService : IServiceBase
    {
        /// <summary>Charge les informations principales de la forme requise du générateur d'états</summary>
        /// <param name="perimetreId">L'identifiant du périmètre de la forme</param>
        /// <param name="typeForme">Le type de la forme à charger</param>
        /// <param name="codeForme">Le code de la forme à charger</param>
        /// <returns>Les informations principales de la forme générée par le générateur d'états</returns>
        [OperationContract]
        BusinessResult<ParamForme> ChargerGeParamForme(Guid perimetreId, TypeForme typeForme, string codeForme);

        /// <summary>Charge les informations principales des formes du générateur d'états</summary>
        /// <param name="filtres">les filtres sur forme pour la recherche</param>
        /// <returns>Les informations communes des formes générées par le générateur d'états</returns>
        [OperationContract]
        BusinessResult<List<ParamForme>> ChargerListeGEParamForme(FiltreParamForme filtres);

        /// <summary>Charge uniquement la description de la forme du générateur d'états</summary>
        /// <param name="perimetreId">L'identifiant du périmètre de la forme</param>
        /// <param name="typeForme">Le type de la forme à charger</param>
        /// <param name="codeForme">Le code de la forme à charger</param>
        /// <returns>la description de la forme</returns>
        [OperationContract]
        BusinessResult<string> ChargerFormeCommentaire(Guid perimetreId, TypeForme typeForme, string codeForme);

        /// <summary>Teste s'il existe une forme à savoir son identifiant fonctionnel, ainsi que son type.</summary>
        /// <param name="perimetreId">L'identifiant du périmètre de la forme du générateur d'états qu'on cherche à savoir l'existance.</param>
        /// <param name="typeForme">Le type de la forme du générateur états à tester.</param>
        /// <param name="codeForme">Le code de la forme du générateur d'états à tester.</param>
        /// <returns>True s'il existe la forme dans la base de données, sinon false.</returns>
        [OperationContract]
        BusinessResult<bool> ExisteGEForme(Guid perimetreId, TypeForme typeForme, string codeForme);

        /// <summary>Utilisation de la forme</summary>
        /// <param name="param">L'identifiant du périmètre de la forme du générateur d'états qu'on cherche à savoir l'existance.</param>
        /// <returns>True s'il existe la forme dans la base de données, sinon false.</returns>
        [OperationContract]
        BusinessResult<ParamRechercheForme> RechercherFormeUtilisation(ParamRechercheForme param);

        /// <summary>Charger la liste des formes GE</summary>
        /// <param name="filtreForme">Les filtres pour la recherche de formes</param>
        /// <returns>La liste des formes chargées</returns>
        [OperationContract]
        BusinessResult<List<Forme>> ChargerListeGeFormeSimple(FormeQuery filtreForme);

        /// <summary>Charger une forme GE</summary>
        /// <param name="identifiant">les informations d'identification de la forme</param>
        /// <param name="estDossierTest">indique s'il s'agit du dossier de test</param>
        /// <returns>La forme chargée</returns>
        [OperationContract]
        BusinessResult<Forme> ChargerGeForme(IdentifiantForme identifiant, bool estDossierTest);

        /// <summary>Ajoute les informations principales d'une forme du générateur d'états</summary>
        /// <param name="forme">A forme du générateur d'états à ajouter</param>
        [OperationContract]
        BusinessResult AjouteGEParamForme(ParamForme forme);

        /// <summary>Copie une version de forme, en provenance d'un périmètre, sur un autre périmètre</summary>
        /// <param name="perimetreIdSource">Le périmètre source</param>
        /// <param name="typeFormeSource">Le type de la forme à copier</param>
        /// <param name="codeFormeSource">Le code de la forme à copier</param>
        /// <param name="noVersionSource">La version de la forme à copier</param>
        /// <param name="perimetreIdDestination">Le périmètre de destination</param>
        /// <param name="typeFormeDestination">Le type de la forme à créer</param>
        /// <param name="codeFormeDestination">Le code de la forme à créer</param>
        /// <param name="noVersionDestination">La version de la forme à créer</param>
        [OperationContract]
        BusinessResult CopierVersionFormeDescription(Guid perimetreIdSource, TypeForme typeFormeSource, string codeFormeSource, string noVersionSource, Guid perimetreIdDestination, TypeForme typeFormeDestination, string codeFormeDestination, string noVersionDestination);

        /// <summary>Modifie les informations principales d'une forme du générateur d'états</summary>
        /// <param name="forme">La forme du générateur d'états à modifier</param>
        /// <param name="noVersionAjoutees">Numéros des versions de la forme du générateur d'états à ajouter</param>
        /// <param name="noVersionModifiees">Numéros des versions de la forme du générateur d'états à modifier</param>
        /// <param name="noVersionSupprimees">Numéros des versions de la forme du générateur d'états à supprimer</param>
        /// <param name="idHistoAjoutees">Identifiant des versions de la forme du générateur d'états à ajouter</param>
        /// <param name="idHistoModifiees">Identifiant des versions de la forme du générateur d'états à modifier</param>
        /// <param name="idHistoSupprimees">Identifiant des versions de la forme du générateur d'états à supprimer</param>
        [OperationContract]
        BusinessResult ModifieGEParamForme(ParamForme forme, List<string> noVersionAjoutees, List<string> noVersionModifiees, List<string> noVersionSupprimees, List<Guid> idHistoAjoutees, List<Guid> idHistoModifiees, List<Guid> idHistoSupprimees);

        /// <summary>Modifier les status des versions d'une forme</summary>
        /// <param name="perimetreId">L'identifiant du périmètre de la forme</param>
        /// <param name="typeForme">Le type de la forme </param>
        /// <param name="codeForme">Le code de la forme</param>
        /// <param name="dicoVersionStatut">Dictionnaire de version, clé = numéro de version, valeur = nouveau statut souhaité</param>
        /// <param name="modifierDateForme">Indiquer si la date de la forme doit être modifié</param>
        /// <returns>La date de modification de la forme en cours mis à jour</returns>
        [OperationContract]
        BusinessResult ModifierStatutListeVersionForme(Guid perimetreId, TypeForme typeForme, string codeForme, Dictionary<string, StatutVersion> dicoVersionStatut, bool modifierDateForme);

        /// <summary>Modifie en lot les statuts des versions de formes</summary>
        /// <param name="dicoForme">Dictionnaire des criteres forme [clé = forme type code ]</param>
        /// <param name="modifierDateForme">Indiquer si la date de l'état doit être modifié</param>
        /// <returns>Le résultat du traitement</returns>
        [OperationContract]
        BusinessResult ModifierStatutListeVersionFormeEnLot(Dictionary<IdentifiantForme, Dictionary<string, StatutVersion>> dicoForme, bool modifierDateForme);

        /// <summary>Supprime a forme du générateur d'états (à la fois les informations principales et la description de la forme)</summary>
        /// <param name="perimetreId">L'identifiant du périmètre de la forme du générateur d'états à supprimer</param>
        /// <param name="typeForme">Le type de la forme du générateur d'états à supprimer</param>
        /// <param name="formeCode">Le code de la forme du générateur d'états à supprimer</param>
        [OperationContract]
        BusinessResult SupprimeGEParamForme(Guid perimetreId, TypeForme typeForme, string formeCode);

        /// <summary>Supprimer en lot les formes sélectionnés + Toutes leurs descriptions</summary>
        /// <param name="listeIdForme">Liste des identifiants uniques des formes à supprimer</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimerListeGEParamForme(List<IdentifiantForme> listeIdForme);

        /// <summary>Supprime une forme descriptions</summary>
        /// <param name="identifiantForme">L'identifiant par la forme</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimeDescriptionsDeForme(IdentifiantForme identifiantForme);
    }

    /// <summary>Les opérations de l'administration des formes d'un état dans Générateurs d'états</summary>
    [ServiceContract(Name = "IGEFormeStreamingService", Namespace = "http://Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats")]
    [StandardFaults]
    public interface IGEFormeStreamingService : IServiceBase
    {
        /// <summary>Charger la Forme/ Description délivré par la forme désiré</summary>
        /// <param name="parametres">Les paramètres de chargement</param>
        [OperationContract]
        StreamResponse ChargerFormeVersionDescriptionStream(ParametresChargementDescriptionForme parametres);

        /// <summary>Charger la liste des GeForme delivré par les critères</summary>
        /// <param name="parametres">Les paramètres de chargement</param>
        [OperationContract]
        ListeGeFormeStreaming ChargerListeGeForme(ParametresChargementListeGeForme parametres);

        /// <summary>Charger la Forme/ Description délivré par la forme désiré</summary>
        /// <param name="parametres">Les paramètres de chargement</param>
        [OperationContract]
        ResponseBase EnregistreFormeVersionDescriptionStream(ParametresEnvoieDescriptionForme parametres);
    }
}
