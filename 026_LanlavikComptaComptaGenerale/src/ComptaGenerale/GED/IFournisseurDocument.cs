namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Common.GED;

    /// <summary>
    ///   Interface de récupération des documents.
    /// </summary>
    public interface IFournisseurDocument
    {
        /// <summary>
        /// Contrôle du paramétrage de l'emplacement des documents et du type d'association
        /// </summary>
        /// <param name="cheminGed">emplacement du ged renseigné dans le parametrage</param>
        /// <param name="typeAssociation">type d'association des documents</param>
        /// <returns>indique si le paramétrage est correct</returns>
        bool ControlerParametreAttachementDocument(InfosEmplacementDocumentsGed cheminGed, TypeAssociationDocument typeAssociation);

        /// <summary>
        /// Contrôle du mode de stockage des documents
        /// </summary>
        /// <param name="listeDocument">liste de document à attacher</param>
        /// <returns>resultat du contrôle sous forme de BusinessResult</returns>
        BusinessResult ControlerModeStockageListeDocument(List<Document> listeDocument);

        /// <summary>
        /// Charger la liste des documents attaché à une ligne comptable
        /// en prenant en compte le mode de stockage
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="entiteId">id de l'entite</param>
        /// <param name="periodeId">id de la période</param>
        /// <param name="typeAssociation">type de l'association à prendre en compte</param>
        /// <returns>liste de documents</returns>
        BusinessResult<List<Document>> ChargerListeDocumentAssocie(Guid dossierId, Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociation);

        /// <summary>
        /// attacher un document à une ligne comptable
        /// en prenant en compte le mode de stockage
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="periodeId">id de la periode</param>
        /// <param name="listeDocumentAssocie">liste des documents déjà associés</param>
        /// <param name="cheminGed">chemin du ged où doit être enregistré le document</param>
        /// <param name="typeAssociation">type d'association à utiliser</param>
        /// <param name="moduleAppelant">identifiant du module de compta générale appelant les documents</param>
        /// <returns>liste de documents associés</returns>
        BusinessResult<List<Document>> AttacherListeDocument(Guid dossierId, Guid periodeId, List<Document> listeDocumentAssocie, InfosEmplacementDocumentsGed cheminGed, TypeAssociationDocument typeAssociation, GEDModuleAppelant moduleAppelant);

        /// <summary>
        /// enregistrer une liste de documents associées à une ligne comptable
        /// en prenant en compte le mode de stockage
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="entiteId">id de l'entite</param>
        /// <param name="periodeId">id de la période</param>
        /// <param name="typeAssociation">type de l'association à prendre en compte</param>
        /// <param name="listeDocument">liste de documents à enregistrer</param>
        /// <param name="estEnregLienDemande">type d'enregistrement</param>
        /// <returns>retourne le résultat de l'opération</returns>
        BusinessResult<List<Document>> EnregistrerListeAssociationDocument(Guid dossierId, Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociation, List<Document> listeDocument, bool estEnregLienDemande);

        /// <summary>
        /// actualiser le cache des documents associés à une ligne avec les documents passés en paramètres
        /// </summary>
        /// <param name="entiteId">identifiant de l'entite</param>
        /// <param name="periodeId">identifiant de la periode</param>
        /// <param name="typeAssociation">type d'association</param>
        /// <param name="listeDocument">liste des documents avec lesquelles le cache doit être actualisé</param>
        /// <param name="estEnregLienDemande">est qu'on se trouve dans le cadre de l'enregistrement d'une ligne de saisie</param>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = "On peut valider le document s'il arrive à nous, pas de risque de nullReference")]
        void ActualiserCacheDocument(Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociation, List<Document> listeDocument, bool estEnregLienDemande);

        /// <summary>
        /// actualiser la visionneuse des fichiers gérer par le Service de Hash et distant
        /// </summary>
        /// <param name="dossierId">id du dossier courant</param>
        /// <param name="entiteId">identifiant de l'entite</param>
        /// <param name="periodeId">identifiant de la periode</param>
        /// <param name="typeAssociation">type d'association</param>
        /// <param name="listeDocument">liste des documents avec lesquelles le cache doit être actualisé</param>
        /// <param name="moduleAppelant">identifiant du module appelant</param>
        /// <param name="cheminGed">chemin du ged</param>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = "On peut valider le document s'il arrive à nous, pas de risque de nullReference")]
        void ActualiserVisionneuse(Guid dossierId, Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociation, List<Document> listeDocument, GEDModuleAppelant moduleAppelant, InfosEmplacementDocumentsGed cheminGed);

        /// <summary>
        /// Supprimer un document
        /// </summary>
        /// <param name="listeDocument">liste des documents à supprimer</param>
        /// <param name="cheminGed">emplacement des documents</param>
        /// <returns>resultat de l'opération</returns>
        BusinessResult SupprimerDocument(List<Document> listeDocument, InfosEmplacementDocumentsGed cheminGed);

        /// <summary>
        /// Récupérer la liste des documents à prendre en charge pour l'enregistrement du mouvement
        /// </summary>
        /// <param name="listeDocumentAAjouter"> liste des documents à ajouter au mouvement </param>
        /// <param name="listeDocumentDejaAssocie"> liste des documents déjà associés au mouvement </param>
        /// <returns> liste des documents à prendre en charge</returns>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = "On peut valider le document s'il arrive à nous, pas de risque de nullReference")]
        List<Document> ObtenirListeDocumentAPrendreEnChargePourTraitementMiseAJour(List<Document> listeDocumentAAjouter, List<Document> listeDocumentDejaAssocie);

        /// <summary>
        /// Contrôler l'existance du document en base de donnée
        /// </summary>
        /// <param name="document">le document</param>
        /// <returns>un businessResult</returns>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = "On peut valider le document s'il arrive à nous, pas de risque de nullReference")]
        BusinessResult<bool> ExisteDocumentEnBdd(Document document);
    }

    /// <summary>
    ///     Interface d'actions sur documents liés par URL.
    /// </summary>
    public interface IFournisseurDocumentUrl
    {
        /// <summary>
        ///     Attache une liste de document.
        ///     Effectue l'opération de gestion des doublons ainsi que l'opération de recherche de checksum.
        /// </summary>
        /// <param name="dossierId">L'id du dossier en cours d'utilisation par l'utilisateur.</param>
        /// <param name="listeDocumentUrl">La liste des document passé en paramètre.</param>
        /// <returns>La liste des documents attachés avec leur informations de checksum.</returns>
        BusinessResult<IEnumerable<Document>> AttacherListeDocument(Guid dossierId, IEnumerable<Document> listeDocumentUrl);
    }
}
