/*
 * Implements the document-provider interface for document management by delegating to a data
 * provider, a document service and GED helper methods. One ObjectContext is created lazily in a
 * static field and shared by all instances; the DocumentDataProvider is taken from it. Attaching
 * documents goes through an attachment dialog: existing files are preselected by full path, and
 * the last folder used is remembered in settings. Each distinct file the dialog saves becomes a
 * new Document with a fresh id. Control methods check that a storage location is configured and
 * that no listed document is stored online.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.DocumentManagement;
using Lanlavik.Windows.DocumentManagement.Attachment;
using TypeAssociationDocument = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument;
using GEDModuleAppelant = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.GEDModuleAppelant;

namespace Lanlavik.Compta.ComptaGenerale.Common.GED
{
    public class FournisseurDocumentGED : IFournisseurDocument
    {
        #region Fields

        /// <summary>
        /// Being static, this context is shared by every instance for the life of the process once
        /// it has been created.
        /// </summary>
        private static ObjectContext _contexte;

        #endregion Fields

        #region Properties

        private static ObjectContext ContexteInstance
        {
            get
            {
                if (_contexte == null)
                {
                    _contexte = new ObjectContext();
                }

                return _contexte;
            }
        }

        /// <summary>
        /// The provider is resolved through the shared context on every access rather than being
        /// held in a field.
        /// </summary>
        private static DocumentDataProvider DocumentDataProvider { get { return ContexteInstance.InstanceFor<DocumentDataProvider>(DocumentDataProvider.Description); } }

        #endregion Properties

        #region Methods

        public void ActualiserCacheDocument(Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociation, List<Document> listeDocument, bool estEnregLienDemande)
        {
            // The cache entry is always cleared. When estEnregLienDemande is true, it is not
            // refilled with listeDocument.
            DocumentDataProvider.ViderCache(entiteId, periodeId, typeAssociation);
            if (!estEnregLienDemande)
            {
                DocumentDataProvider.MettreAJourCache(entiteId, periodeId, typeAssociation, listeDocument);
            }
        }

        public void ActualiserVisionneuse(Guid dossierId, Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociation,
            List<Document> listeDocument, GEDModuleAppelant moduleAppelant, InfosEmplacementDocumentsGed cheminGed)
        {
            GEDHelper.ActualiserVisionneuse(dossierId, entiteId, periodeId, typeAssociation, listeDocument, moduleAppelant, cheminGed);
        }

        public BusinessResult<List<Document>> AttacherListeDocument(Guid dossierId, Guid periodeId, List<Document> listeDocumentAssocie, InfosEmplacementDocumentsGed cheminGed,
            TypeAssociationDocument typeAssociation, GEDModuleAppelant moduleAppelant)
        {
            BusinessResult<List<Document>> resultat = new BusinessResult<List<Document>>();
            var listeFichiers = new List<string>();
            // A null or empty list leaves listeFichiers empty, so the dialog opens with no
            // preselected files.
            if (listeDocumentAssocie.IsNotNullOrEmpty())
            {

                foreach (var document in listeDocumentAssocie)
                {
                    // Each full path is the location for the association type plus the file name:
                    // for example, "D:\GED\Ecritures" and "facture.pdf" give
                    // "D:\GED\Ecritures\facture.pdf".
                    listeFichiers.Add(Path.Combine(GEDHelper.DonnerEmplacement(cheminGed, typeAssociation), document.NomFichier));
                }
            }

            // The dialog starts in the shared public documents folder unless a previously used
            // folder is stored in the settings.
            var dernierDossier = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            if (!string.IsNullOrEmpty(ParametresGED.Default.DernierCheminUtilise))
            {
                dernierDossier = ParametresGED.Default.DernierCheminUtilise;
            }
            var contexte = DocumentManager.ShowAttachmentDialog(new AttachmentContext(listeFichiers, GEDHelper.DonnerEmplacement(cheminGed, typeAssociation), dernierDossier,
                VisualisationDocumentRules.DonnerTitreFenetre(moduleAppelant)));
            // Merge carries the dialog result's outcome into resultat, so the success check below
            // reflects the dialog.
            resultat.Merge(contexte);

            // If the dialog returns no value, resultat is returned without a document list being
            // assigned.
            if (resultat.IsSuccess && (contexte.Value != null))
            {
                // The full path of the working directory is stored.
                ParametresGED.Default.DernierCheminUtilise = contexte.Value.WorkingDirectory;
                // Save persists the folder so the next attachment dialog opens there.
                ParametresGED.Default.Save();

                resultat.Value = new List<Document>();
                // Distinct removes repeated paths using ordinal string equality. Only the file
                // name is kept, and each document gets a new Guid and the current local time.
                foreach (var fichier in contexte.Value.SavedItems.Distinct())
                {
                    resultat.Value.Add(new Document()
                                           {
                                               NomFichier = Path.GetFileName(fichier),
                                               DtModif = DateTime.Now,
                                               Id = Guid.NewGuid(),
                                               DossierId = dossierId,
                                               PeriodeId = periodeId,
                                               TypeEmplacement = GEDHelper.DonnerTypeEmplacement(typeAssociation)
                                           });
                }
            }
            return resultat;
        }

        public List<Document> ObtenirListeDocumentAPrendreEnChargePourTraitementMiseAJour(List<Document> listeDocumentAAjouter, List<Document> listeDocumentDejaAssocie)
        {
            // The list to add is returned unchanged; the already-associated list is not consulted.
            return listeDocumentAAjouter;
        }

        public BusinessResult<List<Document>> ChargerListeDocumentAssocie(Guid dossierId, Guid entiteId, Guid periodeId,
            TypeAssociationDocument typeAssociation)
        {
            return DocumentDataProvider.ChargerListeDocument(dossierId, entiteId, periodeId, typeAssociation);
        }

        public bool ControlerParametreAttachementDocument(InfosEmplacementDocumentsGed cheminGed, TypeAssociationDocument typeAssociation)
        {
            bool paramOk = true;
            // A null cheminGed short-circuits before DonnerEmplacement is called, and an empty
            // location for this association type also fails the check.
            if (cheminGed == null || string.IsNullOrEmpty(GEDHelper.DonnerEmplacement(cheminGed, typeAssociation)))
            {
                // The warning is shown through a resource key, and the method returns false so the
                // caller can stop.
                DialogBox.Warning("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.MessageCheminsNonParametresAssociation");
                paramOk = false;
            }
            return paramOk;
        }

        public BusinessResult ControlerModeStockageListeDocument(List<Document> listeDocument)
        {
            BusinessResult retour = new BusinessResult();
            // A single document stored online is enough to refuse attaching local files to the
            // list.
            if (DocumentRules.ExisteDocumentStockeEnLigne(listeDocument))
            {
                retour.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                    "ComptaGenerale.ComptaGenerale.GED.Document.ErreurAttachementDocumentEnLocalAvecDocumentsEnLigneExistantsEcriture");
            }
            return retour;
        }

        public BusinessResult<List<Document>> EnregistrerListeAssociationDocument(Guid dossierId, Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociation,
            List<Document> listeDocument, bool estEnregLienDemande)
        {
            // Saving is delegated to the document service with the caller's estEnregLienDemande
            // flag and a fixed false as the last argument.
            return ServiceProviderHelper<IDocumentService>.Instance.EnregistrerAssociationDocument(dossierId, entiteId, periodeId, typeAssociation, listeDocument, estEnregLienDemande, false);
        }

        public BusinessResult SupprimerDocument(List<Document> listeDocument, InfosEmplacementDocumentsGed cheminGed)
        {
            // This deletes the physical files located through cheminGed, not the database
            // associations.
            return GEDHelper.SupprimerDocumentPhysique(listeDocument, cheminGed);
        }

        public BusinessResult<bool> ExisteDocumentEnBdd(Document document)
        {
            // Existence is checked by the document's dossier id and its own id.
            return ServiceProviderHelper<IDocumentService>.Instance.ExisteDocumentEnBdd(document.DossierId, document.Id);
        }

        #endregion Methods
    }
}
