/*
 * Lets a user view and edit which roles hold a right on each feature of one application, then
 * saves only what changed. On initialization the feature tree is loaded into
 * ArbreFonctionnalitesModule, and every right is loaded into one entity. Stored rights come in as
 * active; rights missing for a role on a feature are added as inactive entries, so each feature
 * lists every role. A filter on the rights view shows only the rows of the feature selected in the
 * tree. Ticking or unticking a row spreads the change to parent or child features. On save, rows
 * whose active flag differs from their loaded state are sent as additions or deletions.
 */
namespace Lanlavik.CFGIP.General.Parametres.Droits
{
    using Lanlavik.CFGIP.Common;
    using Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites;
    using Lanlavik.CFGIP.General.Parametres.Droits.SaisieDroits;
    using Lanlavik.CFGIP.General.Rules.Parametres.Droits;
    using Lanlavik.Data;
    using Lanlavik.Data.PropertyDescription;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Base for right-editing screens of one application: derived classes supply the application id
    /// and title, and may override the virtual hooks to filter features, check before saving, or
    /// turn on automatic copying to child features.
    /// </summary>
    public abstract class SaisieDroitsModule<T,TV> :
        UIItemModule<SaisieDroitsVisuel, SaisieDroitsVisuelView<SaisieDroitsVisuel>> where TV : SaisieDroitsVisuelView<T> where T : SaisieDroitsVisuel
    {
        /// <summary>
        /// Set while rights are being propagated across the feature tree, so that
        /// EstActifProperty_Changed returns at once instead of reacting to the changes the
        /// propagation itself makes.
        /// </summary>
        bool _enCoursRecopie;
        /// <summary>
        /// The feature whose rights are shown; it is a deep copy of the selection made in the tree
        /// module.
        /// </summary>
        Fonctionnalite _fonctionnaliteCourante;
        /// <summary>
        /// Feature tree used to find parent features; it is filled lazily by ListeFonctionnalites.
        /// </summary>
        List<Fonctionnalite> _listeFonctionnalites; 
        
        public SaisieDroitsModule()
        {
            // Saving and refreshing are driven by the manager's commands, and tree selection and
            // the copy menu by the feature module; all of these reach this module only through
            // these handlers.
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.RefreshExecuted += Manager_RefreshExecuted;
            FonctionnalitesModule.OnSelectionFonctionnalite += FonctionnalitesModule_OnSelectionFonctionnalite;
            FonctionnalitesModule.OnRecopieDroits += FonctionnalitesModule_OnRecopieDroits;
            // The handler reads the row that changed from e.EntityView, so one subscription covers
            // every right row.
            DroitVisuelView.EstActifProperty.Changed += EstActifProperty_Changed;
        }

        public override void OnInitialized()
        {
            base.OnInitialized();
            // AffecterFonctionnalites must run before ChargerDonnees, because loading the inactive
            // rights walks ListeFonctionnalites, which comes from the tree module.
            FonctionnalitesModule.InitializeModuleOwner(this);
            AffecterFonctionnalites();

            // CurrentItem only exists once CurrentEntity is set, so the sort and the filter can
            // only be attached after this line.
            CurrentEntity = ChargerDonnees();
            CurrentItem.Droits.SortDescriptions.Add(new SortDescription(DroitVisuelView.RoleCodeProperty.Name, ListSortDirection.Ascending));
            // Hooks the filter that limits the visible rows to the current feature;
            // FonctionnaliteCourante triggers a refresh, which reapplies it.
            SaisieDroitsVisuelView<T>.DroitsProperty.PreviewFilter += DroitsProperty_PreviewFilter;
            FonctionnalitesModule.VisibiliteMenuRecopieDroits = EstVisibiliteRecopierDroitActif ? Visibility.Visible : Visibility.Collapsed;
            FonctionnalitesModule.EstVisibiliteRecopierDroitActif = EstVisibiliteRecopierDroitActif;
            // An empty tree leaves no feature to select, so the current feature is cleared and the
            // filter hides every row. Otherwise the first root feature is selected, and
            // FonctionnalitesModule_OnSelectionFonctionnalite then sets the current feature.
            if (FonctionnalitesModule.CurrentItems.Count == 0)
            {
                FonctionnaliteCourante = null;
                return;
            }
            FonctionnalitesModule.FonctionnaliteSelectionnee = FonctionnalitesModule.CurrentItems[0];
        }

        /// <summary>
        /// Setting this ends any pending row edit and refreshes the rights view, so the filter is
        /// applied again for the new feature, or for null.
        /// </summary>
        private Fonctionnalite FonctionnaliteCourante
        {
            get
            {
                return _fonctionnaliteCourante;
            }
            set
            {
                _fonctionnaliteCourante = value;
                AfficherDroits();

            }
        }

        /// <summary>
        /// Taken from the tree module on first access and then kept. AjouterDroitSurParents uses it
        /// to find parents, and ChargerDroitsVisuelsInactifs uses it to walk every feature.
        /// </summary>
        public List<Fonctionnalite> ListeFonctionnalites 
        {
            get
            {
                if (_listeFonctionnalites == null)
                {
                    (_listeFonctionnalites = FonctionnalitesModule.ListeFonctionnalites).DeepCopy();
                }
                return _listeFonctionnalites;
            }
        } 

        public ArbreFonctionnalitesModule FonctionnalitesModule
        {
            get { return InstanceFor(ArbreFonctionnalitesModule.Description); }
        }

        /// <summary>
        /// Defaults to visible; derived screens may override it to hide the control that turns
        /// rights management on or off.
        /// </summary>
        public virtual System.Windows.Visibility GestionDesDroitsVisibilite
        {
            get
            {
                return System.Windows.Visibility.Visible;
            }
        }

        public Lanlavik.CFGIP.Common.Application ApplicationId
        {
            get { return ApplicationIDInternal; }
        }

        public string ApplicationTitre
        {
            get { return ApplicationTitreInternal; }
        }

        protected abstract Lanlavik.CFGIP.Common.Application ApplicationIDInternal { get; }

        protected abstract string ApplicationTitreInternal { get; }

        /// <summary>
        /// Propagates a change to one row's active flag. Ticking a role activates it on the current
        /// feature and on each of its ancestors, and, if RecopierAutomatiquementDroitSurEnfants is
        /// true, on every descendant. Unticking deactivates it on the feature and on every
        /// descendant. A null value does nothing.
        /// </summary>
        void EstActifProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DroitVisuel, DroitVisuelView, bool?> e)
        {
            if (_enCoursRecopie)
            {
                return;
            }
            var estActif = e.CurrentValue;
            if (estActif != null)
            {
                if (estActif.Value)
                {
                    // The current feature's own row is already true here, so the parent walk
                    // leaves it as is and only turns on ancestors where the role is still
                    // inactive.
                    AjouterDroitSurParents(FonctionnaliteCourante, e.EntityView.Droit.RoleId);
                    if (RecopierAutomatiquementDroitSurEnfants)
                    {
                        try
                        {
                            _enCoursRecopie = true;
                            Wait wait = new Wait();
                            // The progress bar is sized with the number of features under the
                            // current one, and the recursive copy advances it by one per feature
                            // it visits.
                            wait.Start(WaitOptions.None, FonctionnalitesRules.ObtenirNombreFonctionnalites(FonctionnaliteCourante));
                            try
                            {
                                RecopierDroitsSurEnfantsPourRoleCourant(FonctionnaliteCourante, e.EntityView.Droit.RoleId, wait);
                            }
                            finally
                            {
                                // The inner finally stops the progress display and the outer one
                                // clears the flag, so both happen even if the copy throws.
                                wait.Stop();
                            }
                        }
                        finally
                        {
                            _enCoursRecopie = false;
                        }
                    }
                }
                else
                {
                    Wait w = new Wait();
                    w.Start(WaitOptions.None, FonctionnalitesRules.ObtenirNombreFonctionnalites(FonctionnaliteCourante));
                    try
                    {
                        // Unticking never touches parents; only the feature and its descendants
                        // lose the role.
                        DesactiverDroitSurEnfants(FonctionnaliteCourante, e.EntityView.Droit.RoleId, w);
                    }
                    finally
                    {
                        w.Stop();
                    }
                }
            }
        }

