/*
 * Implements the delivery-side rules of the version list. It builds the prompt shown before a
 * version is deleted and saves the domain's auto-activation flag. It selects or clears elements
 * that depend on the current one and checks a selection before packaging. It also sets the status
 * icons, proposes version numbers, fills the concerned processes, empties the caches and delivers
 * versions. Most service calls sit between StartWait and StopWait inside try/finally, so the wait
 * indicator is closed even when a call throws. _preferenceDomaine is shared:
 * ChargerPreferenceDomaine must fill it before ActivationAutoVersionProperty_Changed can save
 * anything, because the handler does nothing while it is null.
 */
#region Import

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion


namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{


    /// <summary>
    /// Classe des règles de gestion du module Liste des versions
    /// </summary>
    public partial class ListeVersionsModule : UIListModule<UILivraisonVersion, UILivraisonVersionView> , INotificationModule
    {
        /// <summary>
        /// Affiche la question avant la suppression d'une version
        /// </summary>
        private static void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<UILivraisonVersionView> e)
        {

            // Only the first item to delete shapes the message. With several items the prompt
            // names that version's Numero only, and with none the default Message is left
            // unchanged.
            UILivraisonVersionView version = e.DeleteItems.FirstOrDefault();
            if (version != null)
            {
                e.Message = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion.ConfirmationSuppressionVersion", version.Numero);
            }
        }

        /// <summary>
        /// Sur changement du flag d'activation automatique d'une version sur livraison du domaine
        /// </summary>
        private void ActivationAutoVersionProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<UILivraisonVersion>, ListeVersionsModule, Boolean> e)
        {
            // Stays null unless ChargerPreferenceDomaine ran for a domain perimeter and its
            // service call succeeded, so in other cases a flag change is not saved.
            if (_preferenceDomaine != null)
            {
                StartWait("ApplicationParametree.Commun.MessageGeneraux.EnregistrementEnCours");
                try
                {
                    // The flag is written into the shared preference object before the save, so
                    // that object holds the latest value for any later save.
                    _preferenceDomaine.AutoActivationSurLivraison = ActivationAutoVersion;
                    this.CheckBusinessResult(ServiceProviderHelper<IVersionParametrageService>.Instance.EnregistrerParametrageVersionDomaine(_preferenceDomaine));
                }
                finally
                {
                    StopWait();
                }
            }
        }

        /// <summary>
        /// Ceci permet de selectionner les éléments dépendant ( avec Verrou ) lors de la selection Automatique en Warning
        /// </summary>
        /// <param name="selectionner">Déterminer si l'on doit sélectionner ou désélectionner les éléments dépendant</param>
        private void SelectionnerLesElementsDependant(Boolean selectionner)
        {
            StartWait("ApplicationParametree.Administrer.MessageVersion.MessageCalculElementDependant");
            try
            {
                // Merges the version's content list with its versionable list and keeps one entry
                // per ElementAVersionnerId, the most recently modified. Sorting by
                // DateModification descending and taking each group's first element does this: two
                // entries for the same id modified at t1 < t2 leave only the t2 entry.
                IEnumerable<VersionElement> elementsToVersionne = this.CurrentItems.CurrentItem.Entity.ListeContenuVersion.Concat(this.CurrentItems.CurrentItem.Entity.ListeContenuVersionVersionnable)
                    .OrderByDescending(e => e.DateModification).GroupBy(e => e.ElementAVersionnerId).Select(g => g.First());

                // The parent searched for children is the current row of the versionable list, the
                // element whose selection just changed.
                List<VersionElement> listElementParent = new List<VersionElement> { this.CurrentItems.CurrentItem.ListeContenuVersionVersionnable.CurrentItem.Entity };
                IVersionParametrageStreamingService s = ServiceProviderHelper<IVersionParametrageStreamingService>.Instance;
                try
                {
                    // The streaming response is disposed by the using block, while the service
                    // proxy itself is released in the outer finally.
                    using (var responseListeElementEnfant = s.ObtenirListeDesElementEnfant(new ParametreObtenirListeElementsEnfants { ListeElementParentEntete = listElementParent, ListeElementDansProcessus = elementsToVersionne }))
                    {
                        var listeElementEnfant = responseListeElementEnfant.ToBusinessResult<List<VersionElement>>();
                        if (this.CheckBusinessResult(listeElementEnfant))
                        {
                            // Children are matched to rows of the versionable list by
                            // ElementAVersionnerId. The query is lazy and is evaluated inside
                            // UpdateSelection.
                            var elementAUpdate = this.CurrentItems.CurrentItem.ListeContenuVersionVersionnable
                                                     .Where(ecv => listeElementEnfant.Value.Any(ec => ec.ElementAVersionnerId.IsEqual(ecv.ElementAVersionnerId)));
                            // As UnselectRange shows, UpdateSelection takes the items to select
                            // first and the items to unselect second, so the empty list goes on
                            // the side not wanted.
                            if (selectionner)
                            {
                                this.CurrentItems.CurrentItem.ListeContenuVersionVersionnable.UpdateSelection(elementAUpdate, new List<VersionElementView>());
                            }
                            else
                            {
                                this.CurrentItems.CurrentItem.ListeContenuVersionVersionnable.UpdateSelection(new List<VersionElementView>(), elementAUpdate);
                            }
                        }
                    }
                }
                finally
                {
                    ServiceStreamingHelper.LibererServiceStreaming(s);
                }
            }
            finally
            {
                StopWait();
            }
        }

        /// <summary>
        /// On charge les préférences de domaine
        /// </summary>
        private void ChargerPreferenceDomaine()
        {
            // Preferences exist only for a domain perimeter; otherwise _preferenceDomaine keeps
            // its value and the auto-activation flag is not loaded.
            if (TypePerimetreDomaine)
            {
                var preferenceBR = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirParametrageVersionDomaine(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                if (this.CheckBusinessResult(preferenceBR))
                {
                    // When nothing is stored for the active perimeter, a new preference is built
                    // with a fresh Id and auto-activation on. It is only sent to the service when
                    // the flag later changes.
                    _preferenceDomaine = preferenceBR.Value ?? new ParametrageVersionDomaine{Id = Guid.NewGuid() , PerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,AutoActivationSurLivraison = true };
                    ActivationAutoVersion = _preferenceDomaine.AutoActivationSurLivraison;
                }
            }
        }

        /// <summary>
        /// Vérifie la sélection de la versioin pour générer un package
        /// </summary>
        private BusinessResult VerifierSelectionPourPackage(IEnumerable<UILivraisonVersionView> listeSelectionnee)
        {
            BusinessResult retour = new BusinessResult();
            // The archived check takes precedence: with any archived version selected, only that
            // error is raised, naming the first archived one, and the status mix is not examined.
            UILivraisonVersionView versionArchivee = listeSelectionnee.FirstOrDefault(v => v.DefinitionVersion.Statut == EnumStatutVersion.Archivee);
            if (versionArchivee != null)
            {
                // The header is fetched only to format the version label in the message. If that
                // fetch fails, its errors are merged and the archived-version error is not added.
                BusinessResult<EnteteVersionParametrage> res = InstanceFor<EnteteVersionParametrageDataProvider>(EnteteVersionParametrageDataProvider.DataProviderDescription).ObtenirEnteteVersionParametrage(versionArchivee.DefinitionVersion.EnteteVersionParametrageId);
                retour.Merge(res);
                if (retour.IsSuccess)
                {
                    retour.AddError(BusinessErrorKindsApplicationParametree.PackageInterditSurVersionArchivee, BusinessErrorResApplicationParametree.VersionParametrage.PackageInterditSurVersionArchivee, VersionParametrageRules.ObtenirVersionEnChaine(versionArchivee.DefinitionVersion.UpdatingEntity, res.Value, false));
                }
            }
            else
            if (listeSelectionnee.Any(v => v.DefinitionVersion.Statut == EnumStatutVersion.EnProduction))
            {
                // Only a mix of in-production and prepared versions is refused. For example
                // {EnProduction, EnProduction} passes, {EnProduction, Preparee} fails and
                // {Preparee} alone passes.
                if (listeSelectionnee.Any(v => v.DefinitionVersion.Statut == EnumStatutVersion.Preparee))
                {
                    retour.AddError(BusinessErrorKindsApplicationParametree.StatutsIncoherentsPourPackage, BusinessErrorResApplicationParametree.VersionParametrage.StatutsIncoherentsPourPackage);
                }
            }
            // An empty selection returns the result with no error added.
            return retour;
        }

        /// <summary>
        /// Applique la version sur les versions actives
        /// </summary>
        private void AppliquerVersionActive()
        {
            // Ids of the versions currently active in the active perimeter, used to choose each
            // row's icon.
            BusinessResult<List<Guid>> resVersionActive = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeVersionIdActive(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
            if (this.CheckBusinessResult(resVersionActive))
            {
                foreach (var version in this.CurrentItems)
                {
                    if (version.DefinitionVersion != null)
                    {
                        String chemin = null;
                        // Icon priority is active, then warning, then error. An active version in
                        // error still shows the active icon, and a version matching none of them
                        // gets null, which clears its icon.
                        if (resVersionActive.Value.Any(c => version.DefinitionVersion.Id.IsEqual(c)))
                        {
                            chemin = _imageVersionActive;
                        }
                        else if (version.DefinitionVersion.EtatValidation == EnumEtatValidation.Avertissement)
                        {
                            chemin = _imageVersionEnWarning;
                        }
                        else if (version.DefinitionVersion.EtatValidation == EnumEtatValidation.Erreur)
                        {
                            chemin = _imageVersionEnErreur;

                        }
                        version.DefinitionVersion.IconeEstVersionActive = chemin;
                    }
                }
            }

        }

        /// <summary>
        /// Applique la version majeur et le numéro de version par défaut sur la version en cours de création / modification
        /// </summary>
        /// <param name="version">TVersionParametrage </param>
        private void AppliquerVersionMajeureEtNumeroVersion(VersionParametrageView version)
        {
            // Without a header nothing can be compared, so no type or number is proposed.
            if (version.EnteteVersionParametrageId.IsNullOrEmpty())
            {
                return;
            }
            // Finds the highest major version of the same header in the active perimeter,
            // excluding this version by reference and comparing with ObtenirVersion. A null result
            // means no major version exists yet.
            UILivraisonVersionView versionMax = this.CurrentItems.Where(v => v.DefinitionVersion != version && v.DefinitionVersion.TypeVersion == EnumTypeVersion.Majeure
                && v.DefinitionVersion.PerimetreId.IsEqual(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif) && v.DefinitionVersion.EnteteVersionParametrageId.IsEqual(version.EnteteVersionParametrageId)).WhereMax(v => VersionParametrageRules.ObtenirVersion(v.DefinitionVersion.Entity));
            if (versionMax == null)
            {
                // With no earlier major version the new one must be major, so choosing an
                // intermediate type is disabled.
                version.TypeVersion = EnumTypeVersion.Majeure;
                version.DroitSelectionVersionIntermediaire = false;
            }
            else
            {
                version.DroitSelectionVersionIntermediaire = true;
            }

            // An intermediate version with no parent yet is attached to the highest major version
            // found above.
            if (version.TypeVersion == EnumTypeVersion.Intermediaire && version.VersionMajeurId.IsNullOrEmpty() && versionMax != null)
            {
                version.VersionMajeurId = versionMax.DefinitionVersion.Id;
            }

            // Second search: the highest version of any type for the same header, excluding this
            // one by Id and with no perimeter filter, compared on its three number parts. It is
            // the base for the proposed number, the vintage and the Bellatro bounds.
            UILivraisonVersionView versionmax = this.CurrentItems.Where(v => v.DefinitionVersion.EnteteVersionParametrageId.IsEqual(version.EnteteVersionParametrageId) && !v.DefinitionVersion.Id.IsEqual(version.Id)).WhereMax(v => VersionParametrageRules.ObtenirVersion(v.DefinitionVersion.NumeroMajeur, v.DefinitionVersion.NumeroIntermediaire, v.DefinitionVersion.NumeroRevision));
            if (versionmax != null && versionmax.DefinitionVersion != null)
            {
                // A number is proposed only when all three parts are empty and the version is
                // major or already linked to a major. The formatted number goes to the current
                // row's Numero, not to the version view.
                if ((!version.NumeroMajeur.HasValue) && (!version.NumeroIntermediaire.HasValue) && (!version.NumeroRevision.HasValue) && (version.TypeVersion == EnumTypeVersion.Majeure || !version.VersionMajeurId.IsNullOrEmpty()))
                {
                    Numerotation num = VersionParametrageRules.ProposerNumerotation(version.TypeVersion, versionmax.DefinitionVersion.UpdatingEntity);
                    this.CurrentItems.CurrentItem.Numero = VersionParametrageRules.ObtenirVersionFormatee(num.NumeroMajeur, num.NumeroIntermediaire, num.NumeroRevision);
                }
                // The Bellatro bounds live on the parent list row, so they are copied only when
                // the version view belongs to such a row.
                UILivraisonVersionView ex = version.ParentView as UILivraisonVersionView;
                // An unset base vintage is inherited from the highest version. Values the user
                // already entered, here and in the Bellatro bounds, are never overwritten.
                if (!version.MillesimeDeBase.HasValue)
                {
                    version.MillesimeDeBase = versionmax.DefinitionVersion.MillesimeDeBase;
                }
                if (ex != null)
                {
                    if (String.IsNullOrWhiteSpace(ex.VersionBellatroMax))
                    {
                        ex.VersionBellatroMax = versionmax.VersionBellatroMax;
                    }
                    if (String.IsNullOrWhiteSpace(ex.VersionBellatroMin))
                    {
                        ex.VersionBellatroMin = versionmax.VersionBellatroMin;
                    }
                }
            }
            else if (version.TypeVersion == EnumTypeVersion.Majeure)
            {
                // First version of a header: a major version starts at the formatted number 1.0.0,
                // while an intermediate one gets no proposal.
                this.CurrentItems.CurrentItem.Numero = Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrageRules.ObtenirVersionFormatee(1, 0, 0);
            }
        }

        /// <summary>
        /// Renseigne la liste des processus concerné par la version
        /// </summary>
        private static BusinessResult RenseignerProcessusConcerne(UILivraisonVersion livraison)
        {
            BusinessResult<List<ProcessusConcerne>> result = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeProcessusConcerne(livraison.DefinitionVersion.Id);
            if (result.IsSuccess)
            {
                livraison.ListeProcessusConcerne = result.Value;
            }
            else
            {
                // On failure the list is set empty rather than left null, so the embedded-process
                // query below still runs. The failure itself is returned to the caller.
                livraison.ListeProcessusConcerne = new List<ProcessusConcerne>();
            }
            // on en profite pour compléter la liste des processus pour l'ecran intermédiaire
            livraison.ListeProcessusEmbarqueId = new List<Guid>(livraison.ListeProcessusConcerne
                .Where(p => p.TypeProcessusConcerne == EnumTypeProcessusConcerne.Embarque).Select(p => p.ProcessusId));
            // Returned even though both lists were filled, so the caller can still report a failed
            // service call.
            return result;
        }


        /// <summary>
        /// Empties the static caches of several providers directly, then the caches of provider
        /// instances obtained from objectProvider, then delegates to
        /// CacheApplicationParametreeHelper. The wait indicator is closed even if one of the clears
        /// throws.
        /// </summary>
        public static void ClearAllCache(IObjectProvider objectProvider)
        {
            StartWait("ApplicationParametree.Administrer.MessageVersion.ClearAllCache");
            try
            {
                VersionParametrageDataProvider.Clear();
                ParamBrancheDataProvider.Clear();
                DomaineDestinataireDataProvider.Clear();
                EnteteVersionParametrageDataProvider.Clear();
                PackagerDataProvider.Clear();
                UtilisateurModificateurDataProvider.Clear();
                ArborescenceClasseMetierDataProvider.Clear();
                UIMenuPourLookupDataProvider.ClearCache();
                // These caches are cleared on the instances that objectProvider returns for each
                // description, so the provider passed in decides which instances are emptied.
                objectProvider.InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ClearCache();
                objectProvider.InstanceFor<NupleDataProvider>(NupleDataProvider.DataProviderDescription).ClearCache();
                objectProvider.InstanceFor<ProcessusDataProvider>(ProcessusDataProvider.DataProviderDescription).ClearCache();
                objectProvider.InstanceFor<ParamArbreDataProvider>(ParamArbreDataProvider.DataProviderDescription).ClearCache();
                objectProvider.InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ClearCache();
                objectProvider.InstanceFor<ParamLogoDataProvider>(ParamLogoDataProvider.DataProviderDescription).ClearCache();
                objectProvider.InstanceFor<UIEcranDevDataProvider>(UIEcranDevDataProvider.DataProviderDescription).ClearCache();
                objectProvider.InstanceFor<ElementBrameRioDataProvider>(ElementBrameRioDataProvider.DataProviderDescription).ClearCache();
                CacheApplicationParametreeHelper.ClearAllCache(objectProvider);
            }
            finally
            {
                StopWait();
            }
        }

        /// <summary>
        /// Livre une liste de version dans le même package
        /// </summary>
        private static BusinessResult<Boolean> LivrerListeVersion(IEnumerable<VersionParametrage> listeVersionALivrer, Boolean poserQuestion)
        {
            BusinessResult<Boolean> result = new BusinessResult<Boolean>();
            // The destination depends only on the first version's status: EnProduction sends the
            // whole list to Production, anything else to Test. The list must not be empty, since
            // First throws on an empty sequence.
            var versionDiffusee = listeVersionALivrer.First().Statut == EnumStatutVersion.EnProduction;
            EnumTypeDestinationPackage destination = versionDiffusee ? EnumTypeDestinationPackage.Production : EnumTypeDestinationPackage.Test;
            // With poserQuestion false the confirmation is skipped. If the user cancels, the
            // result is returned without any call, its Value left at false.
            if (!poserQuestion || DialogBox.Confirm("ApplicationParametree.Administrer.MessageVersion.LivrerVersionSansPackage", destination.GetResourceString()) == MessageBoxResult.OK)
            {
                // Computing dependent processes is offered only for a production delivery. Because
                // && short-circuits, a test delivery never asks the question.
                var calculprocessusDependant = versionDiffusee && DialogBox.Confirm("ApplicationParametree.Administrer.MessageVersion.QuestionCalculProcessus") == MessageBoxResult.OK;
                Wait.EnableWaitStatus();
                Wait wait = new Wait();
                try
                {
                    // The whole list is checked before any version is delivered. Delivery
                    // continues only if the merged result succeeds and the check returns true.
                    var resVerif = LivrerVersionsModule.VerifierParametrage(false, false, destination, listeVersionALivrer, true);
                    result.Merge(resVerif);
                    if (result.IsSuccess && resVerif.Value)
                    {
                        result.Value = true;
                        // One gauge step per delivery, plus one per dependency computation when it
                        // was accepted. For example, 3 versions with the computation give 6 steps,
                        // each advanced by ProgressOne.
                        wait.Start(WaitDialogMode.Jauge, WaitOptions.None, listeVersionALivrer.Count() * (calculprocessusDependant ? 2 : 1));
                        try
                        {
                            foreach (var version in listeVersionALivrer)
                            {
                                if (calculprocessusDependant)
                                {
                                    wait.Status = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion.CalculProcessusDependant");
                                    // Errors are merged but do not stop the loop, so the later
                                    // versions are still computed and delivered and the result
                                    // gathers every failure.
                                    result.Merge(ServiceProviderHelper<IVersionParametrageService>.Instance.CalculerProcessusDependant(version.Id
                                                                                                                                       , UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise
                                                                                                                                       , UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif));
                                    wait.ProgressOne();
                                }
                                wait.Status = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion.LivraisonVersion");
                                result.Merge(ServiceProviderHelper<IVersionParametrageService>.Instance.LivrerVersion(version, destination, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.EstPosteReseauLanlavik));
                                wait.ProgressOne();
                            }
                        }
                        finally
                        {
                            // The gauge is stopped in its own finally before the outer finally
                            // disables the wait status, so both are undone even when a service
                            // call throws.
                            wait.Stop();
                        }
                    }
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }
            }
            return result;
        }

        #region utilitaire

        /// <summary>
        /// Retire une liste d'élément
        /// </summary>
        private static void RemoveRange<TEntityView>(ListView<TEntityView> liste, IEnumerable<TEntityView> listeElement) where TEntityView : OwnedEditableObjectBase
        {
            // Removal works through the selection. Any previous selection is cleared and lost,
            // then only the given elements are selected and removed.
            liste.UnselectAll();
            liste.UpdateSelection(listeElement, new List<TEntityView>());

            // Nothing is removed when none of the given elements could be selected. Otherwise the
            // current item is moved onto a selected one when it is not among them, before the
            // selected items are removed.
            if (liste.SelectedItems.Count > 0)
            {
                if (!liste.SelectedItems.Contains(liste.CurrentItem))
                {
                    liste.MoveCurrentTo(liste.SelectedItems.First());
                }
                liste.RemoveSelectedItems();
            }
        }

        /// <summary>
        /// Déselectionne les éléments concerné par un prédicat 
        /// </summary>
        /// <param name="liste">La collection dont on souhaite déselectionner les éléments concerné </param>
        /// <param name="predicat">Le prédicat permettant de </param>
        private static void UnselectWhere<TEntityView>(ListView<TEntityView> liste, Func<TEntityView, Boolean> predicat) where TEntityView : OwnedEditableObjectBase
        {
            // Matches are copied into a list before the selection changes, so the predicate is not
            // evaluated while the selection is being updated.
            var listElement = liste.Where(predicat).ToList();
            UnselectRange(liste, listElement);
        }

        /// <summary>
        /// Déselectionne une liste d'éléments dans la liste
        /// </summary>
        /// <param name="liste">La collection dont on souhaite déselectionner les éléments concerné </param>
        /// <param name="listeElement">Liste des éléments à déselectionner</param>
        private static void UnselectRange<TEntityView>(ListView<TEntityView> liste, IEnumerable<TEntityView> listeElement) where TEntityView : OwnedEditableObjectBase
        {
            liste.UpdateSelection(new List<TEntityView>(), listeElement);
        }

        /// <summary>
        /// Obtient la liste des éléments correspondant à la liste des éléments conflit à partir d'une liste d'élément
        /// </summary>
        /// <param name="listeARetirer">Liste des éléments conflits à comparer avec la liste</param>
        /// <param name="listeElement">Liste d'élément à traiter</param>
        /// <param name="obtenirElementAComparer">Fonction de récupération de l'élément à comparer à partir du Conflit</param>
        /// <returns> L'ensemble des éléments correspondant à la liste des conflits</returns>
        private static IEnumerable<VersionElementView> ObtenirElementContenuDepuisListe(IEnumerable<UIConflitVersionElement> listeARetirer, ICollection<VersionElementView> listeElement, Func<UIConflitVersionElement, VersionElement> obtenirElementAComparer)
        {
            // A null conflict list yields nothing. As an iterator, the method runs only when the
            // caller enumerates it.
            if (listeARetirer != null)
            {
                foreach (var conf in listeARetirer)
                {
                    VersionElement elementAComparer = obtenirElementAComparer(conf);
                    // For each conflict, the first element equal to the compared entity under
                    // AreEquals is yielded. Conflicts without a match are skipped, and one element
                    // is yielded twice if two conflicts match it.
                    VersionElementView elementASupprimer = listeElement.FirstOrDefault(element => ConflitVersionElementRules.AreEquals(elementAComparer, element.Entity, true));
                    if (elementASupprimer != null)
                    {
                        yield return elementASupprimer;
                    }
                }
            }
        }
        #endregion
    }
}
