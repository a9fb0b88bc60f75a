/*
 * Event handling for a list module of parameterization versions. Initialiser reads every version
 * from a data provider, keeps those the current perimeter and workstation may see, and wraps each
 * in a UILivraisonVersion before selection, sort and preferences are reapplied. On save, a single
 * added, modified or deleted version is sent to IVersionParametrageService, and after a save the
 * current item's processes, sort and contents are refreshed. Validation handlers require embedded
 * processes on versions in composition, a number above the latest version of the same header, and
 * a single version in composition per header. Content lists load lazily whenever the current item
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class ListeVersionsModule : UIListModule<UILivraisonVersion, UILivraisonVersionView>, INotificationModule
    {
        /// <summary>
        /// Contexte de l'application paramétrée en cours.
        /// </summary>
        private static ApplicationParametreeUIContext UIContext => UIContextBase<ApplicationParametreeUIContext>.DefaultContext;

        #region IListeModule Members

        /// <summary>
        /// Rebuilds the whole list from the provider; when garderSelection is true the previous
        /// numeric position is reselected, otherwise the first row is.
        /// </summary>
        public void Initialiser(bool garderSelection)
        {
            // Paired with StopWait in the finally block, so the wait indicator is cleared even if
            // loading throws.
            StartWait("ApplicationParametree.Administrer.MessageVersion.MessageChargementVersion");
            try
            {
                List<UILivraisonVersion> listeVersions = new List<UILivraisonVersion>();

                VersionParametrageDataProvider dataProvider = InstanceFor<VersionParametrageDataProvider>(VersionParametrageDataProvider.DataProviderDescription);
                BusinessResult<List<VersionParametrage>> result = dataProvider.ObtenirListeVersion();

                if (CheckBusinessResult(result))
                {
                    // A version is kept if it is in production, belongs to the active perimeter,
                    // or, on a network workstation, is not in composition; versions in error are
                    // always dropped. Example: a composition version of another perimeter on a
                    // network workstation is excluded, while an error version of the active
                    // perimeter is also excluded.
                    foreach (VersionParametrage definitionVersion in result.Value.Where(v => (v.Statut == EnumStatutVersion.EnProduction || Lanlavik.GuidHelper.IsEqual(v.PerimetreId, UIContext.PerimetreIdActif) 
                                                                                            || (UIContext.EstPosteReseauLanlavik && v.Statut != EnumStatutVersion.EnComposition)) && v.Statut != EnumStatutVersion.EnErreur))
                    {
                        UILivraisonVersion version = new UILivraisonVersion
                                                         {
                                                             DefinitionVersion = definitionVersion,
                                                             Numero = VersionParametrageRules.ObtenirVersionFormatee(definitionVersion),
                                                             VersionBellatroMin = VersionParametrageRules.ObtenirVersionBinaireMinFormatee(definitionVersion),
                                                             VersionBellatroMax = VersionParametrageRules.ObtenirVersionBinaireMaxFormatee(definitionVersion),
                                                             ListeContenuVersion = null,
                                                             ListeElementASupprimerSuiteConflit = new List<VersionElement>()
                                                         };

                        // On failure the loop stops: this version and all later ones are left out,
                        // but versions already collected are still loaded.
                        if (!CheckBusinessResult(RenseignerProcessusConcerne(version)))
                        {
                            break;
                        }

                        listeVersions.Add(version);
                    }
                }

                // The position must be read before LoadFrom replaces the items.
                int index = 0;
                if (garderSelection)
                {
                    index = CurrentItems.CurrentPosition;
                }

                CurrentEntities.LoadFrom(listeVersions);

                AppliquerVersionActive();

                // Sorting runs after loading, and the saved position is applied to the sorted
                // view, so it selects by row index rather than by version.
                AppliquerTri();

                ChargerPreferenceDomaine();

                // MoveCurrentToPosition is skipped when the filtered list is empty.
                if (CurrentItems.Count > 0)
                {
                    CurrentItems.MoveCurrentToPosition(index);
                }
            }
            finally
            {
                StopWait();
            }
        }

        /// <summary>
        /// Only one entity is saved per pass: the first added one, otherwise the first modified
        /// one; deletions are handled only when nothing was added or modified.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            StartWait("ApplicationParametree.Commun.MessageGeneraux.EnregistrementEnCours");
            try
            {
                if (AddedEntities.Count > 0 || ModifiedEntities.Count > 0)
                {
                    if (AddedEntities.Count > 0)
                    {
                        // The view is looked up in CurrentItems because the embedded process ids
                        // are read from the view, not from the added entity.
                        UILivraisonVersionView version = CurrentItems.FirstOrDefault(c => Lanlavik.GuidHelper.IsEqual(c.DefinitionVersion.Id, AddedEntities[0].DefinitionVersion.Id));
                        if (version == null || !CheckBusinessResult(ServiceProviderHelper<IVersionParametrageService>.Instance.AjouterVersionParametrage(AddedEntities[0].DefinitionVersion, version.ListeProcessusEmbarqueId)))
                        {
                            // Returning here skips ClearAllCache, while the finally block still
                            // stops the wait indicator.
                            return;
                        }
                    }
                    else if (ModifiedEntities.Count > 0)
                    {
                        UILivraisonVersionView version = CurrentItems.FirstOrDefault(c => Lanlavik.GuidHelper.IsEqual(c.DefinitionVersion.Id, ModifiedEntities[0].DefinitionVersion.Id));
                        IEnumerable<VersionElement> elementsAAjouter = null;
                        IEnumerable<VersionElement> elementsASupprimerVersionnable = null;
                        IEnumerable<VersionElement> elementsAAjouterVersionnable = null;
                        IEnumerable<VersionElement> elementsASupprimer = null;
                        // Only conflict elements added since the last save are sent.
                        IEnumerable<VersionElement> elementsASupprimerConflit = UILivraisonVersionView.ListeElementASupprimerSuiteConflitProperty.GetAddedItems(version.ListeElementASupprimerSuiteConflit);

                        // Each content list is diffed only when it is non-null; a null list passes
                        // null for both its added and removed sets.
                        if (version.ListeContenuVersionVersionnable != null)
                        {
                            elementsAAjouter = UILivraisonVersionView.ListeContenuVersionVersionnableProperty.GetAddedItems(version.ListeContenuVersionVersionnable);
                            elementsASupprimerVersionnable = UILivraisonVersionView.ListeContenuVersionVersionnableProperty.GetRemovedItems(version.ListeContenuVersionVersionnable);
                        }

                        if (version.ListeContenuVersion != null)
                        {
                            elementsAAjouterVersionnable = UILivraisonVersionView.ListeContenuVersionProperty.GetAddedItems(version.ListeContenuVersion);
                            elementsASupprimer = UILivraisonVersionView.ListeContenuVersionProperty.GetRemovedItems(version.ListeContenuVersion);
                        }

                        // The five element sets are passed to the service in this order; a failed
                        // result skips the cache clearing below.
                        if (!CheckBusinessResult(ServiceProviderHelper<IVersionParametrageService>.Instance.ModifierVersionParametrage(ModifiedEntities[0].DefinitionVersion, elementsAAjouter, elementsASupprimerVersionnable, elementsAAjouterVersionnable, elementsASupprimer, elementsASupprimerConflit)))
                        {
                            return;
                        }
                    }
                }
                else if (DeletedEntities.Count > 0)
                {
                    UILivraisonVersion version = DeletedEntities.First();
                    // A successful result whose Value is false means the server refused the
                    // deletion.
                    BusinessResult<bool> ressultVersionPasSupprimable = ServiceProviderHelper<IVersionParametrageService>.Instance.SupprimerVersionParametrage(version.DefinitionVersion.Id);

                    // The warning and e.Success = false apply only when the call itself succeeded;
                    // a failed call is reported by CheckBusinessResult and leaves e.Success
                    // unchanged.
                    if (CheckBusinessResult(ressultVersionPasSupprimable) && !ressultVersionPasSupprimable.Value)
                    {
                        DialogBox.Warning("ApplicationParametree.Administrer.MessageVersion.SuppressionVersionImpossible", version.Numero);
                        e.Success = false;
                    }
                }

                // Reached on every path without an early return, including deletions refused by
                // the server.
                ClearAllCache(this);
            }
            finally
            {
                StopWait();
            }
        }

        /// <summary>
        /// Recomputes the current item's processes, then re-sorts and starts any missing content
        /// loads; it relies on a current item being present after a save.
        /// </summary>
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            CheckBusinessResult(RenseignerProcessusConcerne(CurrentItems.CurrentItem.Entity));

            AppliquerTri();
            LancerChargementsContenu(CurrentItems.CurrentItem);
        }

        /// <summary>
        /// Leaves the order unchanged while a row is being edited.
        /// </summary>
        private void AppliquerTri()
        {
            if (!CurrentItems.IsEditing)
            {
                CurrentItems.SortDescriptions.Clear();
                // Newest creation date first, then header id ascending. Example: two versions
                // created the same day are ordered by their header id.
                CurrentItems.SortDescriptions.Add(new SortDescription(UILivraisonVersionView.DefinitionVersionProperty.Name + "." + VersionParametrageView.DateCreationProperty.Name, ListSortDirection.Descending));
                CurrentItems.SortDescriptions.Add(new SortDescription(UILivraisonVersionView.DefinitionVersionProperty.Name + "." + VersionParametrageView.EnteteVersionParametrageIdProperty.Name, ListSortDirection.Ascending));
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Reloads only if pending changes were saved or none were pending.
        /// </summary>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            if (this.SaveWithCheckedState())
            {
                PreInitialisation();
            }
        }

        /// <summary>
        /// Only the delete command is constrained here; other commands are left as they are.
        /// </summary>
        private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                // Deletion requires a non-recordable module, a current version in composition that
                // is not shown as the active version, and membership in the active perimeter.
                e.CanExecute = !e.Module.IsRecordable
                               && CurrentItems.CurrentItem != null
                               && CurrentItems.CurrentItem.DefinitionVersion.Statut == EnumStatutVersion.EnComposition
                               && !string.Equals(CurrentItems.CurrentItem.DefinitionVersion.IconeEstVersionActive, _imageVersionActive)
                               && Lanlavik.GuidHelper.IsEqual(CurrentItems.CurrentItem.DefinitionVersion.PerimetreId, UIContext.PerimetreIdActif);
                if (e.CanExecute)
                {
                    // A version is also kept if any listed version names it as its major version.
                    e.CanExecute = !CurrentItems.Any(c => Lanlavik.GuidHelper.IsEqual(c.DefinitionVersion.VersionMajeurId, CurrentItems.CurrentItem.DefinitionVersion.Id));
                    if (e.CanExecute)
                    {
                        // Deletion stays disabled until the contents are loaded, and is refused if
                        // any content element implements IVisibilite and is not visible.
                        e.CanExecute = CurrentItems.CurrentItem?.ListeContenuVersion != null && !CurrentItems.CurrentItem.ListeContenuVersion.Any(elt => elt.ElementVersionne is IVisibilite && !((IVisibilite)elt.ElementVersionne).EstVisible);
                    }
                }
            }
        }

        /// <summary>
        /// Blocks removing any process embedded by the latest other version of the same header;
        /// adding processes is allowed. Example: the latest version embeds {A, B} and the proposal
        /// is {A, C}, so B is missing and the change is cancelled.
        /// </summary>
        private void ListeProcessusEmbarqueIdProperty_ItemsChanging(object sender, PrimitiveItemsChangingEventArgs<Guid> e)
        {
            UILivraisonVersionView derniereVersion = ObtenirDerniereVersionProduite(CurrentItems.CurrentItem.DefinitionVersion.EnteteVersionParametrageId, false, CurrentItems.CurrentItem.DefinitionVersion.Id);
            
            if (derniereVersion != null && derniereVersion.ListeProcessusEmbarqueId.Any(g => !(e.ProposedItems.Contains(g))))
            {
                CheckBusinessError(BusinessErrorKindsApplicationParametree.LibelleErreurModificationProcessus, BusinessErrorResApplicationParametree.VersionParametrage.LibelleErreurModificationProcessus);
                e.CancelItems = true;
            }
        }

        private static void ListeContenuVersionProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<VersionElementView> e)
        {
            e.Message = null;
        }

        /// <summary>
        /// A change of version type recomputes the major version and the version number.
        /// </summary>
        private void TypeVersionProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<VersionParametrage, VersionParametrageView, EnumTypeVersion?> e)
        {
            AppliquerVersionMajeureEtNumeroVersion(e.EntityView);
        }

        /// <summary>
        /// A header change also copies the embedded processes from that header's latest other
        /// version, archived ones included, or starts an empty list when no such version exists.
        /// </summary>
        private void EnteteVersionParametrageIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<VersionParametrage, VersionParametrageView, Guid> e)
        {
            AppliquerVersionMajeureEtNumeroVersion(e.EntityView);
            // An empty header id leaves the process list unchanged.
            if (!e.CurrentValue.IsNullOrEmpty())
            {
                UILivraisonVersionView version = e.EntityView.ParentView as UILivraisonVersionView;
                if (version != null)
                {
                    UILivraisonVersionView derniereVersion = ObtenirDerniereVersionProduite(e.CurrentValue, false, e.EntityView.Id);
                    if (derniereVersion != null)
                    {
                        version.ListeProcessusEmbarqueId = derniereVersion.ListeProcessusEmbarqueId;
                    }
                    else
                    {
                        version.ListeProcessusEmbarqueId = new List<Guid>();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the listed version of the given header with the highest ObtenirVersion,
        /// excluding versionId itself and, if requested, archived versions; null when none match.
        /// Example: 1.0, 1.2 and archived 2.0 with exclureArchivee true gives 1.2.
        /// </summary>
        private UILivraisonVersionView ObtenirDerniereVersionProduite(Guid enteteVersionParametrageId, bool exclureArchivee, Guid versionId)
        {
            return CurrentItems.Where(c => Lanlavik.GuidHelper.IsEqual(c.DefinitionVersion.EnteteVersionParametrageId, enteteVersionParametrageId) && !Lanlavik.GuidHelper.IsEqual(c.DefinitionVersion.Id, versionId)
                                           && (!exclureArchivee || c.DefinitionVersion.Statut != EnumStatutVersion.Archivee)).OrderByDescending(c => c.DefinitionVersion.Entity.ObtenirVersion()).FirstOrDefault();
        }

        /// <summary>
        /// Returns the version of the same header with the highest number strictly below this
        /// one's, or null when it is the lowest.
        /// </summary>
        private UILivraisonVersionView ObtenirVersionPrecedenteProduite(VersionParametrageView version)
        {
            Version versionSystem = version.Entity.ObtenirVersion();

            return CurrentItems.Where(c => Lanlavik.GuidHelper.IsEqual(c.DefinitionVersion.EnteteVersionParametrageId, version.EnteteVersionParametrageId)
                                           && c.DefinitionVersion.Entity.ObtenirVersion() < versionSystem).OrderByDescending(c => c.DefinitionVersion.Entity.ObtenirVersion()).FirstOrDefault();
        }

        /// <summary>
        /// The base vintage is mandatory only when the active perimeter is an establishment; the
        /// uniqueness check for composition runs for every perimeter.
        /// </summary>
        private void VersionParametrageViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<VersionParametrage, VersionParametrageView> e)
        {
            VersionParametrageView version = e.EntityView;
            if (UIContext.PerimetreActif.TypePerimetre == EnumPerimetre.Etablissement)
            {
                if (!version.MillesimeDeBase.HasValue)
                {
                    e.BusinessResult.AddError(() => version.MillesimeDeBase, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                }
            }

            e.BusinessResult.Merge(VerifierEnteteEnComposition(version.Statut, version));
        }

        /// <summary>
        /// The number check runs only when no earlier error was found and the version is in
        /// composition.
        /// </summary>
        private void UILivraisonVersionViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<UILivraisonVersion, UILivraisonVersionView> e)
        {
            UILivraisonVersionView version = e.EntityView;

            if (version.EstEnComposition && version.ListeProcessusEmbarqueId.IsNullOrEmpty())
            {
                e.BusinessResult.AddError(() => version.ListeProcessusEmbarqueId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }

            if (e.BusinessResult.IsSuccess && version.DefinitionVersion.Statut == EnumStatutVersion.EnComposition)
            {
                UILivraisonVersionView derniereVersionProduite = ObtenirDerniereVersionProduite(version.DefinitionVersion.EnteteVersionParametrageId, true, version.DefinitionVersion.Id);
                // Archived versions are ignored when comparing. Example: with a latest
                // non-archived version of 2.1, entering 2.1 fails and 2.2 passes.
                if (derniereVersionProduite != null && version.DefinitionVersion.Entity.ObtenirVersion() <= derniereVersionProduite.DefinitionVersion.Entity.ObtenirVersion())
                {
                    e.BusinessResult.AddError(() => version.Numero, BusinessErrorKindsApplicationParametree.NumeroVersionTropFaible, BusinessErrorResApplicationParametree.VersionParametrage.NumeroVersionTropFaible, derniereVersionProduite.Numero);
                }
            }
        }

        /// <summary>
        /// Reports an error on the header id when another listed version of the same header,
        /// identified by a different Id, is already in composition.
        /// </summary>
        private BusinessResult VerifierEnteteEnComposition(EnumStatutVersion statutAVerifier, VersionParametrageView version)
        {
            BusinessResult result = new BusinessResult();
            if (statutAVerifier == EnumStatutVersion.EnComposition)
            {
                if (CurrentItems.Any(c => !Lanlavik.GuidHelper.IsEqual(c.DefinitionVersion.Id, version.Id) && Lanlavik.GuidHelper.IsEqual(version.EnteteVersionParametrageId, c.DefinitionVersion.EnteteVersionParametrageId) 
                                          && c.DefinitionVersion.Statut == EnumStatutVersion.EnComposition))
                {
                    result.AddError(() => version.EnteteVersionParametrageId, BusinessErrorKindsApplicationParametree.VersionEnCompositionDejaPresente, BusinessErrorResApplicationParametree.VersionParametrage.VersionEnCompositionDejaPresente);
                }
            }

            return result;
        }

        /// <summary>
        /// The version lookup always lists administrative versions with short labels and no element
        /// or element-type filter.
        /// </summary>
        private static void VersionLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamVersionElementVersionne> e)
        {
            e.Params.ElementVersionneId = null;
            e.Params.TypeElement = null;
            e.Params.TypeVersion = EnumTypeVersion.Administrative;
            e.Params.LibelleCourt = true;
        }

        /// <summary>
        /// The add button opens the header entry dialog; its callback puts both the current item
        /// and its definition into edit state before assigning the new header id.
        /// </summary>
        private void EnteteVersionParametrageLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupCommun> e)
        {
            e.Params.CommandeBoutonAjouter = () => SaisieEnteteVersionParametrageFormProxy.Instance.ShowDialog(new Action<Guid>(enteteId =>
                                                                                                            {
                                                                                                                CurrentItems.CurrentItem.CheckEditState();
                                                                                                                CurrentItems.CurrentItem.DefinitionVersion.CheckEditState();
                                                                                                                CurrentItems.CurrentItem.DefinitionVersion.EnteteVersionParametrageId = enteteId;
                                                                                                            }));
        }

        /// <summary>
        /// Processes embedded by versions of other headers are hidden unless a version of the
        /// current header also embeds them. Example: P used by headers H1 and H2, with H2 current,
        /// is removed from the hidden set and stays visible.
        /// </summary>
        private void ProcessusConcerneLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupLocal<Processus>> e)
        {
            if (CurrentItems.CurrentItem != null)
            {
                ProcessusDataProvider dataProvider = InstanceFor<ProcessusDataProvider>(ProcessusDataProvider.DataProviderDescription);
                BusinessResult<List<Processus>> resultat = dataProvider.ObtenirListeProcessus();
                // When the provider call fails, the display list is left untouched.
                if (CheckBusinessResult(resultat))
                {
                    HashSet<Guid> listeProcessusDejaUtilise = new HashSet<Guid>();
                    listeProcessusDejaUtilise.AddRange(CurrentItems.Where(v => !Lanlavik.GuidHelper.IsEqual(v.DefinitionVersion.EnteteVersionParametrageId, CurrentItems.CurrentItem.DefinitionVersion.EnteteVersionParametrageId)).SelectMany(v => v.ListeProcessusEmbarqueId));
                    // Removal runs after the additions, so the current header's own processes win
                    // over the other headers' usage.
                    listeProcessusDejaUtilise.RemoveRange(CurrentItems.Where(v => Lanlavik.GuidHelper.IsEqual(v.DefinitionVersion.EnteteVersionParametrageId, CurrentItems.CurrentItem.DefinitionVersion.EnteteVersionParametrageId)).SelectMany(v => v.ListeProcessusEmbarqueId));
                    e.Params.ListeElementAAfficher = resultat.Value.Where(p => !listeProcessusDejaUtilise.Contains(p.Id));
                }
            }
            else
            {
                e.Params.ListeElementAAfficher = new List<Processus>();
            }
        }

        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<UILivraisonVersionView> e)
        {
            LancerChargementsContenu(e.NewCurrentItem);
        }

        /// <summary>
        /// New versions are skipped; each list is loaded only while it is null and no load for it
        /// is already running, so repeated selection changes do not start duplicate loads.
        /// </summary>
        private void LancerChargementsContenu(UILivraisonVersionView version)
        {
            if (version != null && !version.IsAdding && !version.IsAdded)
            {
                if (!version.ChargementContenuVersionEnCours && version.ListeContenuVersion == null)
                {
                    LancerRenseignerListeContenuAsync(version);
                }

                if (!version.ChargementContenuVersionnableEnCours && version.ListeContenuVersionVersionnable == null)
                {
                    LancerRenseignerListeContenuVersionnableAsync(version);
                }
            }
        }

        #endregion
    }
}