        void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            // Pending edits are dropped before reloading, because ChargerDonnees replaces the
            // whole entity with data read from the service.
            if (EditState == EditState.Editing)
            {
                CancelEdit();
            }
            CurrentEntity = ChargerDonnees();
            // With no feature, no rights are displayed.
            if (FonctionnalitesModule.CurrentItems.Count == 0)
            {
                FonctionnaliteCourante = null;
                return;
            }
            FonctionnalitesModule.FonctionnaliteSelectionnee = FonctionnalitesModule.CurrentItems[0];    
        }

        void FonctionnalitesModule_OnSelectionFonctionnalite(object sender, FonctionnaliteEventArgs e)
        {
            FonctionnaliteCourante = e.Fonctionnalite.DeepCopy();
        }

        /// <summary>
        /// Keeps a row only when its application id, module code and feature code all equal those
        /// of the current feature. For example, with feature code F1 selected, a row for F2 under
        /// the same module is hidden.
        /// </summary>
        void DroitsProperty_PreviewFilter(object sender, PreviewFilterEventArgs<DroitVisuelView> e)
        {
            // With no current feature, no rights are displayed.
            if (FonctionnaliteCourante == null)
            {
                e.Accept = false;
                return;
            }
            e.Accept = e.EntityView.Droit.ApplicationId == FonctionnaliteCourante.ApplicationId &
                       e.EntityView.Droit.ModuleApplicatifCode == FonctionnaliteCourante.ModuleApplicatifCode &
                       e.EntityView.Droit.FonctionnaliteCode == FonctionnaliteCourante.Code;
        }

        /// <summary>
        /// Hook for derived screens: errors added to businessResult here stop the save before
        /// anything is sent to the service.
        /// </summary>
        protected virtual void VerifierAvantSauvegarde(BusinessResult businessResult)
        {
           
        }

        /// <summary>
        /// Saves in this order: run the pre-save check, commit pending row edits, compute the
        /// differences, send them to the service, and on success clear the cached rights-management
        /// state and make the current flags the new baseline.
        /// </summary>
        void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult businessResult = new BusinessResult();
            VerifierAvantSauvegarde(businessResult);
            if (!businessResult.IsSuccess)
            {
                e.Success = false;
                ThrowBusinessResult(businessResult);
                return;
            }
            // Pending edits must be committed first, or the values still being edited would be
            // left out of the comparison in RechercherDroitsAEnregistrer.
            if (CurrentItem.Droits.IsEditing)
            {
                CurrentItem.Droits.EndEdit();
            }
            List<Droit> droitsASupprimer = null;
            List<Droit> droitsAAjouter = null;
            RechercherDroitsAEnregistrer(out droitsASupprimer, out droitsAAjouter);
            IParametresDroitsService service = ServiceModel.ServiceProviderHelper<IParametresDroitsService>.Instance;
            // The rights-management flag is sent together with the additions and deletions, so
            // toggling it alone still goes through this call.
            service.EnregistrerListeDroits(droitsASupprimer, droitsAAjouter, ApplicationId, CurrentItem.Entity.GestionDroits, out businessResult);
            if (!businessResult.IsSuccess)
            {
                e.Success = false;
                ThrowBusinessResult(businessResult);
                return;
            }
            InstanceFor(DroitsDataProvider.DefaultDescription).InvalidateCacheGestionDesDroitsActivee(ApplicationId);
            // Resetting EstActifInitial to EstActif means the next save only sends changes made
            // after this one.
            ReinitialiserEtatActivationDroits();
        }

        /// <summary>
        /// Handles the copy-rights menu: it collects the roles active on the current feature and
        /// applies exactly that set to the feature and to all its descendants. For example, with
        /// roles A and B active on the parent, a child with A inactive and C active ends up with A
        /// active and C inactive.
        /// </summary>
        void FonctionnalitesModule_OnRecopieDroits(object sender, FonctionnaliteEventArgs e)
        {
            try
            {
                _enCoursRecopie = true;
                var rolesIActifs = CurrentItem.Droits.Where(droit => droit.Droit.ApplicationId == FonctionnaliteCourante.ApplicationId &&
                                                                     droit.Droit.ModuleApplicatifCode == FonctionnaliteCourante.ModuleApplicatifCode &&
                                                                     droit.Droit.FonctionnaliteCode == FonctionnaliteCourante.Code &&
                                                                     droit.EstActif == true)
                                                                                          .Select(droit => droit.Droit.RoleId).ToList();
                RecopierDroitsSurEnfants(FonctionnaliteCourante, rolesIActifs);
            }
            finally
            {
                _enCoursRecopie = false;
            }
        }

        /// <summary>
        /// Defaults to false, so ticking a role only spreads it upward unless a derived screen
        /// turns this on.
        /// </summary>
        protected virtual bool RecopierAutomatiquementDroitSurEnfants
        {
            get { return false; }
        }

        /// <summary>
        /// Controls both the copy menu's visibility and the matching flag passed to the tree module
        /// in OnInitialized.
        /// </summary>
        protected virtual bool EstVisibiliteRecopierDroitActif
        {
            get { return true; }
        }

        /// <summary>
        /// Hook that may remove features from the list in place before it is loaded into the tree;
        /// by default it does nothing.
        /// </summary>
        protected virtual void FiltrerFonctionnalite( List<Fonctionnalite> listeFonctionnaliteAFiltrer)
        {
           
        }


        /// <summary>
        /// Turns every right returned by the service into a row that is both active and initially
        /// active, so it is not saved again unless unticked. It stops adding rows at the first
        /// failure to read a role.
        /// </summary>
        void ChargerDroitsVisuelsActifs(List<DroitVisuel> listeDroitsVisuels, BusinessResult businessResult)
        {
            BusinessResult result = null;
            IParametresDroitsService serviceParametrage = ServiceModel.ServiceProviderHelper<IParametresDroitsService>.Instance;

            List<Droit> listeDroitsActifs = serviceParametrage.LireListeDroits(ApplicationId, out result);
            businessResult.Merge(result);
            if (businessResult.IsSuccess)
            {
                foreach (Droit droit in listeDroitsActifs)
                {
                    var droitVisuel = CreerDroitVisuelAPartirDroitMetier(droit, true, true, businessResult);
                    if (!businessResult.IsSuccess)
                    {
                        return;
                    }
                    listeDroitsVisuels.Add(droitVisuel);
                }
            }

        }

        /// <summary>
        /// Fills in the inactive rows. For each feature that already has rows but fewer than the
        /// number of possible roles, it adds an inactive row for each missing role. For example,
        /// with roles A, B and C and only A stored, it adds B and C. Features with no rows at all
        /// are then handled by AjouterDroitsAFonctionnaliteSansDroit over the whole tree.
        /// </summary>
        void ChargerDroitsVisuelsInactifs(List<DroitVisuel> listeDroitsVisuels, IEnumerable<Role> rolesPossibles, BusinessResult businessResult)
        {
            var droitsParFonctionnalite = listeDroitsVisuels.GroupBy(droitVisuel => new { droitVisuel.Droit.ApplicationId, droitVisuel.Droit.ModuleApplicatifCode, droitVisuel.Droit.FonctionnaliteCode });
            var listeCodeRolePossibles = rolesPossibles.Select(roleItem => roleItem.Id).ToList();
            int nombreRolesPossibles = listeCodeRolePossibles.Count;
            foreach (var droitGroup in droitsParFonctionnalite)
            {
                if (droitGroup.Count() < nombreRolesPossibles)
                {
                    foreach (Guid roleId in listeCodeRolePossibles)
                    {
                        if (droitGroup.Where(droit => droit.Droit.RoleId == roleId).Select(droit => droit.Droit).FirstOrDefault() == null)
                        {
                            // The group only carries the key of its rows, so a bare feature is
                            // built from the first row's application, module and feature code to
                            // reuse CreerDroitVisuelAPartirFonctionnalite.
                            var fonctionnalite = new Fonctionnalite();
                            fonctionnalite.ApplicationId = droitGroup.ElementAt(0).Droit.ApplicationId;
                            fonctionnalite.ModuleApplicatifCode = droitGroup.ElementAt(0).Droit.ModuleApplicatifCode;
                            fonctionnalite.Code = droitGroup.ElementAt(0).Droit.FonctionnaliteCode;

                            // Added rows are inactive both now and initially, so they are not
                            // saved unless the user ticks them.
                            var droitVisuel = CreerDroitVisuelAPartirFonctionnalite(fonctionnalite, roleId, false, false, businessResult);
                            if(!businessResult.IsSuccess)
                            {
                                return;
                            }                                    
                            listeDroitsVisuels.Add(droitVisuel);
                        }
                    }
                }
            }
            // Only the root features are listed here; the called method recurses into the children
            // itself.
            foreach (var fonctionnaliteItem in ListeFonctionnalites)
            {
                AjouterDroitsAFonctionnaliteSansDroit(listeDroitsVisuels, fonctionnaliteItem, rolesPossibles, businessResult);
            }
        }

        /// <summary>
        /// Builds the entity from three service reads in turn: the rights-management flag, the
        /// stored rights, and the application's roles. Each step runs only if the previous ones
        /// succeeded. Any failure is reported once at the end, and the partly filled entity is
        /// still returned.
        /// </summary>
        SaisieDroitsVisuel ChargerDonnees()
        {
            BusinessResult businessResult = null;
            var saisieDroitsVisuel = new SaisieDroitsVisuel();

            saisieDroitsVisuel.Droits = new List<DroitVisuel>();
            IParametresDroitsService serviceParametrage = ServiceModel.ServiceProviderHelper<IParametresDroitsService>.Instance;

            saisieDroitsVisuel.GestionDroits = serviceParametrage.GestionDesDroitsActivee(ApplicationId, out businessResult);
            if (businessResult.IsSuccess)
            {
                ChargerDroitsVisuelsActifs(saisieDroitsVisuel.Droits, businessResult);
                if (businessResult.IsSuccess)
                {
                    BusinessResult result;
                    var rolesPossibles = InstanceFor(DroitsDataProvider.DefaultDescription).LireListeRoles(ApplicationId, out result);
                    businessResult.Merge(result);
                    if (businessResult.IsSuccess)
                    {
                        ChargerDroitsVisuelsInactifs(saisieDroitsVisuel.Droits, rolesPossibles, businessResult);
                    }
                }
            }
            if (!businessResult.IsSuccess)
            {
                ThrowBusinessResult(businessResult);
            }
            return saisieDroitsVisuel;
        }

        /// <summary>
        /// Recurses through a feature and its children. A feature with no row at all in the list
        /// gets one inactive row per possible role; for example, two roles give two rows. Features
        /// that already have any row, active or not, are left alone, and recursion stops at the
        /// first failure.
        /// </summary>
        void AjouterDroitsAFonctionnaliteSansDroit(List<DroitVisuel> droitsVisuelsACompleter, Fonctionnalite fonctionnalite, IEnumerable<Role> rolesPossibles, BusinessResult businessResult)
        {
            var listeCodeRolePossibles = rolesPossibles.Select(roleItem => roleItem.Id).ToList();            
            int nombreDroitsActifsSurFonctionnalite = droitsVisuelsACompleter.Where(droit => droit.Droit.ApplicationId == fonctionnalite.ApplicationId &&
                                                                                             droit.Droit.ModuleApplicatifCode == fonctionnalite.ModuleApplicatifCode &&
                                                                                             droit.Droit.FonctionnaliteCode == fonctionnalite.Code).Select(droit => droit.Droit).Count();
            DroitVisuel droitVisuel = null;
            if(nombreDroitsActifsSurFonctionnalite == 0)
            {
                foreach (Guid roleId in listeCodeRolePossibles)
                {
                    droitVisuel = CreerDroitVisuelAPartirFonctionnalite(fonctionnalite, roleId, false, false, businessResult);
                    if(!businessResult.IsSuccess)
                    {
                        return;
                    }
                    droitsVisuelsACompleter.Add(droitVisuel);
                }
            }
            if (fonctionnalite.Fonctionnalites != null)
            {
                foreach (Fonctionnalite fonctionnaliteFils in fonctionnalite.Fonctionnalites)
                {
                    AjouterDroitsAFonctionnaliteSansDroit(droitsVisuelsACompleter, fonctionnaliteFils, rolesPossibles, businessResult);
                    if(!businessResult.IsSuccess)
                    {
                        return;
                    }
                }
            }
        }

       
        /// <summary>
        /// Builds the right's key from the feature's application, module and code plus the given
        /// role, then delegates to CreerDroitVisuelAPartirDroitMetier.
        /// </summary>
        DroitVisuel CreerDroitVisuelAPartirFonctionnalite(Fonctionnalite fonctionnalite, Guid roleId, bool etatActivation, bool etatInitialActivation, BusinessResult businessResult)
        {
            var droit = new Droit();
            droit.ApplicationId = fonctionnalite.ApplicationId;
            droit.ModuleApplicatifCode = fonctionnalite.ModuleApplicatifCode;
            droit.FonctionnaliteCode = fonctionnalite.Code;
            droit.RoleId = roleId;
            return CreerDroitVisuelAPartirDroitMetier(droit, etatActivation, etatInitialActivation, businessResult);
        }

        /// <summary>
        /// Wraps a right in a row with its current and initial active state, and fills in the
        /// role's code and label read from the data provider. If the role is not found, those two
        /// fields stay unset. A failed read is passed to ThrowBusinessResult and yields null.
        /// </summary>
        DroitVisuel CreerDroitVisuelAPartirDroitMetier(Droit droit, bool etatActivation, bool etatInitialActivation, BusinessResult businessResult)
        {
            var droitVisuel = new DroitVisuel();
            droitVisuel.Droit = droit;
            droitVisuel.EstActif = etatActivation;
            droitVisuel.EstActifInitial = etatInitialActivation;

            BusinessResult result;
            Role role = InstanceFor(DroitsDataProvider.DefaultDescription).LireRole(ApplicationId, droit.RoleId, out result);
            businessResult.Merge(result);
            if (!businessResult.IsSuccess)
            {
                ThrowBusinessResult(businessResult);
                return null;
            }
            if (role != null)
            {
                droitVisuel.RoleCode = role.Code;
                droitVisuel.RoleLibelle = role.Libelle;
            }
            return droitVisuel;
        }

        /// <summary>
        /// Compares each row's initial and current flags. For example, false then true adds a copy
        /// of the right to the additions, and true then false adds it to the deletions; rows whose
        /// flag did not change are skipped. The rows are read from the entity, so they include rows
        /// hidden by the filter.
        /// </summary>
        void RechercherDroitsAEnregistrer(out List<Droit> droitsASupprimer, out List<Droit> droitsAAjouter)
        {
            droitsASupprimer = new List<Droit>();
            droitsAAjouter = new List<Droit>();
            foreach (DroitVisuel drv in CurrentItem.Entity.Droits)
            {
                if (drv.EstActifInitial != drv.EstActif)
                {
                    if (drv.EstActif == true)
                    {
                        droitsAAjouter.Add(drv.Droit.DeepCopy());
                    }
                    else
                    {
                        droitsASupprimer.Add(drv.Droit.DeepCopy());
                    }
                }
            }
        }

        void AfficherDroits()
        {
            // Ending the edit before the refresh keeps an open row edit from being lost or
            // blocking the view when the filter changes.
            if (CurrentItem.Droits.EditState == EditState.Editing)
            {
                CurrentItem.Droits.EndEdit();
            }
            CurrentItem.Droits.Refresh();
        }

        /// <summary>
        /// Uses SetValueWithoutEdit so that updating the baseline does not open an edit on every
        /// row after a save.
        /// </summary>
        void ReinitialiserEtatActivationDroits()
        {
            foreach (DroitVisuelView item in CurrentItem.Droits)
            {
                item.SetValueWithoutEdit(DroitVisuelView.EstActifInitialProperty, item.EstActif);
            }
        }

        /// <summary>
        /// Sets every role in listeRolesId active and every other role inactive, on this feature
        /// and then on each child feature recursively. A row is only opened for editing when its
        /// state actually changes.
        /// </summary>
        void RecopierDroitsSurEnfants(Fonctionnalite fonctionnaliteParent, List<Guid> listeRolesId)
        {
            var listeDroitsEnfants = CurrentItem.Droits.Where(droit => droit.Droit.ApplicationId == fonctionnaliteParent.ApplicationId &&
                                                                       droit.Droit.ModuleApplicatifCode == fonctionnaliteParent.ModuleApplicatifCode
                                                                       && droit.Droit.FonctionnaliteCode == fonctionnaliteParent.Code).ToList();
            // null means the row already matches the wanted state and is left untouched.
            bool? etatCourant = null;
            foreach (var droitEnfant in listeDroitsEnfants)
            {
                etatCourant = null;
                if (listeRolesId.Contains(droitEnfant.Droit.RoleId))
                {
                    if (droitEnfant.EstActif == false)
                    {
                        etatCourant = true;
                    }
                }
                else
                {
                    if (droitEnfant.EstActif == true)
                    {
                        etatCourant = false;
                    }
                }
                if(etatCourant != null)
                {
                    if (!droitEnfant.IsEditing)
                    {
                        droitEnfant.BeginEdit();
                    }
                    droitEnfant.EstActif = etatCourant == true;
                }
            }
            if (fonctionnaliteParent.Fonctionnalites != null)
            {
                foreach (var fonctionnaliteFils in fonctionnaliteParent.Fonctionnalites)
                {
                    RecopierDroitsSurEnfants(fonctionnaliteFils, listeRolesId);
                }
            }
        }

        /// <summary>
        /// Turns the role off on this feature and on each descendant, advancing the progress bar
        /// once per feature visited. A row that is true or null becomes false.
        /// </summary>
        void DesactiverDroitSurEnfants(Fonctionnalite fonctionnaliteParent, Guid roleIdADesactiver, Wait wait)
        {
            wait.ProgressOne();
            
            try
            {
                _enCoursRecopie = true; 
                var droit = CurrentItem.Droits.Where(droitVisuel => droitVisuel.Droit.FonctionnaliteCode == fonctionnaliteParent.Code &&
                                                                    droitVisuel.Droit.ModuleApplicatifCode == fonctionnaliteParent.ModuleApplicatifCode &&
                                                                    droitVisuel.Droit.ApplicationId == fonctionnaliteParent.ApplicationId &&
                                                                    droitVisuel.Droit.RoleId == roleIdADesactiver).FirstOrDefault();
                if (droit != null)
                {
                    var estActif = droit.EstActif;
                    if (estActif != false)
                    {
                        if (!droit.IsEditing)
                        {
                            droit.BeginEdit();
                        }
                        droit.EstActif = false;
                    }
                }


                if (fonctionnaliteParent.Fonctionnalites != null)
                {
                    foreach (var fonctionnaliteEnfant in fonctionnaliteParent.Fonctionnalites)
                    {
                        DesactiverDroitSurEnfants(fonctionnaliteEnfant, roleIdADesactiver, wait);
                    }
                }
            }
            finally
            {
                _enCoursRecopie = false;
            }

        }

        /// <summary>
        /// Walks up from the given feature to the root. At each level it turns the role on if that
        /// feature has an inactive row for it, and it finds the parent through FonctionnalitesRules
        /// in ListeFonctionnalites. The walk ends when no parent is returned.
        /// </summary>
        void AjouterDroitSurParents(Fonctionnalite fonctionnaliteEnfant, Guid roleIdAAjouter)
        {
            try
            {
                _enCoursRecopie = true;
                var droit = CurrentItem.Droits.Where(droitVisuel => droitVisuel.Droit.ApplicationId == fonctionnaliteEnfant.ApplicationId &&
                                droitVisuel.Droit.ModuleApplicatifCode == fonctionnaliteEnfant.ModuleApplicatifCode &&
                                droitVisuel.Droit.FonctionnaliteCode == fonctionnaliteEnfant.Code &&
                                droitVisuel.Droit.RoleId == roleIdAAjouter && droitVisuel.EstActif == false).FirstOrDefault();
                if (droit != null)
                {

                    if (!droit.IsEditing)
                    {
                        droit.BeginEdit();
                    }
                    // The flag is set on the entity behind the row rather than on the view, after
                    // opening an edit so the change can be committed or cancelled with the others.
                    droit.Entity.EstActif = true;

                }
                Fonctionnalite fonctionnaliteParent = FonctionnalitesRules.ObtenirFonctionnaliteParent(fonctionnaliteEnfant, ListeFonctionnalites);
                if (fonctionnaliteParent != null)
                {
                    AjouterDroitSurParents(fonctionnaliteParent, roleIdAAjouter);
                }
            }
            finally
            {
                _enCoursRecopie = false;
            }
        }

        /// <summary>
        /// Turns the role on for this feature and every descendant, advancing the progress bar once
        /// per feature. Rows already active are left as they are, and nothing is ever deactivated.
        /// </summary>
        void RecopierDroitsSurEnfantsPourRoleCourant(Fonctionnalite fonctionnaliteParent, Guid roleId, Wait wait)
        {
            wait.ProgressOne();
            var droitEnfant = CurrentItem.Droits.Where(dr => dr.Droit.FonctionnaliteCode == fonctionnaliteParent.Code && 
                                                             dr.Droit.ModuleApplicatifCode == fonctionnaliteParent.ModuleApplicatifCode && 
                                                             roleId.IsEqual(dr.Droit.RoleId) && 
                                                             dr.Droit.ApplicationId == fonctionnaliteParent.ApplicationId).FirstOrDefault();
            if (droitEnfant != null)
            {
                if (droitEnfant.EstActif == false)
                {
                    if (!droitEnfant.IsEditing)
                    {
                        droitEnfant.BeginEdit();
                    }
                    droitEnfant.EstActif = true;
                }

            }

            if (fonctionnaliteParent.Fonctionnalites != null)
            {
                foreach (var fonctionnaliteEnfant in fonctionnaliteParent.Fonctionnalites)
                {
                    RecopierDroitsSurEnfantsPourRoleCourant(fonctionnaliteEnfant, roleId, wait);
                }
            }
        }

        /// <summary>
        /// Loads the application's active feature tree, lets the derived class filter it, and hands
        /// it to the tree module. If the service reports a failure, the tree is not loaded.
        /// </summary>
        void AffecterFonctionnalites()
        {
            BusinessResult result = null;
            List<Fonctionnalite>  listeFonctionnnalite = ServiceModel.ServiceProviderHelper<IParametresDroitsService>.Instance.LireArbreFonctionnalitesActives(ApplicationId, CriteresEtendueFonctionnalite.EntiteFonctionnalite, out result);
            if (CheckBusinessResult(result))
            {
                FiltrerFonctionnalite(listeFonctionnnalite);
                FonctionnalitesModule.ChargerFonctionnalites(listeFonctionnnalite);
            }
        }
    }
}
