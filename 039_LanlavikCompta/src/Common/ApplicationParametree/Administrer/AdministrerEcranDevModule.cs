/*
 * List module that edits developed-screen entities (ParamEcran) through ParamEcranView rows.
 * Initialiser must run first. It stores the parameter, loads its screens and sorts them by Code,
 * then Titre. Saving passes the added and modified entities and the ids of deleted ones to the
 * parameter's ActionRetour. Refreshing reads every assembly that contains screens, adds unknown
 * screens, updates changed ones, then removes rows no longer found unless the service reports them
 * as in use. Deleting is refused while the current screen is attached to grid elements. _parametre
 * is the state shared by Initialiser and the save handler.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.Linq;

    using Commun;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;

    /// <summary>
    /// Module d'administration des écrans.
    /// </summary>
    public class AdministrerEcranDevModule : UIListModule<ParamEcran, ParamEcranView>
    {
        /// <summary>
        /// Test le proxy form.
        /// </summary>
        private bool _testUiFormProxy = false;

        /// <summary>
        /// Paramètre d'administration des écrans / traductions.
        /// </summary>
        private ParamAdministrerEcranDevForm _parametre;

        /// <summary>
        /// Initializes static members of the <see cref="AdministrerEcranDevModule"/> class.
        /// </summary>
        static AdministrerEcranDevModule()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AdministrerEcranDevModule"/> class.
        /// </summary>
        public AdministrerEcranDevModule()
        {
            // Rows created through the view receive developed-screen defaults from the handler
            // below; the three manager events drive delete checks, saving and refreshing.
            ParamEcranView.ParamEcranViewInstance.SetDefaultValues += this.ParamEcranViewInstance_SetDefaultValues;
            Manager.PreviewCommandExecuted += this.Manager_PreviewCommandExecuted;
            Manager.SaveExecuted += this.Manager_SaveExecuted;
            Manager.RefreshExecuted += this.Manager_RefreshExecuted;
        }

        /// <summary>
        /// Gets or sets If true, then proxyOpenerTest.
        /// </summary>
        public bool TestUiFormProxy
        {
            get => _testUiFormProxy;

            set => _testUiFormProxy = value;
        }

        /// <summary>
        /// Méthode pour initialiser les éléments du module.
        /// </summary>
        /// <param name="parametre">Paramètre d'administration des écrans.</param>
        public void Initialiser(ParamAdministrerEcranDevForm parametre)
        {
            // A null parameter is accepted only in proxy test mode, where an empty screen list
            // replaces it; otherwise ArgumentNullException is thrown.
            if (parametre == null)
            {
                if (TestUiFormProxy)
                {
                    parametre = new ParamAdministrerEcranDevForm();
                    parametre.listeParamEcranDev = new System.Collections.Generic.List<ParamEcran>();
                }
                else
                {
                    throw new System.ArgumentNullException("parametre", "Le paramètre de la fenêtre d'administration des écrans développés ne doit pas être nul.");
                }
            }

            _parametre = parametre;
            // ToList materialises the parameter's sequence before it is loaded into the current
            // entities.
            CurrentEntities.LoadFrom(_parametre.listeParamEcranDev.ToList());
            // Clearing first keeps repeated Initialiser calls from stacking sort keys; rows sort
            // by Code ascending, with ties broken by Titre ascending.
            CurrentItems.SortDescriptions.Clear();
            CurrentItems.SortDescriptions.Add(new System.ComponentModel.SortDescription(ParamEcranView.CodeProperty.Name, System.ComponentModel.ListSortDirection.Ascending));
            CurrentItems.SortDescriptions.Add(new System.ComponentModel.SortDescription(ParamEcranView.TitreProperty.Name, System.ComponentModel.ListSortDirection.Ascending));
        }

        private void ParamEcranViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamEcran, ParamEcranView> e)
        {
            // A new row always gets a non-null EcranDev, which the refresh comparisons on
            // EcranDev.Assembly and NomForm dereference.
            e.NewEntity.TypeEcran = Commun.EnumTypeEcran.EcranDeveloppe;
            e.NewEntity.EcranDev = new ParamEcranDev();
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Depends on Initialiser having set _parametre. Deletions are reported as ids only,
            // while additions and modifications are passed as entities.
            _parametre.ActionRetour(
                AddedEntities,
                ModifiedEntities,
                DeletedEntities.Select(p => p.Id));
        }

        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            // The refresh result, including any errors for screens that cannot be removed, goes
            // through CheckBusinessResult.
            this.CheckBusinessResult(this.RafraichirListeEcranDevDisponible());
        }

        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Only the Delete command is checked. The service is queried for grid elements
            // attached to the current row, using the authorised perimeters and the active
            // perimeter.
            if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                var listeEcranAttache = Lanlavik.ServiceModel.ServiceProviderHelper<IEcranAdministrationService>.Instance.ObtenirListeElementGrilleEcran(CurrentItems.CurrentItem.Id, Commun.ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, Commun.ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                // If the service call fails, CanExecute is false and the deletion is blocked.
                e.CanExecute = this.CheckBusinessResult(listeEcranAttache);
                if (e.CanExecute && listeEcranAttache.Value.Count > 0)
                {
                    // Attached screens are named by BrancheNomDOM, falling back to BrancheNomSTD,
                    // and joined with a quote-comma-quote separator; for example, screens A and B
                    // give A", "B.
                    DialogBox.Warning("ApplicationParametree.Administrer.AdministrerEcranDevForm.LibelleEcranRattache", string.Join("\", \"", listeEcranAttache.Value.Select(ecran => ecran.BrancheNomDOM ?? ecran.BrancheNomSTD).ToArray()));
                    e.CanExecute = false;
                }
            }
        }

        private Lanlavik.Data.BusinessResult RafraichirListeEcranDevDisponible()
        {
            Lanlavik.Data.BusinessResult monResult = new Lanlavik.Data.BusinessResult();
            // The wait status is switched off in the finally block, so it is cleared even when an
            // exception is thrown.
            Wait.EnableWaitStatus();
            try
            {
                var eecran = new System.Collections.Generic.List<UIEcranDev>();
                var providerEcranDev = InstanceFor<UIEcranDevDataProvider>(UIEcranDevDataProvider.DataProviderDescription);
                var oProvider = providerEcranDev.ObtenirListeAssemblyAvecEcran();
                monResult.Merge(oProvider);
                // Without the assembly list, no screens are compared and no rows are removed.
                if (monResult.IsSuccess)
                {
                    foreach (var item in oProvider.Value)
                    {
                        // Get all UIEcranDev in ListeAssembly
                        var ecransAssembly = InstanceFor<UIEcranDevDataProvider>(UIEcranDevDataProvider.DataProviderDescription).ObtenirListeUIEcranDevPourAssembly(item);
                        // A failure for one assembly is merged into the result, but the other
                        // assemblies are still read; only successful reads contribute screens.
                        monResult.Merge(ecransAssembly);
                        if (ecransAssembly.IsSuccess)
                        {
                            eecran.AddRange(ecransAssembly.Value);
                        }
                    }

                    foreach (UIEcranDev ecranDevDansAssembly in eecran)
                    {
                        // Vérifier si l'écran d'UI en cours n'existe pas dans la liste d'écran de la base
                        // chercher dans la liste existante de l'UI
                        ParamEcranView ercanDev = CurrentItems.FirstOrDefault(p => Lanlavik.GuidHelper.IsEqual(p.Id, ecranDevDansAssembly.Id));

                        // An unknown screen becomes a row in the active perimeter. Its manual visa
                        // rule, its relevance rule and both formulas get fresh Guids.
                        if (ercanDev == null)
                        {
                            // S'il n'existe pas on crée un nouvel ecran.
                            CurrentItems.AddEntityWithoutMove(new ParamEcran()
                            {
                                Id = ecranDevDansAssembly.Id,
                                TypeEcran = Commun.EnumTypeEcran.EcranDeveloppe,
                                PerimetreId = Commun.ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
                                ProcessusId = ecranDevDansAssembly.ProcessusId,
                                Titre = ecranDevDansAssembly.Titre,
                                Code = ecranDevDansAssembly.Code,
                                EcranDev = new ParamEcranDev()
                                {
                                    Assembly = ecranDevDansAssembly.Assembly,
                                    NomForm = ecranDevDansAssembly.NomForm
                                },
                                RegleVisaAuto = new ParamRegleVisa()
                                {
                                    Id = System.Guid.NewGuid(),
                                    EstVisaManuel = true,
                                    DonneeFormule = new Commun.DonneeFormule() { Id = System.Guid.NewGuid() }
                                },
                                RegleConditionPertinence = new ParamRegle()
                                {
                                    Id = System.Guid.NewGuid(),
                                    DonneeFormule = new Commun.DonneeFormule() { Id = System.Guid.NewGuid() }
                                }
                            });
                        }
                        else
                        {
                            // s'il existe mettre à jour ses propriétés
                            if (!string.Equals(ercanDev.Titre, ecranDevDansAssembly.Titre))
                            {
                                // CheckEditState runs before each change. A Titre change also
                                // copies Code, so when both differ this block updates both and the
                                // Code test below finds them equal.
                                ercanDev.CheckEditState();
                                ercanDev.Titre = ecranDevDansAssembly.Titre;
                                ercanDev.Code = ecranDevDansAssembly.Code;
                            }

                            if (!string.Equals(ercanDev.Code, ecranDevDansAssembly.Code))
                            {
                                ercanDev.CheckEditState();
                                ercanDev.Code = ecranDevDansAssembly.Code;
                            }

                            if (!string.Equals(ercanDev.EcranDev.Assembly, ecranDevDansAssembly.Assembly))
                            {
                                // EcranDev is a nested entity, so it also enters edit state before
                                // its fields change.
                                ercanDev.CheckEditState();
                                ercanDev.EcranDev.CheckEditState();
                                ercanDev.EcranDev.Assembly = ecranDevDansAssembly.Assembly;
                            }

                            if (!string.Equals(ercanDev.EcranDev.NomForm, ecranDevDansAssembly.NomForm))
                            {
                                ercanDev.CheckEditState();
                                ercanDev.EcranDev.CheckEditState();
                                ercanDev.EcranDev.NomForm = ecranDevDansAssembly.NomForm;
                            }
                        }
                    }
                }

                // This runs only when every assembly list was read, so an incomplete list never
                // makes current rows removal candidates.
                if (monResult.IsSuccess)
                {
                    // Receives every screen collected from the assemblies, which serves as the
                    // keep list.
                    monResult.Merge(this.SupprimerEcran(eecran));
                }
                // The return happens inside try, so the finally block still clears the wait
                // status.
                return monResult;
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        private Lanlavik.Data.BusinessResult SupprimerEcran(System.Collections.Generic.List<UIEcranDev> listeEcranDansAssembly)
        {
            Lanlavik.Data.BusinessResult monResult = new Lanlavik.Data.BusinessResult();
            System.Collections.Generic.List<ParamEcranView> listeEcranSupprimer = new System.Collections.Generic.List<ParamEcranView>();

            // A row is a removal candidate when no assembly screen has its Id. For example, rows
            // {A, B, C} against assembly screens {A, C} give only B. Rows just added from
            // assemblies are never candidates.
            foreach (ParamEcranView ercanDiv in base.CurrentItems)
            {
                if (!listeEcranDansAssembly.Any(p => Lanlavik.GuidHelper.IsEqual(p.Id, ercanDiv.Id)))
                {
                    listeEcranSupprimer.Add(ercanDiv);
                }
            }

            // An empty result stands in when there are no candidates; its Value may be null, which
            // the IsNullOrEmpty test at the Contains check handles.
            var blResult = new Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>>();
            if (!listeEcranSupprimer.IsNullOrEmpty())
            {
                // Asks the service which candidate ids are in use within the active perimeter.
                blResult = Lanlavik.ServiceModel.ServiceProviderHelper<IEcranAdministrationService>.Instance.ObtenirListeEcranUtilise(listeEcranSupprimer.Select(e => e.Id), Commun.ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                monResult.Merge(blResult);
            }

            // If the usage query fails, no row is removed.
            if (monResult.IsSuccess)
            {
                foreach (ParamEcranView ecranAsupprimer in listeEcranSupprimer)
                {
                    // An in-use screen stays in the list and adds an EcranNonSupprimable error
                    // keyed on its Titre; the other candidates are removed.
                    if (!blResult.Value.IsNullOrEmpty() && blResult.Value.Contains(ecranAsupprimer.Id))
                    {
                        monResult.AddError(() => ecranAsupprimer.Titre, Commun.BusinessErrorKindsApplicationParametree.EcranNonSupprimable, Commun.BusinessErrorResApplicationParametree.ParamEcranDev.EcranNonSupprimable);
                    }
                    else
                    {
                        // Removal happens only after the enumeration of CurrentItems has finished,
                        // because candidates were first collected into a separate list.
                        base.CurrentItems.Remove(ecranAsupprimer);
                    }
                }
            }

            return monResult;
        }
    }
}
