using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.IO;
using Lanlavik.Progiciel.Data.Documents.Entities;
using Lanlavik.Progiciel.Data.Documents.PlatformConnector;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using ClientContext = Lanlavik.Progiciel.ServiceModel.ClientContext;
using DialogResult = Lanlavik.Windows.DialogResult;
using Document = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document;

namespace Lanlavik.Compta.ComptaGenerale.Common.GED
{
    /// <summary>
    /// Fournisseur de document pour la GED en ligne
    /// </summary>
    public class FournisseurDocumentEnLigne : IFournisseurDocument
    {
        /// <summary>
        /// Created on first use and then shared by every instance through the static field. The
        /// null check has no locking, so two threads arriving at the same time could each build
        /// their own context.
        /// </summary>
        private static Lanlavik.ComponentModel.ObjectContext _contexte;
        private static Lanlavik.ComponentModel.ObjectContext ContexteInstance
        {
            get
            {
                if (_contexte == null)
                    _contexte = new Lanlavik.ComponentModel.ObjectContext(null);

                return _contexte;
            }
        }

        private static DocumentDataProvider DocumentDataProvider => ContexteInstance.InstanceFor(DocumentDataProvider.Description);

        private static ExerciceDataProvider ExerciceDataProvider => ContexteInstance.InstanceFor(ExerciceDataProvider.Description);

        private static PeriodeDataProvider PeriodeDataProvider => ContexteInstance.InstanceFor(PeriodeDataProvider.Description);

        /// <summary>
        /// Actualiser le cache associé à la liste des documents.
        /// </summary>
        /// <param name="entiteId">L'identifiant de l'entité.</param>
        /// <param name="periodeId">L'identifiant de la période.</param>
        /// <param name="typeAssociation">Le type d'association.</param>
        /// <param name="listeDocument">La liste des documents.</param>
        /// <param name="estEnregLienDemande">Lien à l'écriture demandé par l'utilisateur.</param>
        public void ActualiserCacheDocument(Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociation,
                                            List<Document> listeDocument, bool estEnregLienDemande)
        {
            DocumentDataProvider.ViderCache(entiteId, periodeId, typeAssociation);

            // The cache for this entity, period and association type is always emptied first. It
            // is only refilled with the given list when the user has not asked for a link, so in
            // that case the next read has to reload it.
            if (!estEnregLienDemande)
            {
                DocumentDataProvider.MettreAJourCache(entiteId, periodeId, typeAssociation, listeDocument);
            }
        }

        /// <summary>
        /// Actualiser la visionneuse
        /// </summary>
        /// <param name="entiteId">L'identifiant de l'entité.</param>
        /// <param name="periodeId">L'identifiant de la période.</param>
        /// <param name="typeAssociation">Le type d'association.</param>
        /// <param name="listeDocument">La liste des documents.</param>
        /// <param name="moduleAppelant">Module appelant de la ged,</param>
        /// <param name="cheminGed">Informations d'emplacement du ged.</param>
        public void ActualiserVisionneuse(Guid dossierId, Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociation,
                                          List<Document> listeDocument, GEDModuleAppelant moduleAppelant, InfosEmplacementDocumentsGed cheminGed)
        {
            GEDHelper.ActualiserVisionneuse(dossierId, entiteId, periodeId, typeAssociation, listeDocument, moduleAppelant, null);
        }

