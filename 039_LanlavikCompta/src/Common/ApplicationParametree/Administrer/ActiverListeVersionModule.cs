/*
 * Lets the user choose, for each combination of header, status and perimeter, which parameter
 * version is active, then sends that choice to the version service. Initialiser builds one row per
 * header, perimeter and status (Diffusion or EnProduction) that has versions left after the
 * compatibility filter, and preselects the currently active version. A view command sets every row
 * to its newest version. The save handler, subscribed in the constructor, validates the modified
 * rows and calls the service to activate or deactivate versions, then clears the version caches.
 * The partial view class sets up the version lookup of each row so it searches within that row's
 * header, status and perimeter.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using UIContext = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.ApplicationParametree.Commun.ApplicationParametreeUIContext>;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module du composant <see cref="ActiverListeVersionCompo"/>.
    /// </summary>
    public class ActiverListeVersionModule : UIListModule<UIActivationVersionParametrage, UIActivationVersionParametrageView>
    {
        /// <summary>
        /// Registers the command that moves every displayed row to its newest version; execution
        /// goes to ActiverToutesDerniereVersionCommandProperty_Execute.
        /// </summary>
        public static readonly ViewCommandProperty<ActiverListeVersionModule> ActiverToutesDerniereVersionCommandProperty = new ViewCommandProperty<ActiverListeVersionModule>("ActiverToutesDerniereVersionCommand", ActiverToutesDerniereVersionCommandProperty_Execute);
        public ViewCommand ActiverToutesDerniereVersionCommand
        {
            get { return GetValue(ActiverToutesDerniereVersionCommandProperty); }
        }
        private static void ActiverToutesDerniereVersionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ActiverListeVersionModule> e)
        {
            // Reads the full version list from the data provider; if that result fails
            // CheckBusinessResult, no row is changed.
            var resutalListeVersion = e.EntityView.InstanceFor(VersionParametrageDataProvider.DataProviderDescription).ObtenirListeVersion();
            if (e.EntityView.CheckBusinessResult(resutalListeVersion))
            {
                foreach (var activation in e.EntityView.CurrentItems)
                {
                    // Sorts all versions in descending order by
                    // VersionParametrageRules.ObtenirVersion and keeps the first one with the
                    // row's header, status and perimeter, so the highest version wins; this is
                    // null when none matches.
                    Guid? versionLaPlusRecente = resutalListeVersion.Value.OrderByDescending(VersionParametrageRules.ObtenirVersion).FirstOrDefault(
                                                v => v.EnteteVersionParametrageId == activation.EnteteVersionParametrageId
                                                  && v.Statut == activation.Statut
                                                  && v.PerimetreId == activation.PerimetreId)?.Id;
                    // Rows already pointing at that version are skipped, so no edit is started for
                    // them.
                    if(!GuidHelper.IsEqual(versionLaPlusRecente, activation.VersionParametrageId))
                    {
                        // The edit state is checked before the assignment so that the change is
                        // tracked as an edit on the row.
                        activation.CheckEditState();
                        activation.VersionParametrageId = versionLaPlusRecente;
                    }
                }
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public ActiverListeVersionModule()
        {
            // Hooks the save handler so that saving goes through validation and the service call
            // in Manager_SaveExecuted.
            Manager.SaveExecuted += Manager_SaveExecuted;
        }



        #region Evenements
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The wait indicator is always closed by the finally block, on the early return after
            // success as well as on every failed check.
            ListeVersionsModule.StartWait("//ApplicationParametree.Commun.MessageGeneraux.EnregistrementEnCours");
            try
            {
                // Active version ids are read for the active perimeter; ValiderActivation uses
                // them to find the version already active for each row.
                var resultVersionActive = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeVersionIdActive(UIContext.DefaultContext.PerimetreIdActif);
                if (CheckBusinessResult(resultVersionActive))
                {
                    var resultListeVersion = InstanceFor(VersionParametrageDataProvider.DataProviderDescription).ObtenirListeVersion();

                    if (CheckBusinessResult(resultListeVersion))
                    {
                        // Validation can show a confirmation dialog; it returns Value false when
                        // the activation is refused or cancelled.
                        var resultActivationValide = ValiderActivation(ModifiedEntities, resultListeVersion.Value, resultVersionActive.Value);
                        if (CheckBusinessResult(resultActivationValide))
                        {
                            if (resultActivationValide.Value)
                            {
                                // Lazy query of the versions whose Id equals the version now
                                // selected on at least one modified row; it is only evaluated when
                                // the service enumerates it.
                                var listeVersionSelectionneeADesactiver = resultListeVersion.Value.Where(
                                                                            v => ModifiedEntities.Any(
                                                                               m => GuidHelper.IsEqual(m.VersionParametrageId, v.Id)));
                                // Modified rows left with a null or empty selection become new
                                // VersionParametrage objects that carry only header, status and
                                // perimeter, leaving Id unset, so the service can tell which group
                                // to act on.
                                var listeVersionSelectionneeAActiver = ModifiedEntities
                                                                        .Where(m => m.VersionParametrageId.IsNullOrEmpty())
                                                                        .Select(v => new VersionParametrage
                                                                        {
                                                                            EnteteVersionParametrageId = v.EnteteVersionParametrageId,
                                                                            Statut = v.Statut,
                                                                            PerimetreId = v.PerimetreId,
                                                                        });

                                // The active perimeter and the Lanlavik-workstation flag are
                                // passed, and the flag fills both of the last two arguments.
                                if (CheckBusinessResult(ServiceProviderHelper<IVersionParametrageService>.Instance.ActiverDesactiverListeVersion(
                                                                                listeVersionSelectionneeADesactiver,
                                                                                listeVersionSelectionneeAActiver,
                                                                                UIContext.DefaultContext.PerimetreIdActif,
                                                                                UIContext.DefaultContext.EstPosteReseauLanlavik,
                                                                                UIContext.DefaultContext.EstPosteReseauLanlavik)))
                                {
                                    // On success the shared version caches are cleared so other
                                    // screens reload the new activation state before the handler
                                    // returns.
                                    ListeVersionsModule.ClearAllCache(this);
                                    return;
                                }
                            }
                            else
                            {
                                // A refused or cancelled validation marks the save as failed so
                                // the manager does not treat the edits as saved.
                                e.Success = false;
                            }
                        }
                    }
                }
            }
            finally
            {
                ListeVersionsModule.StopWait();
            }
        }

        /// <summary>
        /// Builds the rows for the grid and focuses the row of the given header. For example, a
        /// header with versions in perimeters P1 and P2, each with Diffusion and EnProduction
        /// versions, gives four rows. If either service result fails, an empty list is loaded.
        /// </summary>
        public void Initialiser(Guid? enteteSelectionneeId)
        {
            List<UIActivationVersionParametrage> listeUIActivationVersion = new List<UIActivationVersionParametrage>();
            var resultVersionActive = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeVersionIdActive(UIContext.DefaultContext.PerimetreIdActif);
            if (CheckBusinessResult(resultVersionActive))
            {
                var resultListeVersion = InstanceFor(VersionParametrageDataProvider.DataProviderDescription).ObtenirListeVersion();
                if (CheckBusinessResult(resultListeVersion))
                {
                    // Filtering happens before grouping, so groups whose versions are all filtered
                    // out produce no row.
                    var listeVersionFiltree = FiltrerListeVersionCompatible(resultListeVersion.Value);
                    var listeVersionGroupeeParEntete = listeVersionFiltree.GroupBy(v => v.EnteteVersionParametrageId);

                    foreach (var listeVersionParEntete in listeVersionGroupeeParEntete)
                    {
                        var listeVersionGroupeeParPerimetre = listeVersionParEntete.GroupBy(k => k.PerimetreId);

                        foreach (var listeVersionParPerimetre in listeVersionGroupeeParPerimetre)
                        {
                            // Returns null when the perimeter has no Diffusion version for this
                            // header, and then no row is added; the EnProduction call below works
                            // the same way.
                            var activationVersionDiffusion = ObtenirUIActivationVersionParametrage(listeVersionParEntete.Key,
                                                listeVersionParPerimetre.Key, EnumStatutVersion.Diffusion, listeVersionParPerimetre, resultVersionActive.Value);
                            if (activationVersionDiffusion != null)
                            {
                                listeUIActivationVersion.Add(activationVersionDiffusion);
                            }

                            var activationVersionProduction = ObtenirUIActivationVersionParametrage(listeVersionParEntete.Key,
                                                listeVersionParPerimetre.Key, EnumStatutVersion.EnProduction, listeVersionParPerimetre, resultVersionActive.Value);
                            if (activationVersionProduction != null)
                            {
                                listeUIActivationVersion.Add(activationVersionProduction);
                            }
                        }
                    }
                }
            }

            // The rows are loaded even when the lists could not be read, so the grid is reset to
            // empty instead of keeping old rows.
            CurrentEntities.LoadFrom(listeUIActivationVersion);
            AjouterTriSurCurrentItems();
            // With no header id, the current item is the first row; otherwise it is the first row
            // of that header.
            CurrentItems.MoveCurrentToFirst(a => enteteSelectionneeId.IsNullOrEmpty() ||
												GuidHelper.IsEqual(a.EnteteVersionParametrageId, enteteSelectionneeId));
        }

        #endregion

        #region Méthodes privées
        private void AjouterTriSurCurrentItems()
        {
            // Rows are sorted by header id and then by status, so the rows of one header stay next
            // to each other.
            CurrentItems.SortDescriptions.Add(new System.ComponentModel.SortDescription(UIActivationVersionParametrageView.EnteteVersionParametrageIdProperty.Name, System.ComponentModel.ListSortDirection.Ascending));
            CurrentItems.SortDescriptions.Add(new System.ComponentModel.SortDescription(UIActivationVersionParametrageView.StatutProperty.Name, System.ComponentModel.ListSortDirection.Ascending));

        }

        /// <summary>
        /// Cette méthode permet de :<br/>
        /// - ne pas afficher les versions validées
        /// si le poste qui donne l'ordre n'est pas un poste LANLAVIK.<br/>
        /// - ne pas afficher les versions de production d'un autre périmètre
        /// si le poste qui donne l'ordre n'est pas un poste LANLAVIK.<br/>
        /// - ne pas afficher les versions de diffusion qui n'ont pas le domaine commun.
        /// - ne pas afficher les versions non compatibles avec la version de l'executable
        /// </summary>
        private static IEnumerable<VersionParametrage> FiltrerListeVersionCompatible(List<VersionParametrage> listeVersionComplete)
        {
           
            // Validated versions are shown only on a Lanlavik network workstation.
            var listeVersionAvecFiltreEtatValidation = listeVersionComplete.Where(v => v.EtatValidation != EnumEtatValidation.Valide
                                                                             || UIContext.DefaultContext.EstPosteReseauLanlavik);
            // The version compared is the one of the assembly that holds this code, which each
            // version must accept through VerifierCompatibiliteVersionApplication.
            var versionApplication = Assembly.GetExecutingAssembly().GetName().Version;
            // Production versions of another perimeter are kept only on a Lanlavik network
            // workstation, and Diffusion versions are kept only when their domain equals the
            // common domain from DomaineRules.
            return  listeVersionAvecFiltreEtatValidation
                .Where(v => v.VerifierCompatibiliteVersionApplication(versionApplication))
                .Where(v => v.Statut != EnumStatutVersion.EnProduction
                            || GuidHelper.IsEqual(v.PerimetreId, UIContext.DefaultContext.PerimetreIdActif)
                            || UIContext.DefaultContext.EstPosteReseauLanlavik)
                .Where(v => v.Statut != EnumStatutVersion.Diffusion || v.DomaineDeDiffusionId == Lanlavik.CFGIP.Common.Rules.DomaineRules.ObtenirDomaineCommun());

        }

        /// <summary>
        /// Builds one row for a header, perimeter and status, or returns null when no version
        /// matches. The preselected version is the first id in listeVersionIdActive that belongs to
        /// the matching versions. When none is active, FirstOrDefault on the Guid list gives
        /// Guid.Empty, not null. That value still passes the IsNullOrEmpty check in the save
        /// handler.
        /// </summary>
        private static UIActivationVersionParametrage ObtenirUIActivationVersionParametrage(Guid enteteVersionParametrageId, Guid perimetreId,
            EnumStatutVersion statut, IEnumerable<VersionParametrage> listeVersionParEntete, List<Guid> listeVersionIdActive)
        {
            var listeVersionParStatut = listeVersionParEntete.Where(v => v.Statut == statut && v.PerimetreId == perimetreId);
            if (listeVersionParStatut.Any())
            {
                return new UIActivationVersionParametrage
                {
                    EnteteVersionParametrageId = enteteVersionParametrageId,
                    Statut = statut,
                    PerimetreId = perimetreId,
                    VersionParametrageId = listeVersionIdActive.FirstOrDefault(id => listeVersionParStatut.Any(v => v.Id == id))
                };
            }
            return null;
        }
        /// <summary>
        /// Checks each modified row whose selected id matches a known version against the version
        /// already active for the same header, status and perimeter, which is the first match in
        /// list order. When VersionParametrageRules.Compare rates the active one higher, a
        /// non-Lanlavik workstation gets an error and Value false at once. A Lanlavik workstation
        /// is asked once; OK covers all later rows and Cancel returns Value false. Rows with no
        /// matching selection are skipped.
        /// </summary>
        private static BusinessResult<bool> ValiderActivation(IEnumerable<UIActivationVersionParametrage> listeVersionEnModification, List<VersionParametrage> listeVersion, List<Guid> listeVersionActiveId)
        {
            // Set by the first OK answer so the warning is shown at most once per save.
            bool confirmer = false;
            // Value starts as true, so an empty list of modified rows or rows with no conflict
            // pass validation.
            var result = new BusinessResult<bool>() { Value = true };
            foreach (var version in listeVersionEnModification)
            {
                var nouvelleVersionSelectionnee = listeVersion.FirstOrDefault(v => GuidHelper.IsEqual(v.Id, version.VersionParametrageId));
                if (nouvelleVersionSelectionnee != null)
                {
                    // On regarde si une version plus récente est déjà activée
                    var versionActiveFonctionnelle = listeVersion.FirstOrDefault(v => v.EnteteVersionParametrageId == version.EnteteVersionParametrageId
                                                                                      && v.Statut == version.Statut
                                                                                      && v.PerimetreId == version.PerimetreId
                                                                                      && listeVersionActiveId.Contains(v.Id));
                    // Only a positive Compare result blocks or warns; with no active version for
                    // the group, the selection is accepted.
                    if (versionActiveFonctionnelle != null
                        && VersionParametrageRules.Compare(versionActiveFonctionnelle, nouvelleVersionSelectionnee) > 0)
                    {
                        if (!UIContext.DefaultContext.EstPosteReseauLanlavik)
                        {
                            result.AddError(() => version.VersionParametrageId, BusinessErrorKindsApplicationParametree.ActivationImpossibleVersionActivePlusRecente,
                                                    BusinessErrorResApplicationParametree.VersionParametrage.ActivationImpossibleVersionActivePlusRecente,
                                                    nouvelleVersionSelectionnee.ObtenirVersionFormatee(),
                                                    versionActiveFonctionnelle.ObtenirVersionFormatee());
                            // Value is set to false as well as adding the error, because the save
                            // handler decides on Value and not only on the error list.
                            result.Value = false;
                            return result;
                        }
                        else if(!confirmer)
                        {
                            if (DialogBox.Warning("ApplicationParametree.Administrer.MessageVersion.AvertissementActivationVersionAntereure", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                            {
                                confirmer = true;
                            }
                            else
                            {
                                result.Value = false;
                                return result;
                            }
                        }
                    }
                }
            }
            return result;
        }

        #endregion
    }

    public partial class UIActivationVersionParametrageView : EntityViewBase<UIActivationVersionParametrage>
    {
        /// <summary>
        /// Constructeur de la vue
        /// </summary>
        public UIActivationVersionParametrageView()
        {
            // Subscribes to the Initialize event of the VersionParametrageId lookup so that each
            // search is set up from this row's values.
            VersionParametrageLookupModule.LookupEvents[VersionParametrageIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ParamVersionElementVersionne>>(ActiverListeVersionModule_Initialize);
        }

        /// <summary>
        /// Initialise le module de recherche
        /// </summary>
        private void ActiverListeVersionModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamVersionElementVersionne> e)
        {
            // Copies the row's header, status and perimeter into the lookup parameters and sets
            // both flags to true before the lookup runs, so the choices stay within this row's
            // group.
            e.Params.LibelleCourt = true;
            e.Params.ObtenirToutesLesVersions = true;
            e.Params.EnteteVersionParametrageId = EnteteVersionParametrageId;
            e.Params.StatutVersion = Statut;
            e.Params.PerimetreId = PerimetreId;
        }
    }
}
