/*
 * Generates new parameter versions automatically from the processes currently being modified,
 * exports the latest delivered versions, and reloads the module when a parameter-change
 * notification arrives. CreationAutomatiqueDeVersion gets the processes, turns them into versions
 * through ObtenirListeVersionACreer, saves each version, fills them through
 * AjouterElementAVersion, then hands them to LivrerListeVersion. Every step merges into one
 * BusinessResult, and the run stops as soon as that result fails. The three export commands differ
 * only in their version filter and grouping key; ExporterListeVersion keeps the highest version
 * per group and status and opens the delivery form in export-only mode. On a notification, the
 * data providers are cleared before the module reinitialises.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Baml2006;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;
using System.Windows.Threading;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Description of list module ListeVersions.
    /// </summary>
    public partial class ListeVersionsModule : UIListModule<UILivraisonVersion, UILivraisonVersionView>,  INotificationModule
    {

        #region General

        /// <summary>
        /// Returns the merged result of every step. When a listed version is in composition, or the
        /// user does not confirm, the result is returned without Value ever being set to true.
        /// </summary>
        private Lanlavik.Data.BusinessResult<bool> CreationAutomatiqueDeVersion()
        {
            BusinessResult<bool> busResult = new BusinessResult<bool>();

            // The whole run is refused while any listed version has the EnComposition status.
            if (CurrentItems.Any(u => u.DefinitionVersion.Statut == EnumStatutVersion.EnComposition))
            {
                DialogBox.ShowInformation("Cette opération n'est pas possible si des versions sont en composition.\nVeuillez supprimer ces versions, ou les passer en version de test.");
            }
            else if (DialogBox.Confirm("Vous-êtes sur le point de générer toutes les versions.\nSouhaitez-vous continuer?") == MessageBoxResult.OK)
            {
                // Enabled before the dialog starts and paired with DisableWaitStatus in the
                // finally block, so every return path resets it.
                Wait.EnableWaitStatus();
                Wait wait = new Wait();
                try
                {
                    // Four progress steps match the four ProgressOne calls: processes loaded,
                    // versions planned, versions saved, and elements added (inside
                    // AjouterElementAVersion).
                    wait.Start(WaitDialogMode.Message, WaitOptions.None, 4);
                    wait.Status = "Obtention des processus en cours de modification";


                    BusinessResult<List<Processus>> listeProcessusBr = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeProcessusEnCoursDeModification(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise);
                    busResult.Merge(listeProcessusBr);

                    // A failure and an empty list both end the run here. The information message
                    // appears only on success, so it never hides a service error.
                    if (!busResult.IsSuccess || listeProcessusBr.Value.Count == 0)
                    {
                        if (busResult.IsSuccess)
                        {
                            DialogBox.ShowInformation("Aucune modification en cours versionnable");
                        }
                        return busResult;
                    }
                    wait.ProgressOne();

                    // Value becomes true only once at least one process is known to need a
                    // version.
                    busResult.Value = true;

                    wait.Status = "Création des versions nécessaires";
                    BusinessResult<List<EnteteVersionParametrage>> listeEnteteBr = this.InstanceFor<EnteteVersionParametrageDataProvider>().ObtenirListeEnteteVersionParametrage();
                    busResult.Merge(listeEnteteBr);
                    if (!busResult.IsSuccess)
                    {
                        return busResult;
                    }

                    // ObtenirListeVersionACreer fills this list as a side effect, and the final
                    // summary message reads it.
                    List<string> listeLibelleVersionCreees = new List<string>();
                    // The service list is passed in and may be shortened by the callee, which
                    // removes processes already covered by a planned version.
                    BusinessResult<Dictionary<VersionParametrage, List<Guid>>> listeVersionACreerBr = ObtenirListeVersionACreer(listeProcessusBr.Value, listeLibelleVersionCreees, listeEnteteBr.Value);
                    busResult.Merge(listeVersionACreerBr);
                    if (!busResult.IsSuccess)
                    {
                        return busResult;
                    }
                    wait.ProgressOne();

                    wait.Status = "Enregistrement des versions en compositions";
                    // Each planned version is saved with its process ids before any elements are
                    // added, because AjouterElementAVersion reads each version's stored content by
                    // its Id.
                    foreach (KeyValuePair<VersionParametrage, List<Guid>> versionEtProcessus in listeVersionACreerBr.Value)
                    {
                        busResult.Merge(ServiceProviderHelper<IVersionParametrageService>.Instance.AjouterVersionParametrage(versionEtProcessus.Key, versionEtProcessus.Value));
                        if(!busResult.IsSuccess)
                        {
                            return busResult;
                        }
                    }
                    wait.ProgressOne();

                    // AjouterElementAVersion sets its own status text and advances the progress
                    // itself.
                    busResult.Merge(AjouterElementAVersion(listeVersionACreerBr.Value, wait));
                    if (!busResult.IsSuccess)
                    {
                        return busResult;
                    }

                    wait.Status = "Livraison des versions en test";
                    // Only the keys of the planned dictionary, meaning the new versions, are
                    // delivered.
                    busResult.Merge(LivrerListeVersion(listeVersionACreerBr.Value.Select(kvp=>kvp.Key), false));

                    if (busResult.IsSuccess)
                    {
                        // For labels "Ventes" and "Achats" the message ends with two lines, each
                        // starting with a tab and a dash.
                        DialogBox.ShowInformation(string.Format(CultureInfo.InvariantCulture, "Fin de la création des versions suivantes:\n\t-{0}", string.Join("\n\t-", listeLibelleVersionCreees)));
                    }
                }
                finally
                {
                    // Runs on every early return and on exceptions, so the wait dialog never stays
                    // open.
                    wait.Stop();
                    Wait.DisableWaitStatus();
                }
            }
            return busResult;
        }

        /// <summary>
        /// For each new version, reads the elements under modification in its processes and the
        /// elements already stored in the version. It then calls ModifierVersionParametrage with
        /// the versionnable list, passed twice, and with the stored elements whose
        /// ElementAVersionnerId matches a versionnable element. An early return skips the final
        /// ProgressOne, but the caller's finally still closes the dialog.
        /// </summary>
        private static BusinessResult AjouterElementAVersion(Dictionary<VersionParametrage, List<Guid>> listeVersionACreer, Wait wait)
        {
            BusinessResult busResult = new BusinessResult();
            wait.Status = "Ajout des éléments en cours de modification dans les versions";

            IVersionParametrageStreamingService businessService = ServiceProviderHelper<IVersionParametrageStreamingService>.Instance;
            try
            {
                foreach (var version in listeVersionACreer)
                {
                    // The using block releases each stream response even on an early return.
                    using (StreamResponse listeElementEnModif = businessService.ObtenirListeElementEnModificationDansProcessus(new ParametreObtenirContenuVersionEnCours()
                        {
                            Version = version.Key,
                            ListeProcessusId = version.Value,
                            PerimetreVersionId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                            ListePerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                        }))
                    {
                        // The stream is converted into a typed result and merged like any other
                        // step, so a failed read stops the loop.
                        var listeElementVersionnableBr = listeElementEnModif.ToBusinessResult<List<VersionElement>>();
                        busResult.Merge(listeElementVersionnableBr);
                        if (!busResult.IsSuccess)
                        {
                            return busResult;
                        }

                        using (StreamResponse listeVersionElement = businessService.ObtenirListeVersionElementSansLibelle(new ParametreObtenirContenuVersion() { VersionId = version.Key.Id }))
                        {
                            var listeElementLivreBr = listeVersionElement.ToBusinessResult<List<VersionElement>>();
                            busResult.Merge(listeElementLivreBr);
                            if (!busResult.IsSuccess)
                            {
                                return busResult;
                            }

                            // Example: if the version already stores elements A and B and the
                            // versionnable list holds A and C, only A is passed as the fifth
                            // argument.
                            busResult.Merge(ServiceProviderHelper<IVersionParametrageService>.Instance.ModifierVersionParametrage(version.Key, null,
                                listeElementVersionnableBr.Value, listeElementVersionnableBr.Value, listeElementLivreBr.Value.Where(e => listeElementVersionnableBr.Value.Any(e2 => e2.ElementAVersionnerId.IsEqual(e.ElementAVersionnerId))), null));
                            if(!busResult.IsSuccess)
                            {
                                return busResult;
                            }
                        }
                    }
                }
            }
            finally
            {
                // The streaming service is released whether the loop completes, returns early or
                // throws.
                ServiceStreamingHelper.LibererServiceStreaming(businessService);
            }
            wait.ProgressOne();
            return busResult;
        }

        /// <summary>
        /// Builds one new EnComposition version per process group and mutates the caller's
        /// listeProcessus. When a listed version already embeds the process, the new version copies
        /// its numbering and binary bounds with the revision incremented, and it takes over all of
        /// that version's embedded processes. Otherwise a header matching the process label is
        /// reused or created, and a 1.0.0 version is created for that process alone.
        /// </summary>
        private BusinessResult<Dictionary<VersionParametrage, List<Guid>>> ObtenirListeVersionACreer(List<Processus> listeProcessus, List<string> listeLibelleVersionCreees, List<EnteteVersionParametrage> listeEntete)
        {
            BusinessResult<Dictionary<VersionParametrage, List<Guid>>> busResult = new BusinessResult<Dictionary<VersionParametrage, List<Guid>>>();
            busResult.Value = new Dictionary<VersionParametrage, List<Guid>>();
            // Count is re-read on each pass because RemoveWhere shrinks the list. Only entries
            // after index i are removed, so i stays valid.
            for (int i = 0; i < listeProcessus.Count; i++)
            {
                Processus processus = listeProcessus[i];
                // Ordering by ObtenirVersion in descending order makes FirstOrDefault pick the
                // highest listed version that embeds the process. IfNotNull yields null when no
                // version embeds it.
                UILivraisonVersion versionLivree = CurrentItems.OrderByDescending(u => VersionParametrageRules.ObtenirVersion(u.DefinitionVersion.Entity)).FirstOrDefault(u => u.ListeProcessusEmbarqueId.Contains(processus.Id)).IfNotNull(u => u.Entity);
                if (versionLivree != null)
                {
                    // The label comes from the delivered version's header and is null when the
                    // header result or its value is null.
                    listeLibelleVersionCreees.Add(this.InstanceFor<EnteteVersionParametrageDataProvider>().ObtenirEnteteVersionParametrage(versionLivree.DefinitionVersion.EnteteVersionParametrageId).IfNotNull(u => u.Value).IfNotNull(u => u.Libelle));
                    VersionParametrage nouvelleVersion = new VersionParametrage()
                    {
                        Id = Guid.NewGuid(),
                        DateCreation = DateTime.Now,
                        DateLivraisonClient = null,
                        DateLivraisonTest = null,
                        Statut = EnumStatutVersion.EnComposition,
                        TypeVersion = EnumTypeVersion.Majeure,
                        PerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                        VersionMajeurId = null,
                        DomaineDeDiffusionId = null,
                        EtatValidation = EnumEtatValidation.EnCours,
                        EnteteVersionParametrageId = versionLivree.DefinitionVersion.EnteteVersionParametrageId,
                        NumeroIntermediaire = versionLivree.DefinitionVersion.NumeroIntermediaire,
                        NumeroMajeur = versionLivree.DefinitionVersion.NumeroMajeur,

                        BinaireMaxIntermediaire = versionLivree.DefinitionVersion.BinaireMaxIntermediaire,
                        BinaireMaxMajeur = versionLivree.DefinitionVersion.BinaireMaxMajeur,
                        BinaireMaxRevision = versionLivree.DefinitionVersion.BinaireMaxRevision,
                        BinaireMinIntermediaire = versionLivree.DefinitionVersion.BinaireMinIntermediaire,
                        BinaireMinMajeur = versionLivree.DefinitionVersion.BinaireMinMajeur,
                        BinaireMinRevision = versionLivree.DefinitionVersion.BinaireMinRevision,
                        MillesimeDeBase = versionLivree.DefinitionVersion.MillesimeDeBase,
                        NumeroRevision = versionLivree.DefinitionVersion.NumeroRevision,
                    };

                    // Runs after the copy, so the increment starts from the delivered version's
                    // revision number.
                    VersionParametrageRules.IncrementRevisionNumber(nouvelleVersion);
                    busResult.Value.Add(nouvelleVersion, versionLivree.ListeProcessusEmbarqueId);
                    // Example: with list [P1, P2, P3] and a delivered version embedding P1 and P3,
                    // P3 is removed at i = 0. The loop then continues with P2, and no second
                    // version is planned for P3.
                    listeProcessus.RemoveWhere(p=>listeProcessus.IndexOf(p) > listeProcessus.IndexOf(processus) && versionLivree.ListeProcessusEmbarqueId.Contains(p.Id));
                }
                else
                {
                    // Matching ignores case, so a process labelled "ventes" reuses a header
                    // labelled "Ventes".
                    EnteteVersionParametrage enteteVersion = listeEntete.FirstOrDefault(e => string.Equals(e.Libelle, processus.Libelle, StringComparison.OrdinalIgnoreCase));
                    if (enteteVersion == null)
                    {
                        enteteVersion = new EnteteVersionParametrage()
                        {
                            Id = Guid.NewGuid(),
                            Libelle = processus.Libelle,
                            Masquer = false,
                            PerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif
                        };
                        // The new header is stored before any version references its Id.
                        busResult.Merge(ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.AjouterEnteteVersionParametrage(enteteVersion));
                    }
                    // When the header could not be saved, the result has failed and this process
                    // gets no version.
                    if(busResult.IsSuccess)
                    { 
                        listeLibelleVersionCreees.Add(enteteVersion.Libelle);
                        // The new version is numbered 1.0.0, with MillesimeDeBase set to the year
                        // after the current one.
                        busResult.Value.Add(new VersionParametrage()
                        {
                            Id = Guid.NewGuid(),
                            DateCreation = DateTime.Now,
                            DateLivraisonClient = null,
                            DateLivraisonTest = null,
                            Statut = EnumStatutVersion.EnComposition,
                            TypeVersion = EnumTypeVersion.Majeure,
                            PerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                            VersionMajeurId = null,
                            DomaineDeDiffusionId = null,
                            EtatValidation = EnumEtatValidation.EnCours,
                            NumeroMajeur = 1,
                            NumeroIntermediaire = 0,
                            NumeroRevision = 0,
                            EnteteVersionParametrageId = enteteVersion.Id,
                            BinaireMaxIntermediaire = null,
                            BinaireMaxMajeur = null,
                            BinaireMaxRevision = null,
                            BinaireMinIntermediaire = null,
                            BinaireMinMajeur = null,
                            BinaireMinRevision = null,
                            MillesimeDeBase = DateTime.Today.Year+1
                        }, new List<Guid> { processus.Id });
                    }
                }
            }

            return busResult;
        }
        #endregion

        #region ExporterListeDernieresVersionsCommand

        /// <summary>
        /// Display name : ExporterListeDernieresVersionsCommand
        /// Description : Exporte la liste de tous les correctifs livrés à chaque versions (trié par la dernière version)
        /// </summary>
        public ViewCommand ExporterListeDernieresVersionsCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(ExporterListeDernieresVersionsCommandProperty);
            }
        }

        /// <summary>
        /// Grouping by header keeps the latest production version and the latest test version of
        /// each header.
        /// </summary>
        private static void ExporterListeDernieresVersionsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e)
        {
            e.EntityView.ExporterListeVersion(v => v.Statut == EnumStatutVersion.EnProduction || v.Statut == EnumStatutVersion.EnTest, v => v.EnteteVersionParametrageId);
        }
        #endregion

        #region ExporterListeVersionsActivesCommand

        /// <summary>
        /// Display name : ExporterListeVersionsActivesCommand
        /// Description : Exporte la liste de tous les correctifs d'ajouter dans les versions actives
        /// </summary>
        public ViewCommand ExporterListeVersionsActivesCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(ExporterListeVersionsActivesCommandProperty);
            }
        }

        private static void ExporterListeVersionsActivesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e)
        {
            // Active version ids are read for the active perimeter first. If that read fails,
            // CheckBusinessResult handles the result and nothing is exported.
            var listeVersionIdActiveBr = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeVersionIdActive(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
            if (e.EntityView.CheckBusinessResult(listeVersionIdActiveBr))
            {
                // A version is exported only when it is both active and in production or test, and
                // then only if it is the highest of its header and status.
                e.EntityView.ExporterListeVersion(v => listeVersionIdActiveBr.Value.Contains(v.Id) && (v.Statut == EnumStatutVersion.EnProduction || v.Statut == EnumStatutVersion.EnTest), v => v.EnteteVersionParametrageId);
            }
        }
        #endregion


        #region ExporterToutesLesVersionsCommand

        /// <summary>
        /// Display name : ExporterToutesLesVersionsCommand
        /// Description : Exporte la liste de tous les correctifs livrés à chaque versions
        /// </summary>
        public ViewCommand ExporterToutesLesVersionsCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(ExporterToutesLesVersionsCommandProperty);
            }
        }

        private static void ExporterToutesLesVersionsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e)
        {
            // Grouping by Id makes each version its own group, so every version in production or
            // test is exported.
            e.EntityView.ExporterListeVersion(v => v.Statut == EnumStatutVersion.EnProduction || v.Statut == EnumStatutVersion.EnTest, v => v.Id);
        }

        /// <summary>
        /// Pending changes must save successfully first, otherwise nothing happens. The filtered
        /// versions are grouped by the given key, then by Statut, and the highest version by
        /// ObtenirVersion in each subgroup is kept. Example: a header with EnProduction versions
        /// 1.0.3 and 1.0.5 and an EnTest version 1.1.0 exports 1.0.5 and 1.1.0.
        /// </summary>
        private void ExporterListeVersion(Func<VersionParametrage, bool> filtreVersion, Func<VersionParametrage, Guid> groupeby)
        {
            if (Manager.SaveExecutedDefault(this))
            {
                List<VersionParametrage> listeVersionLivre = new List<VersionParametrage>();


                BusinessResult<List<VersionParametrage>> listeVersionBr = this.InstanceFor<VersionParametrageDataProvider>().ObtenirListeVersion();
                // When loading the versions fails, the list stays empty and no dialog opens.
                if (CheckBusinessResult(listeVersionBr))
                {
                    var listeVersion = listeVersionBr.Value.Where(filtreVersion);

                    foreach (var versionGroup in listeVersion.GroupBy(groupeby))
                    {
                        foreach (var versionParEtat in versionGroup.GroupBy(v => v.Statut))
                        {
                            var derniereVersion = versionParEtat.OrderByDescending(VersionParametrageRules.ObtenirVersion).FirstOrDefault();
                            if (derniereVersion != null)
                            {
                                listeVersionLivre.Add(derniereVersion);
                            }
                        }
                    }
                }
                // The form opens only when at least one version qualified.
                // ExportListeVersionUniquement asks it for the export without a delivery.
                if (listeVersionLivre.Count != 0)
                {
                    LivrerVersionsFormProxy.Instance.ShowDialog(new ParamLivrerVersion()
                    {
                        ListeVersion = listeVersionLivre,
                        EstPatch = false,
                        ExportListeVersionUniquement = true
                    });
                }
            }
        }


        #endregion

        #region Suppression des versions

        /// <summary>
        /// Extends the versionnable-content load parameter with the last version of a header.
        /// </summary>
        private class ParamChargerListeContenuVersion : ParamChargerListeContenuVersionnable
        {
            public VersionParametrage DerniereVersionEntete { get; set; }
        }

        #endregion

        #region INotificationModule Membres
        /// <summary>
        /// Gestion des notifications reçu d'un changement de paramétrage
        /// </summary>
        public NotificationManager NotificationManager
        {
            // Created on first access and reused after that. It listens only to
            // parameter-modification messages.
            get
            {
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                    _notificationManager.TypesMessageAEcouter = TypeMessageNotification.ModificationParametrage;
                }
                return _notificationManager;
            }
        }

        /// <summary>
        /// Forwards to the manager, which processes the queued messages.
        /// </summary>
        public void TraiterMessagesRecus()
        {
            NotificationManager.TraiterMessages();
        }

        /// <summary>
        /// When the module is recordable, the user is told that parameters changed and pending
        /// edits are cancelled before the reload. The reload itself runs in every case.
        /// </summary>
        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
            if (IsRecordable)
            {
                DialogBox.ShowInformation(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion.ModificationParametrageRealisees"));
                Manager.CancelExecutedDefault(this);
            }
            PreInitialisation();
        }

        /// <summary>
        /// Both providers are cleared before Initialiser(true), so the reload reads fresh versions
        /// and headers rather than earlier data.
        /// </summary>
        private void PreInitialisation()
        {
            VersionParametrageDataProvider.Clear();
            EnteteVersionParametrageDataProvider.Clear();
            this.Initialiser(true);
        }
        #endregion

    }
}
