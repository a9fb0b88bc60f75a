using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Common.GED
{
    [ServiceContract]
    [StandardFaults]
    public interface IDocumentService : IServiceBase
    {
        /// <summary>
        /// Associe une liste de fichier à un ou plusieurs journaux pr une liste d'écriture lettrées
        /// </summary>
        /// <param name="dossierId">
        /// Déclarant l'information sur le dossier courant de l'utilisateur connecté
        /// </param>
        /// <param name="exerciceId">
        /// Déclarant l'information sur l'exercice courant de l'utilisateur connecté
        /// </param>
        /// <param name="listeFichier">
        /// Déclarant la liste de fichier sélectionnés pour association
        /// </param>
        /// <param name="listeJournal">
        /// Déclarant la liste de journal pour lequel on doit associé ces documents, s'il on document déjà associé
        /// on ne l'ajoute pas
        /// </param>
        /// <param name="documentEstAffecte">
        /// Retour de la méthode indiquant si un ou plusieurs documents était déjà affecté aux journaux
        /// </param>
        /// <returns>
        /// Retourne les documents correspondant uniquement au journal lettré pour répercuter en bannette
        /// </returns>
        [OperationContract]
        BusinessResult<List<String>> AssocierListeDocumentPrListeEcriture(Guid dossierId, Guid exerciceId, List<String> listeFichier,
                                                                  IEnumerable<ComptaGenerale.ParametresGeneraux.Journaux.Journal> listeJournal,
                                                                  out bool documentEstAffecte);

        /// <summary>
        /// Associer un document aux écritures lettrées sur un document sans journal
        /// </summary>
        /// <param name="dossierId">Déclarant l'identifiant du dossier courant</param>
        /// <param name="exerciceId">Déclarant l'identifiant de l'exercice courant</param>
        /// <param name="listeFichier">Déclarant la liste des fichiers à associer aux journaux des écritures lettrées de l'entité</param>
        /// <param name="documentEstAffecte">
        /// Retour de la méthode indiquant si un ou plusieurs documents était déjà affecté aux journaux
        /// </param>
        /// <returns>
        /// Retourne les documents correspondant uniquement au journal lettré pour répercuter en bannette
        /// </returns>
        [OperationContract]
        BusinessResult<List<String>> AssocierListeDocumentSansJournalPrListeEcriture(Guid dossierId, Guid exerciceId, List<String> listeFichier,
                                                                  out bool documentEstAffecte);

        /// <summary>
        /// Charger la liste des documents associés à une entité
        /// </summary>
        /// <param name="dossierId">Déclarant l'identifiant du dossier courant</param>
        /// <param name="identifiantEntite">Déclarant l'identifiant de l'entité pour laquelle on souhaite récupérer la liste des documents</param>
        /// <param name="periodeId">Optionnel : id de période pour filtrer le résultat</param>
        /// <param name="origineDocument">Déclarant le type d'entité</param>
        /// <returns>Note : retourne la liste des références des documents [Nom d'origine + ExtensionFichier]</returns>
        [OperationContract]
        BusinessResult<List<String>> ChargerListeFichierAssocie(Guid dossierId, Guid identifiantEntite, Guid? periodeId, TypeAssociationDocument origineDocument);

        /// <summary>
        /// Vérifier l'existence des documents associés à une entité
        /// </summary>
        /// <param name="dossierId">Déclarant l'identifiant du dossier courant</param>
        /// <param name="identifiantEntite">Déclarant l'identifiant de l'entité pour laquelle on souhaite récupérer la liste des documents</param>
        /// <param name="periodeId">Optionnel : id de période pour filtrer le résultat</param>
        /// <param name="typeAssociationDocument">Déclarant le type d'entité</param>
        /// <returns>Indique si des documents sont associés</returns>
        /// <remarks>Permet d'accélerer les traitements liés à l'existance des documents associés.</remarks>
        [OperationContract]
        BusinessResult<bool> ExisteDocumentAssocie(Guid dossierId, Guid identifiantEntite, Guid? periodeId, TypeAssociationDocument typeAssociationDocument);

        /// <summary>
        /// Charger la liste des documents associés à une entité
        /// </summary>
        /// <param name="dossierId">Déclarant l'identifiant du dossier courant</param>
        /// <param name="identifiantEntite">Déclarant l'identifiant de l'entité pour laquelle on souhaite récupérer la liste des documents</param>
        /// <param name="periodeId">Optionnel : id de période pour filtrer le résultat</param>
        /// <param name="typeAssociationDocument">Déclarant le type d'entité</param>
        /// <returns>Liste des documents rechargés</returns>
        [OperationContract]
        BusinessResult<List<Document>> ChargerListeDocumentAssocie(Guid dossierId, Guid identifiantEntite, Guid? periodeId, TypeAssociationDocument typeAssociationDocument);

        /// <summary>
        /// Méthode d'enregistrement des documents associés à une entité
        /// Délie :            
        /// - Liste des documents associés à une entité et le journal (L_UID_GED_JOU)
        /// - Liste des fichiers associés en bannette ET à une entité remplir la colonne IdGedBannette de la table pour annuler l'entité associée.
        ///   (Cas REGKUL_REGLEMENT_DEPUIS_BANNETTE)
        /// </summary>
        /// <param name="dossierId">Déclarant l'identifiant du dossier courant</param>
        /// <param name="entiteId">Déclarant l'identifiant de l'entité</param>
        /// <param name="periodeId">
        /// Déclarant l'identifiant de la période courante
        /// (Cas ou cet appel est fait depuis la bannette) cet indentifiant ne peut pas être null 
        /// </param>
        /// <param name="typeAssociation">Déclarant l'identifiant du type de l'entité</param>
        /// <param name="listeDocument">Déclarant la liste des documents à lier à une écriture</param>
        /// <param name="estEnregLienDemande">Déclarant un indicateur pour savoir si l'enregistrement est demandé via la bannete
        /// si oui, m'enregistrement du lien est effectué</param>
        /// <param name="estAjoutSansSuppression">Déclarant un indicateur pour savoir si l'on veut mettre à jour tes documents de l'entité
        /// ou simplement en ajouter (Cas du multi flux)</param>
        /// <returns>Retourne la liste des documents à retirer de la bannette</returns>
        [OperationContract]
        BusinessResult<List<Document>> EnregistrerAssociationDocument(Guid dossierId, Guid entiteId, Guid? periodeId, TypeAssociationDocument typeAssociation,
                                                                        List<Document> listeDocument, bool estEnregLienDemande, bool estAjoutSansSuppression);

        /// <summary>
        /// Enregistrer un ou plusieurs document(s) de la bannette sur une entité
        /// </summary>
        /// <param name="dossierId">Déclarant l'identifiant du dossier courant</param>
        /// <param name="entiteId">Déclarant l'identifiant de l'entité</param>
        /// <param name="periodeId">Déclarant l'identifiant de la période courante</param>
        /// <param name="listeDocumentBannetteId">Déclarant la liste des documents à attacher</param>
        /// <param name="typeAssociation">Déclarant l'identifiant du type de l'entité</param>
        /// <returns>Retourne la liste des documents associés à l'entité</returns>
        [OperationContract]
        BusinessResult<List<Document>> EnregistrerAssociationDocumentBannette(Guid dossierId, Guid entiteId, Guid periodeId, List<Guid> listeDocumentBannetteId, TypeAssociationDocument typeAssociation);

        /// <summary>
        /// Lister les documents ajoutés depuis comptagénérale pour l'exercice passé en paramètre
        /// </summary>
        /// <param name="dossierId">Déclarant l'identifiant du dossier courant</param>
        /// <param name="exerciceId">Déclarant l'identifiant de l'exercice</param>
        /// <returns>Liste des documents FS enrichis</returns>
        [OperationContract]
        BusinessResult<List<String>> ListerDocumentsComptaGeneralePourExercice(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Détacher un document d'une entité
        /// </summary>
        /// <param name="domaineId">Déclarant le domaine courant</param>
        /// <param name="dossierId">Déclarant l'identifiant du dossier courant</param>
        /// <param name="documentId">Déclarant l'identifiant du document à détacher</param>
        /// <param name="typeAssociationDocument">Déclarant le type d'association du document</param>
        /// <param name="entiteId">Déclarant l'ide de l'entité associée au document</param>
        [OperationContract]
        BusinessResult DetacherDocument(int domaineId, Guid dossierId, Guid documentId, TypeAssociationDocument typeAssociationDocument, Guid entiteId);

        /// <summary>
       /// Méthode de chargement de l'url d'accès d'un document par sa référence
       /// </summary>
       /// <param name="referenceId">id de référence du document (idgeddoc)</param>
       /// <returns>résultat contenant l'url</returns>
        [OperationContract]
        BusinessResult<string> ChargerUrlDocument(string referenceId);

        /// <summary>
        /// Méthode de chargement d'un document par son  nom de fichier
        /// </summary>
        /// <param name="dossierId">Déclarant l'identifiant du dossier dont on souhaite récupérer le paramètre</param>
        /// <param name="periodeId">Déclarant l'identifiant de la période dont on souhaite récupérer le paramètre</param>
        /// <param name="nomFichier">Déclarant le nom du fichier à charger avec l'extension</param>
        /// <returns>Retourne le document sous forme d'objet</returns>
        [OperationContract]
        BusinessResult<Document> ObtenirDocumentEnLigneParNomFichier(Guid dossierId, Guid periodeId, string nomFichier);

        /// <summary>
        /// Méthode pour attacher un ou plusieurs document depuis la bannette
        /// </summary>
        /// <param name="dossierId">Déclarant l'identifiant du dossier courant</param>
        /// <param name="listeDocumentBannetteId">Déclarant la liste des ids des documents de la bannette</param>
        /// <param name="typeAssociationDocument">Déclarant le type d'association du document</param>
        /// <param name="entiteId">Déclarant l'ide de l'entité associée au document</param>
        /// <param name="periodeId">Déclarant l'identifiant de la période</param>
        /// <param name="doitEnregistrerLienEntite">Déclarer qu'il faut que le lien du document avec l'entité soit enregistré</param>
        [OperationContract]
        BusinessResult<List<Guid>> AttacherListeDocumentDepuisBannette(Guid dossierId, List<Guid> listeDocumentBannetteId,
                                                                                    TypeAssociationDocument typeAssociationDocument, Guid entiteId,
                                                                                    Guid periodeId, bool doitEnregistrerLienEntite);

        /// <summary>
        /// Charger la liste des documents
        /// </summary>
        /// <param name="dossierId">Déclarant l'information sur le dossier courant de l'utilisateur connecté</param>
        /// <param name="periodeId">Déclarant l'information sur la période courant de l'utilisateur connecté</param>
        /// <param name="listeDocumentId">Déclarant la liste des ids des documents à charger</param>
        [OperationContract]
        BusinessResult<List<Document>> ChargerListeDocument(Guid dossierId, Guid periodeId, List<Guid> listeDocumentId);

        /// <summary>
        /// Méthode de suppression de la liste des documents passés en paramètre s'il ne sont attachés à aucune entité
        /// </summary>
        /// <param name="domaineId">Déclarant le domaine courant de l'utilisateur</param>
        /// <param name="dossierId">Déclarant l'information sur le dossier courant de l'utilisateur connecté</param>
        /// <param name="listeDocumentId">Déclarant la liste des ids des documents à supprimer s'il ne sont associés à aucune entité</param>
        [OperationContract]
        BusinessResult SupprimerListeDocumentSiAucuneAssociationEntite(Int32 domaineId, Guid dossierId, List<Guid> listeDocumentId);

        /// <summary>
        /// Méthode de chargement de l'existence d'un document dans la base de données
        /// document n'étant pas sur la bannette associée à aucune entité dans le dossier comptaGestion
        /// </summary>
        /// <param name="dossierId">Déclarant le dossier courant dans lequel tester</param>
        /// <param name="documentId">id de référence du document (idgeddoc)</param>
        /// <returns>résultat contenant un booléen avec l'existence rattachée à comptaGestion</returns>
        [OperationContract]
        BusinessResult<bool> ExisteDocumentEnBdd(Guid dossierId, Guid documentId);

        /// <summary>
        /// Méthode de chargement de l'existence d'un document dans la base de données
        /// document n'étant pas sur la bannette associée à aucune entité dans le dossier comptaGestion
        /// </summary>
        /// <param name="dossierId">Déclarant le dossier courant dans lequel tester</param>
        /// <param name="referenceId">id de référence du document (idgeddoc)</param>
        /// <returns>résultat contenant un booléen avec l'existence rattachée à comptaGestion</returns>
        [OperationContract]
        BusinessResult<bool> ExisteDocument(Guid dossierId, string referenceId);

        /// <summary>
        /// Obtenir la liste complète des documents associées à l'entité passée en paramètre en fonction d'un type d'association
        /// </summary>
        /// <param name="dossierId">Déclarant l'identifiant du dossier pour rechercher les documents associées à une entité</param>
        /// <param name="entiteId">Déclarant l'identifiant de l'entité pour laquelle on souhaite rechercher ses documents associés</param>
        /// <param name="periodeId">Déclarant l'identifiant de la période en cours</param>
        /// <param name="listeDocumentBannetteId">Déclarant la liste des documents de la bannette déjà attachés à l'entité</param>
        /// <param name="typeAssociationDocument">Déclarant le type d'association recherchée</param>
        /// <returns>Liste des documents trouvés</returns>
        /// <remarks>Méthode sans Businessresult</remarks>
        [OperationContract]
        List<Document> ObtenirListeCompleteDocumentsAssocies(Guid dossierId, Guid entiteId, Guid periodeId, List<Guid> listeDocumentBannetteId, TypeAssociationDocument typeAssociationDocument);

        /// <summary>
        /// Mettre à jour le lien des documents associés à l'entité passée en paramètre en fonction d'un type d'association
        /// </summary>
        /// <param name="dossierId">Déclarant l'identifiant du dossier pour rechercher les documents associées à une entité</param>
        /// <param name="entiteId">Déclarant l'identifiant de l'entité pour laquelle on souhaite rechercher ses documents associés</param>
        /// <param name="periodeId">Déclarant l'identifiant de la période en cours</param>
        /// <param name="typeAssociation">Déclarant le type d'association du document</param>
        /// <param name="listeDocument">Déclarant la liste de document à lier</param>
        /// <param name="ajoutBannette">Déclarant qu'il faut seulement ajouter les documents de la bannette à l'entité sans effacer les précédents</param>
        /// <returns>Liste des documents trouvés</returns>
        [OperationContract]
        BusinessResult<List<Document>> MettreAJourAssociationDocumentEntite(Guid dossierId, Guid entiteId, Guid? periodeId, TypeAssociationDocument typeAssociation,
                                                                        List<Document> listeDocument, bool ajoutBannette);
    }
}
