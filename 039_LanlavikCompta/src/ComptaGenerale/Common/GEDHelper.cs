using System;
using System.Collections.Generic;
using Lanlavik.Data;
using System.IO;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.FormProxy;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using System.Runtime.InteropServices;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using EntreeComptaContext = Lanlavik.Compta.Common.EntreeComptaUIContext;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using ds = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne;
using Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument;
using Lanlavik.Compta.ComptaGenerale.Common.GEF;


namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// GEDHelper - Associer tous les processus
    /// </summary>
    public static class GEDHelper
    {
        /// <summary>The contexte</summary>
        private static Lanlavik.ComponentModel.ObjectContext _contexte;


        #region Methodes statiques publiques

        /// <summary>
        /// Obtenir le libellé d'une ressource utilisé comme pré-titre de fenêtre.
        /// </summary>
        /// <param name="codeResource">Code de la ressource</param>
        /// <returns>Le libellé de la ressource</returns>
        public static string GetPreTitre(string codeResource)
        {
            return ApplicationResources.Instance.GetString(codeResource);

        }

        /// <summary>
        /// Récupérer le numéro de l'exercice d'une opération
        /// </summary>
        /// <typeparam name="TEntity">Le type entité manipulée</typeparam>
        /// <typeparam name="TEntityView">Le type de la vue manipulant l'entité</typeparam>
        /// <param name="vue">Vue manipulant l'entité</param>
        /// <param name="dateRealisation">Date réalisation de l'opération</param>
        /// <returns>Le numéro de l'exercice</returns>
        /// <remarks>Gérer le passage des exercices</remarks>
        public static int GetExercice<TEntity, TEntityView>(TEntityView vue, DateTime dateRealisation) where TEntity : class
            where TEntityView : EntityViewBase<TEntity>
        {
            // The code comes from the current dossier of the default context, not from the view's
            // own entity.
            BusinessResult<int> codeExercice = vue.Module
                .InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
                .ObtenirCodeExercicePourGED(EntreeComptaContext.DefaultContext.DossierId, dateRealisation);

            if (vue.CheckBusinessResult(codeExercice))
                return codeExercice.Value;

            // -1 means no year was found, or the business result failed and was reported through
            // the view.
            return -1;
        }

        /// <summary>
        /// Obtenir le répertoire des documents pour la GED en ligne
        /// </summary>
        /// <returns>le nom du répertoire des documents sur le disque</returns>
        public static string ObtenirRepertoire()
        {
            return "";
        }

        /// <summary>
        /// Associer une vue sur un type de document pour la consultation
        /// </summary>
        /// <typeparam name="TEntity">Le type entité manipulée</typeparam>
        /// <typeparam name="TEntityView">Le type de la vue manipulant l'entité</typeparam>
        /// <param name="vue">Vue manipulant l'entité</param>
        public static void AssocierPourConsultation<TEntity, TEntityView>(TEntityView vue)
            where TEntity : class
            where TEntityView : EntityViewBase<TEntity>, IGedInterop
        {
            using (GedInteropServiceSender serviceGEDInterop = new GedInteropServiceSender())
            {
                BusinessResult result;
                serviceGEDInterop.AssocierEtEnregistrer(vue, out result);

                // If the save fails, the viewer is not refreshed.
                if (!result.IsSuccess)
                {
                    vue.Module.ThrowBusinessResult(result);
                    return;
                }

                MetAJourVisuGEDConsultation<TEntity, TEntityView>(vue, serviceGEDInterop);
            }
        }

        /// <summary>
        /// Charger les documents autorisés en GED sur une vue sur un type de document pour la saisie
        /// </summary>
        /// <typeparam name="TEntity">Le type entité manipulée</typeparam>
        /// <typeparam name="TEntityView">Le type de la vue manipulant l'entité</typeparam>
        /// <param name="vue">Vue manipulant l'entité</param>
        public static void ChargerGEDPourSaisie<TEntity, TEntityView>(TEntityView vue)
            where TEntity : class
            where TEntityView : ViewBase<TEntity>, IGedInterop
        {
            using (GedInteropServiceSender serviceGED = new GedInteropServiceSender())
            {
                BusinessResult result;
                serviceGED.ChargerDocumentsVue(vue, out result);

                if (!result.IsSuccess)
                {
                    vue.ThrowBusinessResult(result);
                }
            }
        }

        /// <summary>
        /// Associer une vue sur un type de document pour la saisie
        /// </summary>
        /// <typeparam name="TEntity">Le type entité manipulée</typeparam>
        /// <typeparam name="TEntityView">Le type de la vue manipulant l'entité</typeparam>
        /// <param name="vue">Vue manipulant l'entité</param>
        public static void AssocierPourSaisie<TEntity, TEntityView>(TEntityView vue)
            where TEntity : class
            where TEntityView : ViewBase<TEntity>, IGedInterop
        {
            using (GedInteropServiceSender serviceGED = new GedInteropServiceSender())
            {
                BusinessResult result;
                serviceGED.Associer(vue, out result);

                if (!result.IsSuccess)
                {
                    vue.ThrowBusinessResult(result);
                }
            }
        }

        /// <summary>
        /// Enregistrer les documents d'une vue sur un type de document pour la saisie
        /// </summary>
        /// <typeparam name="TEntity">Le type entité manipulée</typeparam>
        /// <typeparam name="TEntityView">Le type de la vue manipulant l'entité</typeparam>
        /// <param name="vue">Vue manipulant l'entité</param>
        public static void EnregistrerPourSaisie<TEntity, TEntityView>(TEntityView vue)
            where TEntity : class
            where TEntityView : ViewBase<TEntity>, IGedInterop
        {
            using (GedInteropServiceSender serviceGED = new GedInteropServiceSender())
            {
                BusinessResult result;
                serviceGED.Enregistrer(vue, out result);

                if (!result.IsSuccess)
                {
                    vue.ThrowBusinessResult(result);
                }
            }
        }

        /// <summary>
        /// Supprimer les documents d'une vue sur un type de document pour la saisie
        /// </summary>
        /// <typeparam name="TEntity">Le type entité manipulée</typeparam>
        /// <typeparam name="TEntityView">Le type de la vue manipulant l'entité</typeparam>
        /// <param name="vue">Vue manipulant l'entité</param>
        public static void Supprimer<TEntity, TEntityView>(TEntityView vue)
            where TEntity : class
            where TEntityView : ViewBase<TEntity>, IGedInterop
        {
            using (GedInteropServiceSender serviceGED = new GedInteropServiceSender())
            {
                BusinessResult result;
                serviceGED.Supprimer(vue, out result);

                if (!result.IsSuccess)
                {
                    vue.ThrowBusinessResult(result);
                }
            }
        }

        /// <summary>
        /// Met à jour les documents du visualisateur
        /// </summary>
        /// <typeparam name="TEntity">Le type entité manipulée</typeparam>
        /// <typeparam name="TEntityView">Le type de la vue manipulant l'entité</typeparam>
        /// <param name="vue">Vue manipulant l'entité</param>
        /// <param name="serviceGEDInteropVisu">Service pour le visualisateur</param>
        public static void MetAJourVisuGEDConsultation<TEntity, TEntityView>(TEntityView vue, GedInteropServiceSender serviceGEDInteropVisu)
            where TEntity : class
            where TEntityView : ViewBase<TEntity>, IGedInterop
        {
            // A viewer that is closed or missing is skipped quietly, so this is safe to call after
            // every association.
            if (serviceGEDInteropVisu != null && !serviceGEDInteropVisu.EstFenetreVisuFermee)
            {
                BusinessResult result;
                serviceGEDInteropVisu.Visualiser(vue, out result);

                if (!result.IsSuccess)
                {
                    vue.ThrowBusinessResult(result);
                    return;
                }
            }
        }

        /// <summary>
        /// visualiser les documents associés d'une vue sur un type de document
        /// </summary>
        /// <typeparam name="TEntity">Le type entité manipulée</typeparam>
        /// <typeparam name="TEntityView">Le type de la vue manipulant l'entité</typeparam>
        /// <param name="vue">Vue manipulant l'entité</param>
        /// <param name="serviceGEDInteropVisu">Service GED Visu</param>
        public static void Visualiser<TEntity, TEntityView>(TEntityView vue, GedInteropServiceSender serviceGEDInteropVisu)
            where TEntity : class
            where TEntityView : EntityViewBase<TEntity>, IGedInterop
        {
            BusinessResult result;
            serviceGEDInteropVisu.Visualiser(vue, out result);
            if (!result.IsSuccess)
            {
                vue.Module.ThrowBusinessResult(result);
            }
        }

        /// <summary>
        /// Libérer le service GED Visu
        /// Obligatoire avant de quitter une vue, pour ne pas faire crasher Wicked
        /// </summary>
        /// <param name="serviceGEDInteropVisu">Service pour le visualisateur</param>
        public static void LibererVisualiseurGED(GedInteropServiceSender serviceGEDInteropVisu)
        {
            if (serviceGEDInteropVisu != null)
            {
                // Dispose can raise an ExternalException from the native layer, which is swallowed
                // on purpose. Setting the parameter to null changes only the local copy, not the
                // caller's reference.
                try
                {
                    serviceGEDInteropVisu.Dispose();
                    serviceGEDInteropVisu = null;
                }
                catch (ExternalException)
                {
                    // on continue, le défaut vient de la dll de la Kernel native de Wicked (appel marshal Windows) qui ne libère pas correctement l'objet
                }
            }
        }

        /// <summary>
        /// Indiquer si la liste des documents GED a changé
        /// </summary>
        /// <typeparam name="TEntity">Le type entité manipulée</typeparam>
        /// <typeparam name="TEntityView">Le type de la vue manipulant l'entité</typeparam>
        /// <param name="ancien">Ancien container des entités</param>
        /// <param name="nouveau">Nouveau container des entités</param>
        /// <returns>Vrai si les documents ont changé</returns>
        public static bool ObtenirIndicationChangementGedDocuments<TEntity, TEntityView>(GedInteropEntityCollectionContainer ancien, GedInteropEntityCollectionContainer nouveau)
            where TEntity : class
            where TEntityView : ViewBase<TEntity>, IGedInterop
        {
            // Changing from null to a container, or from a container to null, or a different item
            // count, all count as a change. Two nulls count as no change.
            if ((ancien == null && nouveau != null) ||
                (ancien != null && nouveau == null) ||
                 (ancien != null && nouveau != null && ancien.Items.Count != nouveau.Items.Count))
            {
                return true;
            }

            if (ancien != null)
            {
                // Items are compared by position, so the same files in a new order count as
                // changed. Only FileName is compared, case-sensitively.
                for (int i = 0; i < ancien.Items.Count; i++)
                {
                    if (!string.Equals(ancien.Items[i].FileName, nouveau.Items[i].FileName))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion


        #region Méthodes Statiques Privées

        /// <summary>
        /// Obtenir une instance du contexte objet (pour référence aux propriétés statiques)
        /// </summary>
        /// <value>L'instance du contexte objet</value>
        private static Lanlavik.ComponentModel.ObjectContext ContexteInstance
        {
            get
            {
                // Created lazily and kept for the life of the process. The check is not locked, so
                // it assumes use from the UI thread.
                if (_contexte == null)
                {
                    _contexte = new Lanlavik.ComponentModel.ObjectContext(null);
                }
                return _contexte;
            }
        }

        /// <summary>
        /// Le Data Provider sur les documents
        /// </summary>
        /// <value>L'instance du Data Provider des documents</value>
        private static DocumentDataProvider DocumentDataProvider
        {
            get
            {
                return ContexteInstance.InstanceFor<DocumentDataProvider>(DocumentDataProvider.Description);
            }
        }

        /// <summary>
        /// Le Data Provider sur la période
        /// </summary>
        /// <value>L'instance du Data Provider des périodes</value>
        private static Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeDataProvider PeriodeDataProvider
        {
            get
            {
                return ContexteInstance.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeDataProvider.Description);
            }
        }

        /// <summary>
        /// Obtenir le contexte du dossier courant
        /// </summary>
        /// <value>Le contexte du dossier courant</value>
        private static ContextDossierCourant DossierCourant
        {
            get
            {
                return ContexteInstance.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            }
        }

        /// <summary>
        /// Visualiser les documents
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="entiteId">Identifiant de l'entité</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="typeAssociation">Type d'association</param>
        /// <param name="moduleAppelant">Module appelant</param>
        /// <param name="estGestionDocumentEnLigne">est en gestion de document en ligne</param>
        /// <param name="cheminGed">Chemins des documents GED</param>
        public static void VisualiserDocument(
            Guid dossierId,
            Guid entiteId,
            Guid periodeId,
            ds.TypeAssociationDocument typeAssociation,
            ds.GEDModuleAppelant moduleAppelant,
            bool estGestionDocumentEnLigne,
            InfosEmplacementDocumentsGed cheminGed)
        {
            // Uses the default value of the mode enum.
            VisualiserDocument(dossierId, entiteId, periodeId, typeAssociation, moduleAppelant, estGestionDocumentEnLigne, cheminGed, default(ModeVisualisationDocument));
        }

        /// <summary>
        /// Visualiser les documents
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="entiteId">Identifiant de l'entité</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="typeAssociation">Type d'association</param>
        /// <param name="moduleAppelant">Module appelant</param>
        /// <param name="estGestionDocumentEnLigne">est en gestion de document en ligne</param>
        /// <param name="cheminGed">Chemins des documents GED</param>
        /// <param name="modeVisualisation">Mode de visualisation</param>
        public static void VisualiserDocument(
            Guid dossierId,
            Guid entiteId,
            Guid periodeId,
            ds.TypeAssociationDocument typeAssociation,
            ds.GEDModuleAppelant moduleAppelant,
            bool estGestionDocumentEnLigne,
            InfosEmplacementDocumentsGed cheminGed,
            ModeVisualisationDocument modeVisualisation)
        {
            PiloteVisualisationDocument.VisualiserDocument(dossierId, entiteId, periodeId, typeAssociation, moduleAppelant, estGestionDocumentEnLigne, cheminGed, modeVisualisation);
        }      

        /// <summary>
        /// Associer document
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="entiteId">Identifiant de l'entité (écriture ou demande)</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="typeAssociation">Type de l'association.</param>
        /// <param name="moduleAppelant">Identifiant de Module appelant</param>
        /// <param name="estEnregLienDemande">Enregistre la demande</param>
        /// <param name="estGestionDocumentEnLigne">est en gestion de document en ligne</param>
        /// <param name="cheminGed">Chemin du document en gestion de document autonome</param>
        /// <param name="listeDocAssocie">Liste Document Associ&eacute;</param>
        /// <returns>Succès de l'opération</returns>
        public static BusinessResult<List<Document>> AssocierDocument(
            Guid dossierId,
            Guid entiteId,
            Guid periodeId,
            ds.TypeAssociationDocument typeAssociation,
            ds.GEDModuleAppelant moduleAppelant,
            bool estEnregLienDemande,
            bool estGestionDocumentEnLigne,
            InfosEmplacementDocumentsGed cheminGed,
            List<Document> listeDocAssocie = null)
        {
            var resultatOperation = new BusinessResult<List<Document>>();

            var periodeResult = PeriodeDataProvider.ChargerPeriodeParId(dossierId, periodeId);
            resultatOperation.Merge(periodeResult);

            if (resultatOperation.IsSuccess && periodeResult.Value != null)
            {
                if (!estGestionDocumentEnLigne)
                {
                    // Outside online document management, a folder must be configured for this
                    // association type. Without one, the user is warned and the result so far
                    // comes back with no documents.
                    if (cheminGed == null || string.IsNullOrEmpty(DonnerEmplacement(cheminGed, typeAssociation)))
                    {
                        DialogBox.Warning("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.MessageCheminsNonParametresAssociation");
                        return resultatOperation;
                    }
                }

                var chargerListeDocumentAssocieResult = ChargerListeDocumentAssocie(dossierId, entiteId, periodeId, typeAssociation, estEnregLienDemande, cheminGed, listeDocAssocie);
                resultatOperation.Merge(chargerListeDocumentAssocieResult);

                if (resultatOperation.IsSuccess && chargerListeDocumentAssocieResult.Value != null)
                {
                    var filesToAttach = chargerListeDocumentAssocieResult.Value;
                    var localWorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);

                    // The last folder used takes priority over the shared public Documents folder
                    // as the dialog's starting directory.
                    if (!string.IsNullOrEmpty(ParametresGED.Default.DernierCheminUtilise))
                        localWorkingDirectory = ParametresGED.Default.DernierCheminUtilise;

                    var attachmentResult = Lanlavik.Windows.DocumentManagement.DocumentManager.ShowAttachmentDialog(
                        new Lanlavik.Windows.DocumentManagement.Attachment.AttachmentContext(
                            filesToAttach, DonnerEmplacement(cheminGed, typeAssociation), localWorkingDirectory, VisualisationDocumentRules.DonnerTitreFenetre(moduleAppelant)));
                    resultatOperation.Merge(attachmentResult);

                    if (resultatOperation.IsSuccess)
                    {
                        // A null dialog result means nothing changed, so the caller's list comes
                        // back untouched and nothing is saved.
                        if (attachmentResult.Value != null)
                            resultatOperation.MergeAll(
                                EnregistrerDocumentAssocie(attachmentResult.Value, dossierId, entiteId, periodeId, typeAssociation, moduleAppelant, estEnregLienDemande, cheminGed));
                        else
                            resultatOperation.Value = listeDocAssocie;
                    }
                }
            }
            return resultatOperation;
        }

        /// <summary>
        /// Chargement de la liste de documents à afficher
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="entiteId">Identifiant de l'entité</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="typeAssociation">Type d'association</param>
        /// <param name="estEnregLienDemande">Enregisterement lien demande</param>
        /// <param name="cheminGed">Emplacement Paramdocuments</param>
        /// <param name="listeDocAssocie">Liste des documents associés</param>
        /// <returns>Liste des documents associés</returns>
        private static BusinessResult<List<string>> ChargerListeDocumentAssocie(
            Guid dossierId,
            Guid entiteId,
            Guid periodeId,
            ds.TypeAssociationDocument typeAssociation,
            bool estEnregLienDemande,
            InfosEmplacementDocumentsGed cheminGed,
            List<Document> listeDocAssocie)
        {
            var resultatOperation = new BusinessResult<List<string>>() { Value = new List<string>() };
            // When a service request is linked, the stored list replaces the listeDocAssocie given
            // by the caller. If the load fails, the result comes back empty with the error merged.
            if (estEnregLienDemande)
            {
                var documentCharges = DocumentDataProvider.ChargerListeDocument(dossierId, entiteId, periodeId, typeAssociation);
                resultatOperation.Merge(documentCharges);
                if (resultatOperation.IsSuccess)
                    listeDocAssocie = documentCharges.Value;
            }

            if (resultatOperation.IsSuccess && !listeDocAssocie.IsNullOrEmpty())
            {
                foreach (var docAssocie in listeDocAssocie)
                {
                    // Each file name is joined to the folder for this type. With no chemin,
                    // DonnerEmplacement returns an empty string and the bare file name is used.
                    resultatOperation.Value.Add(Path.Combine(DonnerEmplacement(cheminGed, typeAssociation), docAssocie.NomFichier));
                }
            }
            return resultatOperation;
        }

        /// <summary>
        /// Enregistrer les documents associés
        /// </summary>
        /// <param name="documentAssocie">docuements associés</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="entiteId">Identifiant de l'entité</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="typeAssociation">Type d'association</param>
        /// <param name="moduleAppelant">Module appelant</param>
        /// <param name="estEnregLienDemande">Enregisterement lien demande</param>
        /// <param name="cheminGed">Emplacement paramDocuments</param>
        /// <returns>Les documents enregistrés et le résultat de l'opération</returns>
        private static BusinessResult<List<Document>> EnregistrerDocumentAssocie(
            Lanlavik.Windows.DocumentManagement.Attachment.AttachmentResult documentAssocie,
            Guid dossierId,
            Guid entiteId,
            Guid periodeId,
            ds.TypeAssociationDocument typeAssociation,
            ds.GEDModuleAppelant moduleAppelant,
            bool estEnregLienDemande,
            InfosEmplacementDocumentsGed cheminGed)
        {
            var resultatOperation = new BusinessResult<List<Document>>();

            // The full path of the working directory is stored. It then becomes the starting
            // directory for the next attachment dialog.
            ParametresGED.Default.DernierCheminUtilise = documentAssocie.WorkingDirectory;
            ParametresGED.Default.Save();

            var listeDocPrDemandeEnreg = new List<Document>();

            // Distinct drops duplicate paths from the dialog, so one file does not give two
            // Document rows. Two different paths with the same file name still give two rows that
            // share NomFichier.
            foreach (var emplacementDocAssocie in documentAssocie.SavedItems.Distinct())
            {
                listeDocPrDemandeEnreg.Add(new Document()
                {
                    NomFichier = Path.GetFileName(emplacementDocAssocie),
                    DtModif = DateTime.Now,
                    Id = Guid.NewGuid(),
                    DossierId = dossierId,
                    PeriodeId = periodeId,
                    TypeEmplacement = DonnerTypeEmplacement(typeAssociation)
                });
            }
            resultatOperation.Value = new List<Document>();
            // The list sent to the service is the one returned to the caller, with ids made here
            // by Guid.NewGuid.
            resultatOperation.Value = listeDocPrDemandeEnreg;
            var operationResult = ServiceProviderHelper<IDocumentService>.Instance.EnregistrerAssociationDocument(dossierId, entiteId, periodeId, typeAssociation, listeDocPrDemandeEnreg, estEnregLienDemande, false);
            resultatOperation.Merge(operationResult);

            if (resultatOperation.IsSuccess)
            {
                // The cache for this entity, period and type is always cleared after a successful
                // save. When no service request is linked, it is refilled with the new list and
                // that list is pushed to the viewer. When a request is linked, the viewer gets
                // null and reloads the list itself.
                DocumentDataProvider.ViderCache(entiteId, periodeId, typeAssociation);
                if (!estEnregLienDemande)
                {
                    DocumentDataProvider.MettreAJourCache(entiteId, periodeId, typeAssociation, listeDocPrDemandeEnreg);
                    ActualiserVisionneuse(dossierId, entiteId, periodeId, typeAssociation, listeDocPrDemandeEnreg, moduleAppelant, cheminGed);
                }
                else
                {
                    ActualiserVisionneuse(dossierId, entiteId, periodeId, typeAssociation, null, moduleAppelant, cheminGed);
                }
            }

            // Deletion runs only after the association is saved. operationResult.Value holds the
            // documents the service reports as detached, and each one is confirmed by the user
            // before its file is removed.
            if (resultatOperation.IsSuccess)
            {
                // Suppresion des documents physiques à supprimer.
                resultatOperation.Merge(SupprimerDocumentPhysique(operationResult.Value, cheminGed));
            }

            return resultatOperation;
        }

        /// <summary>
        /// Supprimer les documents physiques
        /// </summary>
        /// <param name="listeDocPrDemandeSuppression">La liste des documents &agrave; supprimer.</param>
        /// <param name="cheminGed">Chemin pour la l'association des documents en gestion de documents autonome.</param>
        /// <returns>Le résultat de la suppression.</returns>
        public static BusinessResult SupprimerDocumentPhysique(List<Document> listeDocPrDemandeSuppression, InfosEmplacementDocumentsGed cheminGed)
        {
            var resultatOperation = new BusinessResult();
            List<string> fichiersAsSupprimmer = new List<string>();
            if (!listeDocPrDemandeSuppression.IsNullOrEmpty())
            {
                foreach (Document docAsSuppr in listeDocPrDemandeSuppression)
                {
                    // One confirmation is asked for each document. Answering anything but Yes
                    // keeps the file, even though its association has already been removed.
                    if (DialogBox.ShowCancelingWarning(ApplicationResources.Instance.GetString("Common.Ged.SelectionDocumentGedForm.ConfirmationSuppression", docAsSuppr.NomFichier)) == System.Windows.MessageBoxResult.Yes)
                    {
                        if (docAsSuppr.TypeEmplacement != null)
                        {
                            String repertoire = DonnerEmplacement(cheminGed, docAsSuppr.TypeEmplacement.Value);
                            if (!string.IsNullOrEmpty(repertoire))
                                fichiersAsSupprimmer.Add(repertoire + "/" + docAsSuppr.NomFichier);
                        }
                    }
                }
            }
            if (!fichiersAsSupprimmer.IsNullOrEmpty())
            {
                // Distinct stops the same path from being deleted twice when two documents share a
                // file name and a folder.
                fichiersAsSupprimmer = fichiersAsSupprimmer.Distinct().ToList();
                resultatOperation.Merge(Lanlavik.Data.IO.FileInfoService.Delete(fichiersAsSupprimmer));
            }
            return resultatOperation;
        }

        /// <summary>
        /// Donner l'empacement au service du GED
        /// </summary>
        /// <param name="cheminsGED">Chemins GED</param>
        /// <param name="typeAssociation">Type de document associé</param>
        public static string DonnerEmplacement(InfosEmplacementDocumentsGed cheminsGED, TypeAssociationDocument typeAssociation)
        {
            if (cheminsGED != null)
            {
                switch (typeAssociation)
                {
                    case TypeAssociationDocument.Ecriture:
                        return cheminsGED.CheminEmplacementComptaGenerale;
                    case TypeAssociationDocument.Revision:
                        return cheminsGED.CheminEmplacementRevision;
                    // Service requests share the revision folder, matching DonnerTypeEmplacement,
                    // which maps them to EnumTypeEmplacement.Revision.
                    case TypeAssociationDocument.DemandeService:
                        return cheminsGED.CheminEmplacementRevision;
                }
            }
            // Null paths and any unmapped type give an empty string, which callers read as "not
            // configured".
            return string.Empty;
        }

        /// <summary>
        /// Donner l'empacement au service du GED
        /// </summary>
        /// <param name="cheminsGed">Chemins du GED à lier.</param>
        /// <param name="typeEmplacement">Type d'emplacement du document.</param>
        private static string DonnerEmplacement(
            InfosEmplacementDocumentsGed cheminsGed,
            EnumTypeEmplacement typeEmplacement)
        {
            if (cheminsGed != null)
            {
                switch (typeEmplacement)
                {
                    case EnumTypeEmplacement.ComptaGenerale:
                        return cheminsGed.CheminEmplacementComptaGenerale;

                    case EnumTypeEmplacement.Revision:
                        return cheminsGed.CheminEmplacementRevision;

                    case EnumTypeEmplacement.Immo:
                        return cheminsGed.CheminEmplacementImmo;

                    case EnumTypeEmplacement.Emprunts:
                        return cheminsGed.CheminEmplacementContratEmprunt;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Donner le type d'emplacement selon le type d'association
        /// </summary>
        /// <param name="typeAssociation">Type d'association</param>
        /// <returns>Retourne le type d'emplacement</returns>
        public static EnumTypeEmplacement? DonnerTypeEmplacement(TypeAssociationDocument typeAssociation)
        {
            switch (typeAssociation)
            {
                case TypeAssociationDocument.Ecriture:
                    return EnumTypeEmplacement.ComptaGenerale;

                case TypeAssociationDocument.Revision:
                case TypeAssociationDocument.DemandeService:
                    return EnumTypeEmplacement.Revision;
                // Types with no location return null. SupprimerDocumentPhysique then skips those
                // documents, so their files are never deleted.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Actualiser le visionneur
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="entiteId">Identifiant de l'entité ( Écriture ou demande )</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="typeAssociation">Type d'assocation</param>
        /// <param name="listeDocument">Liste des documents</param>
        /// <param name="moduleAppelant">Module Appelant</param>
        /// <param name="cheminGed">Chemins du gestion docuement autonome</param>
        public static void ActualiserVisionneuse(
            Guid dossierId,
            Guid entiteId,
            Guid periodeId,
            TypeAssociationDocument typeAssociation,
            List<Document> listeDocument,
            GEDModuleAppelant moduleAppelant,
            InfosEmplacementDocumentsGed cheminGed)
        {
            // Doit rester le FormProxy de la compta générale ( synchronisation des documents associés dans la compta et dans la visionneuse itnglobé )
            if (UIFormProxy<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.VisualisationDocumentFormProxy>.Instance.HasInstance() ||
                UIFormProxy<VisualisationDocEnLigneAutonomeFormProxy>.Instance.HasInstance())
            {
                var notif = new VisualisationDocumentEventArgs()
                {
                    DomaineId = EntreeComptaContext.GetContext(ContexteInstance).IdDomaine,
                    DossierId = dossierId,
                    EntiteId = entiteId,
                    PeriodeId = periodeId,
                    ModuleAppelant = moduleAppelant,
                    TypeAssociation = typeAssociation,
                    ListeDocument = listeDocument,
                    Chemin = DonnerEmplacement(cheminGed, typeAssociation)
                };
                ContexteInstance.InstanceFor<Lanlavik.ComponentModel.UINotifier<VisualisationDocumentEventArgs>>(VisualisationDocumentUINotifier.VisualisationDocumentNotifierDescription).Notify(notif);
            }
        }

        /// <summary>
        /// Actualiser la visionneuse docuements for demandes de service en ligne
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="entiteId">Identifiant de l'entité</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="moduleAppelant">Module appelant</param>
        /// <param name="typeAssociation">Type d'association</param>
        public static void ActualiserVisionneuseDocEnLigneDependant(
            Guid dossierId,
            Guid entiteId,
            Guid periodeId,
            GEDModuleAppelant moduleAppelant,
            TypeAssociationDocument typeAssociation)
        {
            // Sent only when the viewer for the dependent service request is open, so no form gets
            // created just to receive it.
            if (EstVisionneuseDocEnLigneDependantAffichee())
            {
                var notif = new VisualisationDocEnLigneDependantEventArgs()
                {
                    DomaineId = EntreeComptaContext.GetContext(ContexteInstance).IdDomaine,
                    DossierId = dossierId,
                    EntiteId = entiteId,
                    PeriodeId = periodeId,
                    ModuleAppelant = moduleAppelant,
                    TypeAssociation = typeAssociation
                };
                ContexteInstance.InstanceFor<Lanlavik.ComponentModel.UINotifier<VisualisationDocEnLigneDependantEventArgs>>(VisualisationDocEnLigneDependantUINotifier.Description).Notify(notif);
            }
        }

        /// <summary>
        /// La visionneuse docuements for demande de service est affichée à l'ecran (pas ouverte)?
        /// </summary>
        /// <returns>Retourne True/False</returns>
        public static bool EstVisionneuseDocEnLigneDependantAffichee()
        {
            return UIFormProxy<VisualisationDocEnLigneDependantFormProxy>.Instance.HasInstance();
        }

        /// <summary>
        /// Fermer la visionneuse documents for demande de service
        /// </summary>
        public static void FermerVisionneuseDocEnLigneDependant()
        {
            if (EstVisionneuseDocEnLigneDependantAffichee())
            {
                var form = UIFormProxy<VisualisationDocEnLigneDependantFormProxy>.Instance.GetInstance() as VisualisationDocumentEnLigneForm;
                // The form is closed only if it is the online viewer type and is still being
                // shown. Otherwise the call does nothing.
                if (form != null && Lanlavik.Windows.Host.UIManager.Instance.IsShowing(form))
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Obtenir les chemins de pour les documents GED ( non connecté )
        /// </summary>
        /// <param name="exerciceId">L'identifiant de l'exercice.</param>
        /// <returns>résultat business par Invoke</returns>
        public static BusinessResult<InfosEmplacementDocumentsGed> ObtenirEmplacementDocumentsGed(Guid exerciceId)
        {
            BusinessResult<InfosEmplacementDocumentsGed> resultatOperation = new BusinessResult<InfosEmplacementDocumentsGed>();

            // Under remoting, or when interop is not allowed, the result is a success with a null
            // Value. Callers must check Value as well as IsSuccess.
            if (!ApplicationBase.IsRemoting && ApplicationHelper.EstInteropAutorise)
            {
                using (var serviceGED = new CommonGedInteropServiceSender())
                {
                    var paramDocumentGedResult = serviceGED.ObtenirEmplacementDocumentsGed();

                    resultatOperation.Merge(paramDocumentGedResult);
                    if (resultatOperation.IsSuccess && paramDocumentGedResult.Value != null)
                    {
                        var result = ObtenirEmplacementDocumentsGed(exerciceId, paramDocumentGedResult.Value);
                        resultatOperation.Merge(result);
                        if (resultatOperation.IsSuccess && result.Value != null)
                        {
                            resultatOperation.Value = result.Value;
                        }
                    }
                }
            }
            return resultatOperation;
        }

        /// <summary>
        /// Renvoyer les chemins du GED connecté
        /// </summary>
        /// <param name="exerciceId">L'identifiant de l'exercice.</param>
        /// <param name="paramDocumentGed">Le données du connecteur GED à intérpreter.</param>
        /// <returns>Les emplacement de document GED</returns>
        private static BusinessResult<InfosEmplacementDocumentsGed> ObtenirEmplacementDocumentsGed(Guid exerciceId, ParamDocumentGed paramDocumentGed)
        {
            var resultatOperation = new BusinessResult<InfosEmplacementDocumentsGed>();
            // The paths are worked out for the current dossier, whatever dossier the caller is
            // working in. exerciceId picks the year.
            var fournisseurDonnees = new FournisseurDonneesInterpreteurParamGedClient(DossierCourant.DossierCourant.Id, exerciceId, ApplicationHelper.ModeFonctionnement);

            var resultat = new InterpreteurParamDocumentGed(paramDocumentGed, fournisseurDonnees).ObtenirInfosEmplacementDocumentsGed();
            resultatOperation.Merge(resultat);
            if (resultatOperation.IsSuccess)
            {
                resultatOperation.Value = resultat.Value;
            }
            return resultatOperation;
        }

        /// <summary>
        /// Gère le déplacement des fichiers.
        /// </summary>
        private static void TraiterFichiers(string repertoireExercice, List<string> fichiersExercice, List<string> liensExercice, string repertoireAutreExercice,  List<string> fichiersAutreExercice, List<string> liensAutreExercice)
        {
            if (!fichiersExercice.IsNullOrEmpty())
            {
                string fichierEx, fichierAutreEx;

                foreach (var liensDocuments in fichiersExercice)
                {
                    fichierEx = Path.Combine(repertoireExercice, liensDocuments);
                    fichierAutreEx = Path.Combine(repertoireAutreExercice, liensDocuments);

                    // A file moves only when the other year lists it as linked. It is left alone
                    // if a file of that name is already in the other year's folder, so nothing is
                    // overwritten. File.Copy and File.Move throw if the target exists, so this
                    // check also guards against that.
                    if (liensAutreExercice.Contains(liensDocuments))
                    {
                        // A null list means the other year's folder was missing or unreadable, so
                        // every file that qualifies gets copied or moved into a folder that is
                        // created just before.
                        if (fichiersAutreExercice == null || !fichiersAutreExercice.Contains(liensDocuments))
                        {
                            // copie du lien dans le dossier de l'autre exercice si il n'existe pas
                            Directory.CreateDirectory(repertoireAutreExercice);

                            // A name listed for both years is a simple link and is copied, leaving
                            // a file in each folder. A name listed only for the other year belongs
                            // to entries that moved, so the file itself is moved.
                            if (liensExercice.Contains(liensDocuments))
                            {
                                // doc lien d'exercice simple => duplication du lien dans l'autre exe.
                                File.Copy(fichierEx, fichierAutreEx);
                            }
                            else
                            {
                                // doc rattaché à l'exercice comme associé à des écritures => déplacement du doc
                                File.Move(fichierEx, fichierAutreEx);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Corrige l'emplacement des documents GED suite au déplacement d'écritures entre deux exercices.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="exercice1Id">L'identifiant du 1er exercice.</param>
        /// <param name="exercice2Id">L'identifiant du 2 eme exercice.</param>
        /// <returns>Le résultat de l'opération.</returns>
        public static BusinessResult CorrigerEmplacementGEFSuiteDeplacementEcritures(Guid dossierId, Guid exercice1Id, Guid exercice2Id)
        {
            BusinessResult resultatOperation = new BusinessResult();

            // Actualisation des documents d'un exercice (restrictions prises en compte : les docs contenus dans le dossier d'exercice)
            // : les docs seront copiés ou déplacés
            var obtenirGedInfosExercice1 = ObtenirEmplacementDocumentsGed(exercice1Id);
            resultatOperation.Merge(obtenirGedInfosExercice1);
            // Only the general accounting folder of each year is handled. If either year has no
            // path configured, the method returns without changes, with whatever result has been
            // merged so far.
            if (resultatOperation.IsSuccess && obtenirGedInfosExercice1.Value != null && !string.IsNullOrEmpty(obtenirGedInfosExercice1.Value.CheminEmplacementComptaGenerale))
            {
                var obtenirGedInfosExercice2 = ObtenirEmplacementDocumentsGed(exercice2Id);
                resultatOperation.Merge(obtenirGedInfosExercice2);
                if (resultatOperation.IsSuccess && obtenirGedInfosExercice2.Value != null && !string.IsNullOrEmpty(obtenirGedInfosExercice2.Value.CheminEmplacementComptaGenerale))
                {
                    List<string> repertoireExercice1 = null;
                    List<string> repertoireExercice2 = null;

                    // Only the top-level file names are compared, without their directory, because
                    // the linked-document lists store bare file names.
                    if (Directory.Exists(obtenirGedInfosExercice1.Value.CheminEmplacementComptaGenerale))
                        repertoireExercice1 = Directory.GetFiles(obtenirGedInfosExercice1.Value.CheminEmplacementComptaGenerale, "*.*", SearchOption.TopDirectoryOnly).Select(path => Path.GetFileName(path)).ToList();
                    if (Directory.Exists(obtenirGedInfosExercice2.Value.CheminEmplacementComptaGenerale))
                        repertoireExercice2 = Directory.GetFiles(obtenirGedInfosExercice2.Value.CheminEmplacementComptaGenerale, "*.*", SearchOption.TopDirectoryOnly).Select(path => Path.GetFileName(path)).ToList();

                    // Nothing is looked up when both folders are empty or missing. A null list
                    // passed to TraiterFichiers is skipped by its IsNullOrEmpty check.
                    if (!repertoireExercice1.IsNullOrEmpty() || !repertoireExercice2.IsNullOrEmpty())
                    {
                        // Documents "simples" sont des documents "liés"
                        var newDocumentsExercice1 = ServiceProviderHelper<IDocumentService>.Instance.ListerDocumentsComptaGeneralePourExercice(dossierId, exercice1Id);
                        resultatOperation.Merge(newDocumentsExercice1);
                        if (resultatOperation.IsSuccess)
                        {
                            var newDocumentsExercice2 = ServiceProviderHelper<IDocumentService>.Instance.ListerDocumentsComptaGeneralePourExercice(dossierId, exercice2Id);
                            resultatOperation.Merge(newDocumentsExercice2);

                            // Both lists of linked documents must be loaded before any file is
                            // touched. A failure from either service call leaves both folders
                            // untouched.
                            if (resultatOperation.IsSuccess && newDocumentsExercice1.Value != null && newDocumentsExercice2.Value != null)
                            {
                                // Traitement des docs de l'exercice 1
                                TraiterFichiers(obtenirGedInfosExercice1.Value.CheminEmplacementComptaGenerale, repertoireExercice1, newDocumentsExercice1.Value, obtenirGedInfosExercice2.Value.CheminEmplacementComptaGenerale, repertoireExercice2, newDocumentsExercice2.Value);
                                // Traitement des docs de l'exercice 2
                                TraiterFichiers(obtenirGedInfosExercice2.Value.CheminEmplacementComptaGenerale, repertoireExercice2, newDocumentsExercice2.Value, obtenirGedInfosExercice1.Value.CheminEmplacementComptaGenerale, repertoireExercice1, newDocumentsExercice1.Value);
                            }
                        }
                    }
                }
            }
            return resultatOperation;
        }

        #endregion
    }
}