        /// <summary>
        /// Attacher une liste de documents au dossier
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="periodeId">L'identifiant de la période.</param>
        /// <param name="listeDocumentAssocie">Liste des documents déjà saisi dans la GED</param>
        /// <param name="cheminGed">Informations d'emplacement de la ged.</param>
        /// <param name="typeAssociation">Le type d'association de la GED.</param>
        /// <param name="moduleAppelant">Module appelant de la ged,</param>
        /// <returns>La liste des documents.</returns>
        public BusinessResult<List<Document>> AttacherListeDocument(Guid dossierId, Guid periodeId, List<Document> listeDocumentAssocie, InfosEmplacementDocumentsGed cheminGed,
                                                                     TypeAssociationDocument typeAssociation, GEDModuleAppelant moduleAppelant)
        {
            var result = new BusinessResult<List<Document>> { Value = new List<Document>() };

            // The trust key is loaded before the file picker opens. If it is missing or empty, the
            // user never gets to choose files.
            var resultCle = ChargerCleConfiance(dossierId);
            result.Merge(resultCle);

            if (result.IsSuccess)
            {
                using (OpenFileDialog fichierSelect = new OpenFileDialog())
                {
                    fichierSelect.CheckFileExists = true;
                    fichierSelect.Multiselect = true;
                    if (fichierSelect.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        var listeDocument = fichierSelect.FileNames.ToList();
                        // This call removes from listeDocument every path whose file name is
                        // already in the tray, whatever the user picks. The loop below therefore
                        // only sees names that were not in the tray.
                        var resultGererDoublonsDocument = GererDoublonsDocumentBannette(dossierId, periodeId, resultCle.Value, listeDocument);
                        result.Merge(resultGererDoublonsDocument);

                        if (result.IsSuccess && resultGererDoublonsDocument.Value.IsNotNullOrEmpty())
                        {
                            result.Value.AddRange(resultGererDoublonsDocument.Value);
                        }

                        // Boucle sur chaque fichier qui reste après avoir géré les documents dont le nom existe déjà en bannette
                        foreach (var document in listeDocument)
                        {
                            // Once any file has failed, result.IsSuccess stays false. The files
                            // after it are still uploaded, but they are no longer added to the
                            // returned list.
                            var resultTraitementFichier = EnregistrerDocumentDansPfdEtBannette(dossierId, periodeId, resultCle.Value, Path.GetFileName(document), document);
                            result.Merge(resultTraitementFichier);
                            if (result.IsSuccess && resultTraitementFichier.Value != null)
                            {
                                result.Value.Add(resultTraitementFichier.Value);
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Remplacement/conservation des documents existant en bannette
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="cleConfiance">Clé de confiance du dossier</param>
        /// <param name="listeDocument">Liste des chemins complets des documents à enregistrer</param>
        /// <returns>BusinessResult contenant la liste des documents enregistrés</returns>
        private BusinessResult<List<Document>> GererDoublonsDocumentBannette(Guid dossierId, Guid periodeId, string cleConfiance, List<string> listeDocument)
        {
            BusinessResult<List<Document>> result = new BusinessResult<List<Document>>();
            var resultListeDocumentBannette = ObtenirDocumentsBannetteDoublons(dossierId, listeDocument);
            result.Merge(resultListeDocumentBannette);
            if (result.IsSuccess && resultListeDocumentBannette.Value.IsNotNullOrEmpty())
            {
                var resultGestionDoublon = GererDoublonsDocumentBannette(dossierId, periodeId, cleConfiance, listeDocument, resultListeDocumentBannette.Value);
                result.Merge(resultGestionDoublon);
                if (result.IsSuccess && resultGestionDoublon.Value.IsNotNullOrEmpty())
                {
                    result.MergeAll(resultGestionDoublon);
                }
            }

            return result;
        }

        /// <summary>
        /// Matching uses the file name only, never the folder. Two picked files with the same name
        /// in different folders look up the same tray entry.
        /// </summary>
        private BusinessResult<List<DocumentBannette>> ObtenirDocumentsBannetteDoublons(Guid dossierId, List<string> cheminsFichiers)
        {
            // On va vérifier d'abord si il existe déjà pour ce dossier des documents qui vont arriver
            // en doublon (en comparant uniquement les noms de fichiers).
            // On retourne les noms de fichier qui sont déjà dans la bannette
            var documents = new List<string>();

            cheminsFichiers.ForEach(fichier => documents.Add(Path.GetFileName(fichier)));

            return ServiceProviderHelper<IDocumentBannetteService>.Instance.ObtenirDocumentBannetteParNom(dossierId, documents);
        }

        /// <summary>
        /// Remplacement/conservation des documents qui ont un nom en doublon dans la liste des documents à enregistrer.
        /// Enregistrement de ces documents s'ils ne sont pas conservés/supprimés selon le choix de l'utilisateur.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="cleConfiance">Clé de confiance du dossier</param>
        /// <param name="cheminsFichiers">Liste des chemins complets des documents à enregistrer</param>
        /// <param name="listeDocumentBannette">Liste des documents en bannette</param>
        /// <returns>BusinessResult contenant la liste des documents enregistrés</returns>
        private BusinessResult<List<Document>> GererDoublonsDocumentBannette(Guid dossierId, Guid periodeId, string cleConfiance, List<string> cheminsFichiers, List<DocumentBannette> listeDocumentBannette)
        {
            BusinessResult<List<Document>> result = new BusinessResult<List<Document>> { Value = new List<Document>() };
            // On récupère les noms des fichiers sur les documents qui sont en doublon en bannette
            foreach (var nomDocumentBannette in listeDocumentBannette.Select(doc => doc.NomFichier))
            {
                // The timestamped name is worked out before the dialog opens because the message
                // shows it. It is only used if the user chooses the option that maps to Reload.
                var nouveauNomFichier = DocumentRules.HorodaterNomFichier(nomDocumentBannette);
                var resultUserChoice = AfficherDialogueOptionsDoublonsDocumentBannette(nomDocumentBannette, nouveauNomFichier);
                switch (resultUserChoice)
                {
                    // With these choices, and with Cancel, nothing is uploaded for this name. The
                    // existing tray document is left as it is.
                    case DialogResult.MoreInformation:
                    case DialogResult.Revert:
                        break;

                    case DialogResult.Reload:
                        // Enregistrement du fichier source
                        var cheminFichierSource = cheminsFichiers.First(fichier => string.Equals(Path.GetFileName(fichier), nomDocumentBannette));

                        var resultAttachDocument = EnregistrerDocumentDansPfdEtBannette(dossierId, periodeId, cleConfiance, nouveauNomFichier, cheminFichierSource);
                        result.Merge(resultAttachDocument);
                        if (result.IsSuccess && resultAttachDocument.Value != null)
                        {
                            result.Value.Add(resultAttachDocument.Value);
                        }

                        break;
                    case DialogResult.Cancel:
                        break;
                }

                // On retire le doublon possible de la liste des documents à traiter
                // car il a déjà été traité en amont et enregistré en bdd
                cheminsFichiers.RemoveWhere(fichier => string.Equals(Path.GetFileName(fichier), nomDocumentBannette));
            }

            return result;
        }

        private BusinessResult<Document> EnregistrerDocumentDansPfdEtBannette(Guid dossierId, Guid periodeId, string cleConfiance, string nomFichier, string cheminFichier)
        {
            // The file is first sent online, and only a document that comes back is recorded in
            // the tray. If the tray step fails, Value is still set but the merged error marks the
            // result as failed.
            BusinessResult<Document> result = new BusinessResult<Document>();
            // Si il n'existe pas déjà en Ligne alors on attache le document.
            var resultattacherDocumentEnLigne = AttacherDocumentEnLigne(dossierId, periodeId, cleConfiance, cheminFichier, nomFichier);
            result.Merge(resultattacherDocumentEnLigne);
            if (result.IsSuccess && resultattacherDocumentEnLigne.Value != null)
            {
                result.Value = resultattacherDocumentEnLigne.Value;

                // Enregistrement des documents en bannette
                result.Merge(EnregistrerDocumentDansBannette(resultattacherDocumentEnLigne.Value));
            }

            return result;
        }

        /// <summary>
        /// Enregistre un document en bannette
        /// </summary>
        /// <param name="document">Document à enregistrer</param>
        /// <returns>BusinessResult contenant un booléen représentant l'enregistrement du document</returns>
        private BusinessResult EnregistrerDocumentDansBannette(Document document)
        {
            string codeIdentifiantUtilisateur = string.Empty;
            // When the current user's code cannot be read, the tray entry is recorded with an
            // empty code instead of failing.
            BusinessResult<string> resultIdentifiantUtilisateur = ServiceProviderHelper<IUtilisateurService>.Instance.DonnerCodeUtilisateurCourant(ClientContext.Current.UserId);
            if (resultIdentifiantUtilisateur.IsSuccess && !string.IsNullOrEmpty(resultIdentifiantUtilisateur.Value))
            {
                codeIdentifiantUtilisateur = resultIdentifiantUtilisateur.Value;
            }

            // The tray service adds the entry only if it does not already exist, so running this
            // twice for the same document does not create a duplicate.
            return ServiceProviderHelper<IDocumentBannetteService>.Instance.AjouterDocumentBannetteSiExistePas(DocumentBannetteRules.ObtenirDocumentBannetteDepuisDocument(document, DateTime.Now, codeIdentifiantUtilisateur));
        }

        /// <summary>
        /// Obtenir des documents à prendre en charge lors du traitement de mise à jour des documents
        /// </summary>
        /// <returns>Liste de documents contenant des documents à prendre en charge</returns>
        public List<Document> ObtenirListeDocumentAPrendreEnChargePourTraitementMiseAJour(List<Document> listeDocumentAAjouter, List<Document> listeDocumentDejaAssocie)
        {
            // The method returns null, not an empty list, when there is nothing to add. Callers
            // must allow for that.
            List<Document> listeDocumentAMiseAJour = null;
            if (listeDocumentAAjouter.IsNotNullOrEmpty())
            {
                listeDocumentAMiseAJour = new List<Document>();
                listeDocumentAMiseAJour.AddRange(listeDocumentAAjouter);

                // On gère le cas où les documents sont déjà associés. Dans ce cas on met à jour l'identifiant du document
                // débordant seulement du nom du même document déjà lié. En effet, l'identifiant des documents déjà lié est utilisé
                // pour les appels que le fournisseur de document va devoir faire par la suite, identifiant qu'à déterminé le serveur
                // lorsque le document a été retourné à l'appelant.
                GererDocumentEnDoublon(listeDocumentDejaAssocie, listeDocumentAMiseAJour);
            }

            return listeDocumentAMiseAJour;
        }

        /// <summary>
        /// Attacher un document en ligne
        /// </summary>
        /// <param name="dossierId">Identifiant de dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="cleConfiance">Clé de confiance du proxy de documents</param>
        /// <param name="cheminFichier">Chemin du fichier</param>
        /// <param name="nomFichier">Nom du fichier</param>
        /// <returns>BusinessResult contenant le document du port fluide associé au document à attacher.</returns>
        private BusinessResult<Document> AttacherDocumentEnLigne(Guid dossierId, Guid periodeId, string cleConfiance, string cheminFichier, string nomFichier)
        {
            var result = new BusinessResult<Document>();
            // On regarde ensuite si il existe déjà en Ligne
            var resultDocumentEnLigne = ObtenirDocumentEnLigneParNomFichier(dossierId, periodeId, nomFichier);
            result.Merge(resultDocumentEnLigne);
            // When the lookup fails, the errors merged above are returned and nothing is uploaded.
            // On success, result is replaced completely by the attach outcome.
            if (resultDocumentEnLigne.IsSuccess)
            {
                if (resultDocumentEnLigne.Value == null)
                {
                    result = AttacherDocument(dossierId, periodeId, cleConfiance, cheminFichier, nomFichier);
                }
                else
                {
                    result = GererChoixUtilisateurTraitementFichier(dossierId, periodeId, cleConfiance, cheminFichier, resultDocumentEnLigne.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Asks the user what to do with a file whose name already exists online. The user can
        /// rename it with a timestamp, replace the existing one, or cancel. Cancel returns a
        /// successful result with a null Value, so nothing is added.
        /// </summary>
        private BusinessResult<Document> GererChoixUtilisateurTraitementFichier(Guid dossierId, Guid periodeId, string cleConfiance, string cheminFichier, Document documentDuMemeNom)
        {
            var result = new BusinessResult<Document>();
            var nouveauNomFichier = DocumentRules.HorodaterNomFichier(cheminFichier);

            // These constants name the DialogResult each choice is taken to return. The switch
            // below relies on that mapping, and the tray dialog uses the same button layout.
            const DialogResult RenommerFichiers = DialogResult.Reload;
            const DialogResult RemplacerFichiersPortantMemeNom = DialogResult.Revert;
            const DialogResult Annuler = DialogResult.Cancel;

            // On affiche une boîte de dialogue afin de savoir si l'utilisateur souhaite renommer les nouveaux fichiers
            // ou remplacer les fichiers dont un document en ligne existe déjà
            // en utilisant le même nom de fichier.
            DialogResult resultContinue = AfficherDialogueOptionsDeTraitementFichier(cheminFichier, nouveauNomFichier);

            switch (resultContinue)
            {
                case RenommerFichiers:
                    result = AttacherDocument(dossierId, periodeId, cleConfiance, cheminFichier, nouveauNomFichier);
                    break;
                case RemplacerFichiersPortantMemeNom:
                    // The file is uploaded again under its own name. Only after that succeeds is
                    // the old document recorded as deleted in the tray. This order keeps the old
                    // one from being marked deleted when the upload fails.
                    result = AttacherDocument(dossierId, periodeId, cleConfiance, cheminFichier);
                    if (result.IsSuccess)
                    {
                        result.Merge(ServiceProviderHelper<IDocumentBannetteService>.Instance.AjouterDocumentBannetteSupprime(documentDuMemeNom.DossierId, documentDuMemeNom.ReferenceId));

                        // Le cache est rafraichi
                        DocumentDataProvider.ViderCache(null, null, TypeAssociationDocument.AucunType);
                    }
                    break;

                case Annuler:
                case DialogResult.MoreInformation:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Afficher la boîte de dialogue à DialogResult permettant à l'utilisateur de choisir si il remplace les fichiers de même nom par le nouveau
        /// ou si il souhaite les renommer.
        /// </summary>
        /// <param name="cheminFichier">Chemin du fichier à afficher dans la boîte de dialogue</param>
        /// <param name="nouveauNomFichier">Nouveau nom du fichier</param>
        /// <returns>Retourne le choix de l'utilisateur</returns>
        private DialogResult AfficherDialogueOptionsDeTraitementFichier(string cheminFichier, string nouveauNomFichier)
        {
            var message = string.Format(ApplicationResources.Instance.GetString("ComptaGenerale.Common.Ged.RemplacerFichierDuMemeNomMessage"), Path.GetFileName(cheminFichier), nouveauNomFichier);

            var boutonsDialogue = ConstruirBoutonsDialogueOptionsDeTraitementFichier();

            return DialogBox.ShowMessage(message, boutonsDialogue);
        }

        private DialogResult AfficherDialogueOptionsDoublonsDocumentBannette(string nomFichier, string nouveauNomFichier)
        {
            var message = string.Format(ApplicationResources.Instance.GetString("ComptaGenerale.Common.Ged.MessageDoublonDocumentBannette"), Path.GetFileName(nomFichier), nouveauNomFichier);

            var boutonsDialogue = ConstruirBoutonsDialogueDoublonDocumentBannette();

            return DialogBox.ShowMessage(message, boutonsDialogue);
        }

        private List<DialogButtonDescription> ConstruirBoutonsDialogueOptionsDeTraitementFichier()
        {
            // The buttons are Replace, Rename and Cancel. Rename is the default, so Enter picks
            // the option that does not overwrite anything. Cancel is the escape button.
            DialogButtonDescription boutonRemplacer = new DialogButtonDescription
            {
                Button = DialogHostFlags.OK,
                WindowDialogResult = true,
                Content = ApplicationResources.Instance.GetString("ComptaGenerale.Common.Ged.RemplacerFichierDuMemeNomBtnEcraserFichierExistant")
            };

            DialogButtonDescription boutonRenommer = new DialogButtonDescription
            {
                Button = DialogHostFlags.Yes,
                WindowDialogResult = true,
                IsDefault = true,
                Content = ApplicationResources.Instance.GetString("ComptaGenerale.Common.Ged.RemplacerFichierDuMemeNomBtnRenommerFichiers")
            };

            DialogButtonDescription boutonAnnuler = new DialogButtonDescription
            {
                Button = DialogHostFlags.Cancel,
                IsCancel = true,
            };

            return new List<DialogButtonDescription>() { boutonRemplacer, boutonRenommer, boutonAnnuler };
        }

        private List<DialogButtonDescription> ConstruirBoutonsDialogueDoublonDocumentBannette()
        {
            // This uses the same layout as the other dialog, with Reuse, Keep and Cancel. Keep is
            // the default and maps to the timestamped upload in the tray duplicate handling.
            DialogButtonDescription boutonRemplacer = new DialogButtonDescription
            {
                Button = DialogHostFlags.OK,
                WindowDialogResult = true,
                Content = ApplicationResources.Instance.GetString("ComptaGenerale.Common.Ged.MessageDoublonDocumentBannetteBtnReutiliser")
            };

            DialogButtonDescription boutonRenommer = new DialogButtonDescription
            {
                Button = DialogHostFlags.Yes,
                WindowDialogResult = true,
                IsDefault = true,
                Content = ApplicationResources.Instance.GetString("ComptaGenerale.Common.Ged.MessageDoublonDocumentBannetteBtnConserver")
            };

            DialogButtonDescription boutonAnnuler = new DialogButtonDescription
            {
                Button = DialogHostFlags.Cancel,
                IsCancel = true,
            };

            return new List<DialogButtonDescription>() { boutonRemplacer, boutonRenommer, boutonAnnuler };
        }

        /// <summary>
        /// Attacher un document que l'on envoit directement en ligne
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="cleConfiance">Clé de confiance du dossier</param>
        /// <param name="fichierSource">Fichier source contenant le chemin complet du fichier, utilisé aussi pour récuperer le nom</param>
        /// <returns>BusinessResult contenant le document du port fluide associé au document à attacher.</returns>
        private BusinessResult<Document> AttacherDocument(Guid dossierId, Guid periodeId, string cleConfiance, string fichierSource)
        {
            // The uploaded name is the source file's own name, with the folder removed.
            return AttacherDocument(dossierId, periodeId, cleConfiance, fichierSource, Path.GetFileName(fichierSource));
        }

        /// <summary>
        /// Attacher un document que l'on envoit directement en ligne
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="cleConfiance">Clé de confiance du dossier</param>
        /// <param name="fichierSource">Chemin du fichier</param>
        /// <param name="nouveauNomFichier">Nom du fichier</param>
        /// <returns>BusinessResult contenant le document du port fluide associé au document à attacher</returns>
        private BusinessResult<Document> AttacherDocument(Guid dossierId, Guid periodeId, string cleConfiance, string fichierSource, string nouveauNomFichier)
        {
            var result = new BusinessResult<Document>();

            // FileShare.ReadWrite lets the file be read even while another program has it open for
            // writing.
            using (var stream = new FileStream(fichierSource, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Empty files are rejected with an error and never sent. The early return closes
                // the stream through the using block.
                if (stream.Length.Equals(0))
                {
                    result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.GED.Document.FichierVide", fichierSource));
                    return result;
                }

                if (result.IsSuccess)
                {
                    // On reattache le stream à un nouveau nom de fichier différent du premier
                    var resultAttachementFluxVersProxy = EnvoyerFichier(dossierId, periodeId, cleConfiance,
                                                                        nouveauNomFichier, stream);
                    result.Merge(resultAttachementFluxVersProxy);
                    if (result.IsSuccess)
                    {
                        result.Value = resultAttachementFluxVersProxy.Value;
                    }
                }
            }

            return result;
        }

        private BusinessResult<Document> EnvoyerFichier(Guid dossierId, Guid periodeId, string cleConfiance, string nomFichier, FileStream stream)
        {
            BusinessResult<Document> result = new BusinessResult<Document>();

            // On stocke le document dans le PFD
            var resultDocumentMetadata = InitialiserDocumentMetadata(dossierId, periodeId, nomFichier, stream.Length);
            result.Merge(resultDocumentMetadata);
            if (result.IsSuccess)
            {
                // new Guid throws FormatException if the trust key is not in GUID format.
                // ChargerCleConfiance only checks that the key is not empty.
                var resultIdentifiantDocumentEnLigne = DocumentPlatformConnectorFactory.Instance.GlobalConnectorInstance().Add(stream, new Guid(cleConfiance), resultDocumentMetadata.Value, ClientContext.Current.InstalledLicence.ProviderClientId);
                result.Merge(resultIdentifiantDocumentEnLigne);
                // An empty id from the platform leaves Value null without adding an error. Callers
                // treat null as "nothing to add".
                if (result.IsSuccess && resultIdentifiantDocumentEnLigne.Value.IsNotNullOrEmpty())
                {
                    result.Value = InitialiserDocument(dossierId, periodeId, resultIdentifiantDocumentEnLigne.Value, nomFichier);
                }
            }

            return result;
        }

        private static BusinessResult<Document> ObtenirDocumentEnLigneParNomFichier(Guid dossierId, Guid periodeId, string nomFichier)
        {
            BusinessResult<Document> result = new BusinessResult<Document>();
            // Dans un premier temps on cherche le document avec le nom du fichier.
            // (en local, puis en ligne)
            var resultLocal = DocumentDataProvider.ObtenirDocumentParNomFichier(dossierId, periodeId, nomFichier);
            result.Merge(resultLocal);
            // The online query runs only when the local search fails or finds nothing. Errors from
            // the local search stay merged into the result even if the online search then
            // succeeds.
            if (resultLocal.IsSuccessAndNotNull)
            {
                result.Value = resultLocal.Value;
            }
            else
            {
                var resultEnLigne = ServiceProviderHelper<IDocumentService>.Instance.ObtenirDocumentEnLigneParNomFichier(dossierId, periodeId, Path.GetFileName(nomFichier));
                result.Merge(resultEnLigne);
                if (resultEnLigne.IsSuccessAndNotNull)
                {
                    result.Value = resultEnLigne.Value;
                }
            }

            return result;
        }

        private static Document InitialiserDocument(Guid dossierId, Guid periodeId, string referenceId, string nomFichier)
        {
            // A new local Id is generated on every call. ReferenceId holds the id returned by the
            // platform, and that id is what links this record to the stored file.
            return new Document
            {
                Id = Guid.NewGuid(),
                DomaineId = ClientContext.Current.DomainId,
                DossierId = dossierId,
                DtModif = DateTime.Now,
                ModeStockage = EnumModeStockageFichier.Ligne,
                NomFichier = Path.GetFileName(nomFichier),
                PeriodeId = periodeId,
                ReferenceId = referenceId
            };
        }

        private BusinessResult<AddDocumentMetadata> InitialiserDocumentMetadata(Guid dossierId, Guid periodeId, string nomFichier, long tailleFlux)
        {
            BusinessResult<AddDocumentMetadata> result = new BusinessResult<AddDocumentMetadata>();

            // On charge la date de fin de période
            var resultDateReferenceCalculDateExpiration = ChargerDateReferenceCalculDateExpiration(dossierId, periodeId);
            result.Merge(resultDateReferenceCalculDateExpiration);
            if (result.IsSuccess)
            {
                // The display name and the technical name are both the bare file name. The MIME
                // type is derived from the extension alone, not from the file content.
                result.Value = new AddDocumentMetadata
                {
                    DisplayName = Path.GetFileName(nomFichier),
                    TechnicalName = Path.GetFileName(nomFichier),
                    Extension = Path.GetExtension(nomFichier),
                    MimeType = MimeTypeHelper.GetMimeType(Path.GetExtension(nomFichier)),
                    SizeInBytes = (ulong)tailleFlux,
                    ExpiredOn = CalculerDateExpiration(resultDateReferenceCalculDateExpiration.Value)
                };
            }

            return result;
        }

        /// <summary>
        /// Calculer la date d'expiration d'un document à partir d'un date de référence
        /// </summary>
        /// <param name="dateReference">La date de référence</param>
        /// <returns>La date d'expiration du document</returns>
        private static DateTime CalculerDateExpiration(DateTime dateReference)
        {
            // A DateTime of kind Unspecified is treated as local time here. In a zone ahead of
            // UTC, a period end at local midnight becomes 23:00 on the day before. Adding ten
            // years and then one day, and keeping only the date part, gives the period-end date
            // ten years on at 00:00.
            DateTime result = dateReference.ToUniversalTime();

            // On ajoute dix ans puis un jour.
            result = result.AddYears(10).AddDays(1d);

            // La date d'expiration est envoyée à minuit.
            return result.Date;
        }

        /// <summary>
        /// Charger la date de référence pour calculer la date d'expiration d'un document
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <returns>La date de référence pour calculer la date d'expiration du document</returns>
        private static BusinessResult<DateTime> ChargerDateReferenceCalculDateExpiration(Guid dossierId, Guid periodeId)
        {
            BusinessResult<DateTime> result = new BusinessResult<DateTime>();

            // On charge la période et si c'est une situation, on charge la date de fin de l'exercice sinon on utilise la date de fin de la période en cours
            var resultPeriode = PeriodeDataProvider.ChargerPeriodeParId(dossierId, periodeId);
            result.Merge(resultPeriode);
            if (result.IsSuccess && resultPeriode.Value != null)
            {
                // For a situation, the end date of the fiscal year is used instead of the period's
                // own end date, so the expiry date follows the fiscal year.
                if (resultPeriode.Value.EstSituation)
                {
                    var resultExercice = ExerciceDataProvider.ChargerExercice(dossierId, resultPeriode.Value.ExerciceId);
                    result.Merge(resultExercice);
                    if (result.IsSuccess && resultExercice.Value != null)
                    {
                        result.Value = resultExercice.Value.DtFin;
                    }
                }
                else
                {
                    result.Value = resultPeriode.Value.DtFin;
                }
            }

            return result;
        }

        private BusinessResult<string> ChargerCleConfiance(Guid dossierId)
        {
            var result = ServiceProviderHelper<IDossierService>.Instance.ObtenirCleConfiance(ClientContext.Current.DomainId, dossierId, false);
            // The service may succeed yet return no key. That case is turned into an error so no
            // upload is tried without a key.
            if (result.IsSuccess && result.Value.IsNullOrEmpty())
            {
                result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.GED.Document.CleConfianceNull"));
            }

            return result;
        }

        /// <summary>
        /// Charger la liste des documents associés
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="entiteId">L'identifiant de l'entité.</param>
        /// <param name="periodeId">L'identifiant de la période.</param>
        /// <param name="typeAssociation">Type de l'association document-entite.</param>
        /// <returns>La liste des documents.</returns>
        public BusinessResult<List<Document>> ChargerListeDocumentAssocie(Guid dossierId, Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociation)
        {
            return DocumentDataProvider.ChargerListeDocument(dossierId, entiteId, periodeId, typeAssociation);
        }

        /// <summary>
        /// Contrôler les paramètres pour l'attachement de documents
        /// </summary>
        /// <param name="cheminGed">Informations du chemin du document GED</param>
        /// <param name="typeAssociation">Le type d'association associé au document</param>
        /// <returns>True si les contrôles sont OK, False sinon</returns>
        public bool ControlerParametreAttachementDocument(InfosEmplacementDocumentsGed cheminGed, TypeAssociationDocument typeAssociation)
        {
            return true;
        }


        /// <summary>
        /// Contrôler le mode de stockage de la liste des documents (nullité ou emplacement en local)
        /// </summary>
        /// <param name="listeDocument">La liste des documents</param>
        /// <returns>True si les contrôles sont OK, False sinon</returns>
        public BusinessResult ControlerModeStockageListeDocument(List<Document> listeDocument)
        {
            var result = new BusinessResult();
            if (DocumentRules.ExisteDocumentStockeEnLocal(listeDocument))
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.GED.Document.ErreurAttachementDocumentEnLigneAvecDocumentsEnLocalExistantsEcriture");
            }

            return result;
        }

        /// <summary>
        /// Enregistrer les documents dans la base de données.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="entiteId">L'identifiant de l'entité.</param>
        /// <param name="periodeId">L'identifiant de la période.</param>
        /// <param name="typeAssociation">Le type de l'association.</param>
        /// <param name="listeDocument">Liste des documents</param>
        /// <param name="estEnregLienDemande">Lien à l'enregistrement demandé par l'utilisateur.</param>
        /// <returns>Les documents modifiés avec un id pour les nouveaux documents.</returns>
        public BusinessResult<List<Document>> EnregistrerListeAssociationDocument(Guid dossierId, Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociation,
                                                                                   List<Document> listeDocument, bool estEnregLienDemande)
        {
            // With a null or empty list, the service is not called and a successful result with a
            // null Value is returned.
            if (listeDocument.IsNotNullOrEmpty())
            {
                return ServiceProviderHelper<IDocumentService>.Instance.EnregistrerAssociationDocument(dossierId, entiteId, periodeId, typeAssociation, listeDocument, estEnregLienDemande, true);
            }

            return new BusinessResult<List<Document>>();
        }

        /// <summary>
        /// Supprimer le document
        /// </summary>
        /// <param name="listeDocument">La liste des documents.</param>
        /// <param name="cheminGed">Informations d'emplacement du ged.</param>
        /// <returns>Un BusinessResult.</returns>
        public BusinessResult SupprimerDocument(List<Document> listeDocument, InfosEmplacementDocumentsGed cheminGed)
        {
            return new BusinessResult();
        }

        /// <summary>
        /// Gérer les documents dont le nom de fichier est déjà existant dans la liste des documents qui viennent d'être attachés
        /// </summary>
        private static void GererDocumentEnDoublon(List<Document> listeAncienDocument, List<Document> listeNouveauDocument)
        {
            // Names are compared exactly and case-sensitively, and only the first new document
            // with the same name gets the old Id. Old documents with no match are added to the
            // list so they stay linked.
            foreach (var docDejaAttache in listeAncienDocument)
            {
                var nouveauDocument = listeNouveauDocument.FirstOrDefault(doc => doc.NomFichier.Equals(docDejaAttache.NomFichier));

                // S'il n'y a pas de document en doublon dans la liste, on ajoute le document déjà attaché dans la liste des documents attachés
                if (nouveauDocument == null)
                {
                    listeNouveauDocument.Add(docDejaAttache);
                }
                else
                {
                    // Sinon on récupère l'identifiant du document à mettre à jour pour y écraser le fichier associé
                    nouveauDocument.Id = docDejaAttache.Id;
                }
            }
        }

        /// <summary>
        /// Vérifier si un document existe en base de données via son ID
        /// </summary>
        /// <param name="document">Document</param>
        /// <returns>True si le document existe déjà en base, false sinon</returns>
        public BusinessResult<bool> ExisteDocumentEnBdd(Document document)
        {
            return ServiceProviderHelper<IDocumentService>.Instance.ExisteDocumentEnBdd(document.DossierId, document.Id);
        }
    }
}
