/*
 * Drives the dialog that inserts a branch into a parameter tree, either by creating a new
 * ParamBranche or by reusing a branch taken from another tree. Initialiser has to run first. It
 * stores the ParamAjouterBrancheForm context, which holds the target tree, parent branch,
 * reference branch, position and depth, and it resolves the process id that filters the tree
 * lookup. The user's choices are module-level view properties whose Changed handlers keep them
 * consistent: choosing a tree clears the branch, and the millésime and the start date mirror each
 * other. ValiderCommand saves through the manager, and Manager_SaveExecuted then runs
 * AjouterNouvelleBranche or AjouterBrancheExistante. Each of these validates, places the branch
 * relative to the context, calls IArbreAdministrationService and hands the result back through the
 * context's ActionRetour.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Windows;
	using Lanlavik;
	using Lanlavik.ComponentModel;
	using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
	using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
	using Lanlavik.Compta.Common.ApplicationParametree.Commun;
	using Lanlavik.Data;
	using Lanlavik.Rights;
	using Lanlavik.ServiceModel;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Host;
	using Lanlavik.Windows.Input;
	using Lanlavik.Windows.Lookups;
	
	/// <summary>
	/// Module bound to a ParamBranche item through ParamBrancheView. The edited CurrentItem only
	/// supplies Nom and TypeDateApplication; every other input to the add operation is one of the
	/// view properties declared below.
	/// </summary>
	public class AjouterBrancheModule : UIItemModule<ParamBranche, ParamBrancheView>
	{
        #region Contexte d'utilisation

        /// <summary>
        /// Caller context set by Initialiser. NouveauContenu supplies the target tree id, the
        /// parent and reference branch ids, the position and the depth used to place the branch.
        /// ListeArbre_Initialize and both add methods read it without a null check, so they assume
        /// Initialiser has already run. Only DroitNiveauInsertion tests it for null.
        /// </summary>
        private ParamAjouterBrancheForm _contexteUtilisation;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Initialise les contraintes des propriétés de la vue.
        /// </summary>
        static AjouterBrancheModule()
        {
            // The selected branch may be empty, because it is only required when reusing an
            // existing branch, which ValiderCommand_CanExecute and AjouterBrancheExistante check.
            BrancheIdSelectionneProperty.IsNullable = true;
            // The start date and the millésime share the same lower bound taken from
            // DateHelper.SqlMinValue, so both fields work over the same range of years.
            DateDebutApplicationProperty.MinValue = DateHelper.SqlMinValue;
            MillesimeDateApplicationProperty.MinValue = DateHelper.SqlMinValue.Year;
            // 9999 is the largest year DateTime accepts, so new DateTime(millésime, 1, 1) in
            // MillesimeDateApplicationProperty_Changed cannot overflow for a value within these
            // bounds.
            MillesimeDateApplicationProperty.MaxValue = 9999;
        }

        /// <summary>
        /// Abonne le module aux évènements de sauvegarde, de modification des propriétés et des listes.
        /// </summary>
        public AjouterBrancheModule()
        {
            // The actual add happens in the SaveExecuted handler when ValiderCommand asks the
            // manager to save.
            Manager.SaveExecuted += Manager_SaveExecuted;
            // The property descriptors are static fields shared by every module instance, while
            // the handlers attached here read and write this instance's own properties.
            ArbreIdSelectionneProperty.Changed += ArbreIdSelectionneProperty_Changed;
            EstNouvelleBrancheProperty.Changed += EstNouvelleBrancheProperty_Changed;
            EstPermanenteProperty.Changed += EstPermanenteProperty_Changed;
            DateDebutApplicationProperty.Changed += DateDebutApplicationProperty_Changed;
            MillesimeDateApplicationProperty.Changed += MillesimeDateApplicationProperty_Changed;
            // Adds the rule that a new branch needs a name to the validation of the shared
            // ParamBrancheView instance.
            ParamBrancheView.ParamBrancheViewInstance.Validating += ParamBrancheViewInstance_Validating;
            // The two lookups take their query parameters from this module. The tree list is
            // filtered on the context's tree and process, and the branch list on the selected
            // tree.
            ParamArbreLookupModule.LookupEvents[ArbreIdSelectionneProperty].Initialize += ListeArbre_Initialize;
            ParamBrancheLookupModule.LookupEvents[BrancheIdSelectionneProperty].Initialize += ListeBranche_Initialize;
        }

        /// <summary>
        /// Abonne le module à la notification de sélection d'une branche.
        /// </summary>
        public override void OnInitialized()
        {
            // A branch id published on this notifier becomes BrancheIdSelectionne, so a selection
            // made outside the branch lookup is reflected in this module.
            base.OnInitialized();
            InstanceFor<UINotifier<SelectionIdChangedEventArgs>>(NotifierAdministrerArbreDescription.BrancheIdSelectionneNotifierDescription).Notified += BrancheIdSelectionne_Notified;
        }

        #endregion

        #region BrancheSelectionEstNouvelle

        /// <summary>
        /// Identifie si la branche que l'on ajoute doit être créé ou bien reprise d'une autre branche
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>>.ViewValueProperty<AjouterBrancheModule, Boolean> EstNouvelleBrancheProperty =
            new ViewBase<ItemOfEntity<ParamBranche>>.ViewValueProperty<AjouterBrancheModule, Boolean>("EstNouvelleBranche", true, ViewPropertyOptions.None);

        /// <summary>
        /// Permet de savoir si la branche que l'on est en train d'ajouter, doit être créé ou bien si elle est reprise d'une autre branche
        /// </summary>
        public Boolean EstNouvelleBranche
        {
            // Defaults to true, so the dialog opens in create mode. This flag decides which add
            // method Manager_SaveExecuted runs, whether Nom is required, and whether
            // ValiderCommand needs a selected branch.
            get { return GetValue(EstNouvelleBrancheProperty); }
            set { SetValue(EstNouvelleBrancheProperty, value); }
        }

        #endregion BrancheSelectionEstNouvelle

        #region DateDebutApplication

        /// <summary>
        /// Date de début d'application de la branche.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>>.ViewValueProperty<AjouterBrancheModule, Nullable<DateTime>> DateDebutApplicationProperty =
             new ViewBase<ItemOfEntity<ParamBranche>>.ViewValueProperty<AjouterBrancheModule, Nullable<DateTime>>("DateDebutApplication");

        /// <summary>
        /// Date de début d'applicationde la branche.
        /// </summary>
        public Nullable<DateTime> DateDebutApplication
        {
            // Null means no start date. AjouterNouvelleBranche rejects null unless EstPermanente
            // is true, and in that case it stores GeneralesRules.DateMin instead.
            get { return GetValue(DateDebutApplicationProperty); }
            set { SetValue(DateDebutApplicationProperty, value); }
        }

        #endregion DateDebutApplication

        #region MillesimeDateApplication

        /// <summary>
        /// Identifie la valeur du millésime de la date d'application
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>>.ViewValueProperty<AjouterBrancheModule, Nullable<Int32>> MillesimeDateApplicationProperty =
            new ViewBase<ItemOfEntity<ParamBranche>>.ViewValueProperty<AjouterBrancheModule, Nullable<Int32>>("MillesimeDateApplication");

        /// <summary>
        /// Identifie la valeur du millésime de la date d'application
        /// </summary>
        public Nullable<Int32> MillesimeDateApplication
        {
            // Year-only view of DateDebutApplication, kept in step with it by the two Changed
            // handlers. For example, 2021 typed here gives 1 January 2021 there, and any date in
            // 2021 gives 2021 here.
            get { return GetValue(MillesimeDateApplicationProperty); }
            set { SetValue(MillesimeDateApplicationProperty, value); }
        }

        #endregion MillesimeDateApplication

        #region EstPermanente

        /// <summary>
        /// Identifie la valeur du paramètre estPermanente
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>>.ViewValueProperty<AjouterBrancheModule, Boolean> EstPermanenteProperty =
            new ViewBase<ItemOfEntity<ParamBranche>>.ViewValueProperty<AjouterBrancheModule, Boolean>("EstPermanente", true);

        /// <summary>
        /// Identifie la valeur du paramètre estPermanente
        /// </summary>
        public Boolean EstPermanente
        {
            // Defaults to true. Any change clears DateDebutApplication. While it is true, a
            // missing date is accepted and replaced by GeneralesRules.DateMin when the
            // characteristic is built.
            get { return GetValue(EstPermanenteProperty); }
            set { SetValue(EstPermanenteProperty, value); }
        }

        #endregion EstPermanente

        #region EstAvecSousBranche

        /// <summary>
        /// Identifie si on bien avec sous branche
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>>.ViewValueProperty<AjouterBrancheModule, Boolean> EstAvecSousBrancheProperty =
            new ViewBase<ItemOfEntity<ParamBranche>>.ViewValueProperty<AjouterBrancheModule, Boolean>("EstAvecSousBranche", false);

        /// <summary>
        /// Identifie si on bien avec sous branche
        /// </summary>
        public Boolean EstAvecSousBranche
        {
            // Passed as estAvecSousBranche to AjouterParamBrancheAuContenu when a branch is
            // reused. It has no effect on a new branch. DroitQuandBrancheSelectionnee forces it
            // back to false whenever the selected branch has no child.
            get { return GetValue(EstAvecSousBrancheProperty); }
            set { SetValue(EstAvecSousBrancheProperty, value); }
        }
        #endregion EstAvecSousBranche

        #region NiveauInsertionBranche

        /// <summary>
        /// Identifie le niveau d'insertion de la branche
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>>.ViewValueProperty<AjouterBrancheModule, EnumNiveauInsertion> NiveauInsertionBrancheProperty =
            new ViewBase<ItemOfEntity<ParamBranche>>.ViewValueProperty<AjouterBrancheModule, EnumNiveauInsertion>("NiveauInsertionBranche", EnumNiveauInsertion.AuMemeNiveau);

        /// <summary>
        /// Identifie le niveau d'insertion de la branche
        /// </summary>
        public EnumNiveauInsertion NiveauInsertionBranche
        {
            // AuMemeNiveau, the default, places the branch beside the context's branch, under
            // BrancheParentId at Position. Any other value makes it the first child of
            // BrancheReferenceId, one level deeper.
            get { return GetValue(NiveauInsertionBrancheProperty); }
            set { SetValue(NiveauInsertionBrancheProperty, value); }
        }
        #endregion NiveauInsertionBranche

        #region ArbreIdSelectionne
        /// <summary>
        /// Identifie l'arbre sélectionné
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>>.ViewValueProperty<AjouterBrancheModule, Nullable<System.Guid>> ArbreIdSelectionneProperty =
            new ViewBase<ItemOfEntity<ParamBranche>>.ViewValueProperty<AjouterBrancheModule, Nullable<System.Guid>>("ArbreIdSelectionne");

        /// <summary>
        /// Identifie la valeur de l'arbre sélectionné.
        /// </summary>
        public Nullable<System.Guid> ArbreIdSelectionne
        {
            // Tree from which an existing branch is reused. Setting it clears BrancheIdSelectionne
            // through ArbreIdSelectionneProperty_Changed, and switching EstNouvelleBranche back to
            // true clears it.
            get { return GetValue(ArbreIdSelectionneProperty); }
            set { SetValue(ArbreIdSelectionneProperty, value); }
        }
        #endregion ArbreIdSelectionne

        #region BrancheIdSelectionne

        /// <summary>
        /// Identifie la branche sélectionné.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>>.ViewValueProperty<AjouterBrancheModule, Nullable<System.Guid>> BrancheIdSelectionneProperty
            = new ViewBase<ItemOfEntity<ParamBranche>>.ViewValueProperty<AjouterBrancheModule, Nullable<System.Guid>>("BrancheIdSelectionne");

        /// <summary>
        /// Identifie la valeur de la branche sélectionné.
        /// </summary>
        public Nullable<System.Guid> BrancheIdSelectionne
        {
            // Branch to reuse. It is filled by the branch lookup or by the selection notifier, and
            // cleared whenever the tree changes.
            get { return GetValue(BrancheIdSelectionneProperty); }
            set { SetValue(BrancheIdSelectionneProperty, value); }
        }

        #endregion BrancheIdSelectionne

        #region DroitSelectionBrancheAutorisee

        /// <summary>
        /// Permet de savoir il est autorisee de sélectionner une branche
        /// </summary>
        [DependOn("ArbreIdSelectionne")]
        public RightType DroitSelectionBrancheAutorisee
        {
            get
            {
                // The branch picker stays read-only until a tree is chosen, because the branch
                // lookup is filtered by that tree id in ListeBranche_Initialize.
                if (ArbreIdSelectionne.HasValue == false)
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }
        #endregion DroitSelectionBrancheAutorisee
        #region DroitQuandBrancheSelectionnee

        /// <summary>
        /// Permet de savoir s'il est autorisé d'avoir la sélection à "avec sous-branches"
        /// </summary>
        [DependOn("BrancheIdSelectionne")]
        public RightType DroitQuandBrancheSelectionnee
        {
            get
            {
                // Starts from "no children". A failed service call therefore leaves the option
                // read-only rather than enabled.
                var sousBrancheBrancheExiste = false;

                // A tree and a branch are both needed, because child branches are looked up within
                // a given tree.
                if (ArbreIdSelectionne.HasValue && BrancheIdSelectionne.HasValue)
                {
                    // Asks the service for the child branches of the selected branch in the
                    // selected tree, within the authorised perimeters and the active perimeter.
                    var resultatSousBranche = ServiceProviderHelper<IArbreAdministrationService>.Instance.
                                                     ObtenirListeParamBrancheFille(ArbreIdSelectionne.Value,
                                                        BrancheIdSelectionne.Value,
                                                        false,
                                                        false,
                                                        true,
                                                        UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                                                        UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);

                    if (CheckBusinessResult(resultatSousBranche))
                    {
                        // A null list and an empty list both count as no children.
                        sousBrancheBrancheExiste = (resultatSousBranche.Value != null && resultatSousBranche.Value.Count > 0);
                    }
                }

                // Reading this right also resets EstAvecSousBranche. The "with sub-branches"
                // option therefore cannot stay checked for a branch that has nothing to bring
                // along, for example after the user picks another branch.
                if (sousBrancheBrancheExiste == false)
                {
                    EstAvecSousBranche = false;
                }

                // Update enables the "with sub-branches" option, and ReadOnly keeps it disabled.
                return sousBrancheBrancheExiste ? RightType.Update : RightType.ReadOnly;
            }
        }
        #endregion DroitQuandBrancheSelectionnee

        #region DroitNiveauInsertion

        /// <summary>
        /// Permet de savoir s'il est autorisé d'avoir la sélection d'un niveau d'insertion.
        /// </summary>
        public RightType DroitNiveauInsertion
        {
            get
            {
                // Choosing an insertion level is offered only when the context has a non-empty
                // reference branch. Inserting one level down uses BrancheReferenceId as the
                // parent, so without it only AuMemeNiveau makes sense.
                if (_contexteUtilisation != null && GuidHelper.IsNullOrEmpty(_contexteUtilisation.NouveauContenu.BrancheReferenceId) == false)
                {
                    return RightType.Update;
                }
                return RightType.ReadOnly;
            }
        }
        #endregion DroitNiveauInsertion

        #region Méthodes Publiques

        /// <summary>
        /// Methode d'initialisation permettant à la fenêtre de passer la bonne valeur au module
        /// </summary>
        /// <param name="informationsDeReference"></param>
        public void Initialiser(ParamAjouterBrancheForm informationsDeReference)
        {
            // Each call starts a fresh ParamBranche whose date type is Division. When reporting a
            // missing date, AjouterNouvelleBranche treats every type other than Millesime,
            // including this one, as a date-typed branch.
            base.CurrentEntity = new ParamBranche { TypeDateApplication = EnumTypeDateApplication.Division };
            _contexteUtilisation = informationsDeReference;

            // The process id is resolved only when the provider succeeds and returns at least one
            // process. Otherwise _processusId keeps whatever value it already had.
            var brProcessus = InstanceFor<ProcessusDataProvider>(ProcessusDataProvider.DataProviderDescription).ObtenirListeProcessus();

            if(CheckBusinessResult(brProcessus) && brProcessus.Value.Count > 0)
            {
                // Asks the service which process the context's tree belongs to. The answer is then
                // looked up in the process list, so an id that is absent from the list is ignored.
                var processusIdBr = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirProcessusIdPourArbreId(_contexteUtilisation.NouveauContenu.ArbreId,
                                                                                                                                          UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                Processus processus = null;
                if (CheckBusinessResult(processusIdBr))
                {
                    var processusId = processusIdBr.Value;

                    processus = brProcessus.Value.FirstOrDefault(p => p.Id.Equals(processusIdBr.Value));
                }

                // A failed call or an unmatched id leaves _processusId unchanged.
                // ListeArbre_Initialize then skips the process filter when the id is still empty.
                if (processus != null)
                {
                    // Used as the tree lookup's process filter and as the ProcessusId of a newly
                    // created branch.
                    _processusId = processus.Id;
                }
            }           
        }
        #endregion

        #region Commandes
        #region VisualiserArbreCommand

        /// <summary>
        /// Identifie la commande VisualiserArbreCommand.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>>.ViewCommandProperty<AjouterBrancheModule> VisualiserArbreCommandProperty =
            new ViewBase<ItemOfEntity<ParamBranche>>.ViewCommandProperty<AjouterBrancheModule>("VisualiserArbreCommand", VisualiserArbreCommandProperty_Execute, VisualiserArbreCommandProperty_CanExecute);

        /// <summary>
        /// Permet de visualier l'arbre de la branche sélectionné.
        /// </summary>
        [DependOn("ArbreIdSelectionne")]
        public ViewCommand VisualiserArbreCommand
        {
            get { return GetValue(VisualiserArbreCommandProperty); }
        }

        /// <summary>Identifie le handler à utiliser pour l'évènement VisualiserArbreCommand.CanExecute.</summary>
        /// <param name="sender">Element qui a déclenché VisualiserArbreCommand.CanExecute.</param>
        /// <param name="e">Evènement associé à la commande VisualiserArbreCommand.</param>
        private static void VisualiserArbreCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<AjouterBrancheModule> e)
        {
            // Enabled only when a tree is selected and its id is not empty, because the dialog
            // opens on that tree.
            e.CanExecute = !(GuidHelper.IsNullOrEmpty(e.EntityView.ArbreIdSelectionne));
        }

        /// <summary>Identifie le handler à utiliser pour l'évènement VisualiserArbresCommand.Execute.</summary>
        /// <param name="sender">Element qui a déclenché VisualiserArbresCommand.Execute.</param>
        /// <param name="e">Evènement associé à la commande VisualiserArbresCommand.</param>
        private static void VisualiserArbreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AjouterBrancheModule> e)
        {
            // Loads the selected tree only to get its title. When the call fails or returns a null
            // tree, no dialog opens.
            var arbreEntitation = e.EntityView.InstanceFor<ParamArbreDataProvider>(ParamArbreDataProvider.DataProviderDescription);
            var resultatObtenirArbre = arbreEntitation.ObtenirArbre(e.EntityView.ArbreIdSelectionne.Value, null);
            if (e.EntityView.CheckBusinessResult(resultatObtenirArbre))
            {
                if (resultatObtenirArbre.Value != null)
                {
                    // Opens the branch selection dialog modally on the selected tree, preselecting
                    // the current BrancheIdSelectionne. That value may be null when no branch is
                    // chosen yet.
                    var forme = UIFormProxy<SelectionnerBrancheFormProxy>.Instance;
                    var contexte = new ParamSelectionnerBrancheForm();
                    contexte.ArbreId = e.EntityView.ArbreIdSelectionne.Value;
                    contexte.TitreArbre = resultatObtenirArbre.Value.Titre;
                    contexte.BrancheIdSelectionnee = e.EntityView.BrancheIdSelectionne;
                    forme.ShowDialog(contexte);
                }
            }
        }
        #endregion VisualiserArbreCommand
        #region AideAjouterBrancheCommand

        /// <summary>
        /// Identifie la commande AideAjouterBrancheCommand.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>>.ViewCommandProperty<AjouterBrancheModule> AideAjouterBrancheCommandProperty =
            new ViewBase<ItemOfEntity<ParamBranche>>.ViewCommandProperty<AjouterBrancheModule>("AideAjouterBrancheCommand", AideAjouterBrancheCommandProperty_Execute);

        /// <summary>
        /// Permet de savoir il est autorisee de voir l'aide contextuelle.
        /// </summary>
        public ViewCommand AideAjouterBrancheCommand
        {
            get { return GetValue(AideAjouterBrancheCommandProperty); }
        }

        /// <summary>Identifie le handler à utiliser pour l'évènement AideAjouterBrancheCommand.Execute.</summary>
        /// <param name="sender">Element qui a déclenché AideAjouterBrancheCommand.Execute.</param>
        /// <param name="e">Evènement associé à la commande AideAjouterBrancheCommand.</param>
        private static void AideAjouterBrancheCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AjouterBrancheModule> e)
        {
            // Opens the contextual help page identified by this key. Nothing in the module state
            // is read or changed.
            FenetreAideHelper.AfficherAide("//ApplicationParametree.Administrer.AjouterBrancheForm.AideContextuelle");
        }
        #endregion AideAjouterBrancheCommand

        #region ValiderCommand

        /// <summary>
        /// Identifie la commande ValiderCommand.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>>.ViewCommandProperty<AjouterBrancheModule> ValiderCommandProperty =
            new ViewBase<ItemOfEntity<ParamBranche>>.ViewCommandProperty<AjouterBrancheModule>("ValiderCommand", ValiderCommandProperty_Execute, ValiderCommandProperty_CanExecute);

        /// <summary>
        /// Lancement de l'action de validation
        /// </summary>
        [DependOn("BrancheIdSelectionne")]
        [DependOn("CurrentItem.Nom")]
        [DependOn("EstNouvelleBranche")]
        public ViewCommand ValiderCommand
        {
            get { return GetValue(ValiderCommandProperty); }
        }

        /// <summary>Identifie le handler à utiliser pour l'évènement ValiderCommand.CanExecute.</summary>
        /// <param name="sender">Element qui a déclenché ValiderCommand.CanExecute.</param>
        /// <param name="e">Evènement associé à la commande ValiderCommand.</param>
        private static void ValiderCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<AjouterBrancheModule> e)
        {
            // The name is not checked here. For a new branch it is checked by the validation
            // handler and again in AjouterNouvelleBranche. Reusing a branch needs a non-empty
            // selected branch.
            e.CanExecute = e.EntityView.EstNouvelleBranche || !GuidHelper.IsNullOrEmpty(e.EntityView.BrancheIdSelectionne);
        }


        /// <summary>Identifie le handler à utiliser pour l'évènement ValiderCommand.Execute.</summary>
        /// <param name="sender">Element qui a déclenché ValiderCommand.Execute.</param>
        /// <param name="e">Evènement associé à la commande ValiderCommand.</param>
        private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AjouterBrancheModule> e)
        {
            // SaveExecutedDefault returns whether the save succeeded. The dialog closes with OK
            // only in that case, so a validation or service error keeps it open.
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                //Fermeture de la boite de dialogue
                UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
            }
        }

        #endregion ValiderCommand

        #region AnnulerCommand

        /// <summary>
        /// Identifie la commande AnnulerCommand.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>>.ViewCommandProperty<AjouterBrancheModule> AnnulerCommandProperty =
            new ViewBase<ItemOfEntity<ParamBranche>>.ViewCommandProperty<AjouterBrancheModule>("AnnulerCommand", AnnulerCommandProperty_Execute);

        /// <summary>
        /// Annulation de l'ajout d'une branche.
        /// </summary>
        public ViewCommand AnnulerCommand
        {
            get { return GetValue(AnnulerCommandProperty); }
        }

        /// <summary>Identifie le handler à utiliser pour l'évènement AnnulerCommand.Execute.</summary>
        /// <param name="sender">Element qui a déclenché AnnulerCommand.Execute.</param>
        /// <param name="e">Evènement associé à la commande AnnulerCommand.</param>
        private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AjouterBrancheModule> e)
        {
            //fermeture de la boite de dialogue
            UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
        }
        #endregion AnnulerCommand
        #endregion

        #region Evènements
        /// <summary>
        /// met à jour le paramètre à passer à la liste en fonction d'un arbre sélectionné
        /// </summary>
        /// <param name="sender">Objet source de l'évènement</param>
        /// <param name="e">Paramtère fourni par l'évènement</param>
        private void ListeBranche_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupParamBranche> e)
        {
            // With no tree chosen, ArbreId is left as the lookup supplies it.
            if (ArbreIdSelectionne.HasValue)
            {
                e.Params.ArbreId = ArbreIdSelectionne.Value;
            }
        }

        /// <summary>
        /// Met à jour le paramètre à passer à la liste en fonction d'un arbre sélectionné
        /// </summary>
        /// <param name="sender">Objet source de l'évènement</param>
        /// <param name="e">Paramtère fourni par l'évènement</param>
        private void ListeArbre_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupParamArbre> e)
        {
            // Filters the tree list on the context's tree id and adds the process filter only when
            // Initialiser resolved a process.
            if (_contexteUtilisation.NouveauContenu != null)
            {
                e.Params.ArbreIdFiltre = _contexteUtilisation.NouveauContenu.ArbreId;
            }

            if (GuidHelper.IsNullOrEmpty(_processusId) == false)
            {
                e.Params.ProcessusId = _processusId;
            }

            // Hides the tree lookup's add area, so no tree can be created from this dialog.
            e.Params.VisibiliteZoneAjouter = Visibility.Collapsed;
        }

        /// <summary>
        /// Met à jour la branche sélectionnée.
        /// </summary>
        /// <param name="sender">Objet source de l'évènement</param>
        /// <param name="e">Paramtère fourni par l'évènement</param>
        private void BrancheIdSelectionne_Notified(object sender, SelectionIdChangedEventArgs e)
        {
            // Accepts null, which clears the selection.
            BrancheIdSelectionne = e.IdSelectionne;
        }

        /// <summary>
        /// Permet de savoir s'il on ajoute une nouvelle branche ou si l'on utilise une branche déjà existante.
        /// </summary>
        /// <param name="sender">Objet source de l'évènement</param>
        /// <param name="e">Paramtère fourni par l'évènement</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The finally block releases the wait status even when an add method throws.
            Wait.EnableWaitStatus();
            try
            {
                // EstNouvelleBranche picks the path, and the outcome is written to e.Success for
                // the manager that raised the event.
                e.Success = EstNouvelleBranche ? AjouterNouvelleBranche() : AjouterBrancheExistante();

                if (e.Success == true)
                {
                    // A parameter-change notification is queued and sent only after a successful
                    // add. A failed add sends nothing.
                    this.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
                    this.NotificationManager.EnvoyerMessages();
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Ajout une nouvelle branche.
        /// </summary>
        /// <return>L'ajout d'une nouvelle branche c'est bien passé</return>
        private Boolean AjouterNouvelleBranche()
        {
            // A blank or whitespace-only name is flagged on Nom and stops the add before any
            // service call.
            if (String.IsNullOrWhiteSpace(CurrentItem.Nom))
            {
                CheckBusinessError(() => CurrentItem.Nom, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                return false;
            }

            // A date is required only for a non-permanent branch. The error goes on the field the
            // user actually edits: the millésime for a Millesime-typed branch, and the date
            // otherwise.
            if (!EstPermanente && !DateDebutApplication.HasValue)
            {
                if (CurrentItem.TypeDateApplication == EnumTypeDateApplication.Millesime)
                {
                    CheckBusinessError(() => MillesimeDateApplication, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                }
                else
                { // Le type de date est Date ou valeur inconnue
                    CheckBusinessError(() => this.DateDebutApplication, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                }
                return false;
            }

            ParamBranche nouvelleBranche;
            ParamCaracteristiqueBranche caracteristiqueNouvelleBranche;
            NomAffiche nomAffiche;

            // Ids are generated here for the branch, its characteristic and its display name, so
            // they can be linked before anything is sent. Position and depth come from the
            // context, and the process and creating perimeter come from the module and the UI
            // context.
            nouvelleBranche = new ParamBranche
            {
                Id = Guid.NewGuid(),
                PerimetreIdCreation = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                ProcessusId = _processusId,
                Nom = CurrentItem.Nom,
                EstBrancheUtilisee = true,
                OrdreBrancheDansParent = _contexteUtilisation.NouveauContenu.Position,
                TypeDateApplication = CurrentItem.TypeDateApplication,
                Profondeur = _contexteUtilisation.NouveauContenu.Profondeur,
                EstSupprime = false,
                ListeParamCaracteristiqueBranche = new List<ParamCaracteristiqueBranche>(),
            };

            // A permanent branch has no date, so its characteristic starts at
            // GeneralesRules.DateMin.
            caracteristiqueNouvelleBranche = new ParamCaracteristiqueBranche()
            {
                Id = Guid.NewGuid(),
                DateDebutApplication = this.DateDebutApplication ?? GeneralesRules.DateMin
            };

            // The display name reuses the branch name and points at the characteristic through
            // ElementId, not at the branch.
            nomAffiche = new NomAffiche
            {
                Id = Guid.NewGuid(),
                ElementId = caracteristiqueNouvelleBranche.Id,
                PerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                Titre = CurrentItem.Nom,
                TypeNomAffiche = EnumTypeNomAffiche.Moyen
            };
            // The display name goes into the standard slot when the active perimeter type is
            // standard, and into the Dom slot otherwise.
            if (VuePerimetresRules.EstPerimetreStandard(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreActif.TypePerimetre))
            {
                caracteristiqueNouvelleBranche.BrancheNomAfficheStd = nomAffiche;
            }
            else
            {
                caracteristiqueNouvelleBranche.BrancheNomAfficheDom = nomAffiche;
            }

            // The branch is created with exactly one characteristic, the one built above.
            nouvelleBranche.ListeParamCaracteristiqueBranche.Add(caracteristiqueNouvelleBranche);


            // Worked case with context Position 3 and Profondeur 2. AuMemeNiveau keeps parent
            // BrancheParentId, order 3 and depth 2. The other level gives parent
            // BrancheReferenceId, order 0 and depth 3.
            if (NiveauInsertionBranche == EnumNiveauInsertion.AuMemeNiveau)
            {
                nouvelleBranche.BrancheParentId = _contexteUtilisation.NouveauContenu.BrancheParentId;
            }
            else
            {
                nouvelleBranche.BrancheParentId = _contexteUtilisation.NouveauContenu.BrancheReferenceId;
                nouvelleBranche.OrdreBrancheDansParent = 0;
                nouvelleBranche.Profondeur = nouvelleBranche.Profondeur + 1;
            }

            // Recherche la liste des arbres pour lesquelles il faut ajouter la branche en tant que noeud fils
            var resultatObtenirListeArbreUtilise = ParamBrancheHelper.ObtenirListeArbreUtilise(nouvelleBranche, _contexteUtilisation.NouveauContenu.ArbreId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                                                                                        null, "ApplicationParametree.Administrer.AjouterBranchePlusieursArbresForm.FormTitleAjout");

            // A failed call or a null list ends the add with false. An empty list still proceeds.
            if (CheckBusinessResult(resultatObtenirListeArbreUtilise) && resultatObtenirListeArbreUtilise.Value != null)
            {
                // Creates the branch in the context's tree and in the trees returned above, with
                // the active perimeter as both target and version perimeter.
                var resultatAjouterNouvelleBranche = ServiceProviderHelper<IArbreAdministrationService>.Instance.AjouterParamBranche(nouvelleBranche,
                                                                                                                                      _contexteUtilisation.NouveauContenu.ArbreId,
                    null,
                                                                                                                                      resultatObtenirListeArbreUtilise.Value,
                                                                                                                                      UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                                                                                                                                      UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                                                                                                                                      UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                if (CheckBusinessResult(resultatAjouterNouvelleBranche))
                {
                    // Hands the created branch back to the caller with no children, since a new
                    // branch has none.
                    _contexteUtilisation.ActionRetour(nouvelleBranche, null);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Ajoute une branche déjà existante.
        /// </summary>
        /// <return>L'ajout d'une nouvelle branche c'est bien passé</return>
        private Boolean AjouterBrancheExistante()
        {
            // The checks run in order and report only the first missing choice: the tree first,
            // then the branch.
            if (GuidHelper.IsNullOrEmpty(ArbreIdSelectionne))
            {
                CheckBusinessError(() => ArbreIdSelectionne, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            else if (GuidHelper.IsNullOrEmpty(BrancheIdSelectionne))
            {
                CheckBusinessError(() => BrancheIdSelectionne, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            else
            {
                // Vérifie si la branche sélectionné est déjà un noeud fils de l'arbre dans lequel on se trouve
                var resultatVerifierExistenceBranche = ServiceProviderHelper<IArbreAdministrationService>.Instance.VerifierExistenceBrancheDansArbre(BrancheIdSelectionne.Value,
                                                                                                                                                    _contexteUtilisation.NouveauContenu.ArbreId,
                                                                                                                                                    ArbreIdSelectionne.Value,
                                                                                                                                                    UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                                                                                                                                                    UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                // The service has checked whether the selected branch is already present in the
                // context's tree. A failure stops the add here.
                if (CheckBusinessResult(resultatVerifierExistenceBranche))
                {
                    // Loads the full branch from the selected tree. Its result is merged into the
                    // check result so that the next CheckBusinessResult covers both calls.
                    var resultatObtenirParamBranche = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirParamBranche(ArbreIdSelectionne.Value, BrancheIdSelectionne.Value,
                                                                                                                                     UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                                                                                                                                     false,
                                                                                                                                     true,
                                                                                                                                     UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                    resultatVerifierExistenceBranche.Merge(resultatObtenirParamBranche);

                    if (CheckBusinessResult(resultatVerifierExistenceBranche))
                    {

                        // The loaded branch is modified in place and becomes the object sent to
                        // the service and returned to the caller.
                        var brancheAAjouter = resultatObtenirParamBranche.Value;
                        // Changement de l'ordre de la branche dans le parent ou changement de l'obsolescence
                        if (NiveauInsertionBranche == EnumNiveauInsertion.AuMemeNiveau)
                        {
                            // Same placement rule as for a new branch: beside the context's branch
                            // at Position, or first child of BrancheReferenceId one level deeper.
                            // For example, Profondeur 2 becomes 3 with order 0.
                            brancheAAjouter.BrancheParentId = _contexteUtilisation.NouveauContenu.BrancheParentId;
                            brancheAAjouter.OrdreBrancheDansParent = _contexteUtilisation.NouveauContenu.Position;
                            brancheAAjouter.Profondeur = _contexteUtilisation.NouveauContenu.Profondeur;
                        }
                        else
                        {
                            brancheAAjouter.BrancheParentId = _contexteUtilisation.NouveauContenu.BrancheReferenceId;
                            brancheAAjouter.OrdreBrancheDansParent = 0;
                            brancheAAjouter.Profondeur = _contexteUtilisation.NouveauContenu.Profondeur + 1;
                        }

                        // Marks the branch as reused rather than created.
                        brancheAAjouter.EstBrancheReutilisee = true;

                        // When the placement has no parent, the parent check is skipped.
                        if (brancheAAjouter.BrancheParentId.HasValue)
                        {
                            // Vérifie que la branche source n'est pas présente dans l'arbre cible
                            var resultatVerifierExistenceBrancheCibleEtSource = ServiceProviderHelper<IArbreAdministrationService>.Instance.VerifierExistenceBrancheCibleEtSourceDansArbre(brancheAAjouter.BrancheParentId.Value,
                                                                                                                                                                                         brancheAAjouter.Id,
                                                                                                                                                                                         UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                                                                                                                                                                                         UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                            // Merging first lets IsSuccess below reflect this call too. Value is
                            // read only when everything merged so far succeeded.
                            resultatVerifierExistenceBranche.Merge(resultatVerifierExistenceBrancheCibleEtSource);
                            // A true Value is turned into a SelectionBrancheParentPresente error
                            // naming the branch, which the following CheckBusinessResult reports.
                            if (resultatVerifierExistenceBranche.IsSuccess && resultatVerifierExistenceBrancheCibleEtSource.Value)
                            {
                                resultatVerifierExistenceBranche.AddError(BusinessErrorKindsApplicationParametree.SelectionBrancheParentPresente,
                                                                          BusinessErrorResApplicationParametree.ParamBranche.SelectionBrancheParentPresente,
                                                                          brancheAAjouter.Nom);
                            }
                        }


                        if (CheckBusinessResult(resultatVerifierExistenceBranche))
                        {
                            // Recherche la liste des arbres pour lesquelles il faut ajouter la branche en tant que noeud fils
                            var resultatObtenirListeArbreUtilise = ParamBrancheHelper.ObtenirListeArbreUtilise(brancheAAjouter, _contexteUtilisation.NouveauContenu.ArbreId,
                                                                        UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null, "ApplicationParametree.Administrer.AjouterBranchePlusieursArbresForm.FormTitleAjout");

                            // As for a new branch, a failed or null list of using trees ends with
                            // false.
                            if (CheckBusinessResult(resultatObtenirListeArbreUtilise) && resultatObtenirListeArbreUtilise.Value != null)
                            {
                                // Adds the reused branch with the context's tree as
                                // paramArbreSourceId and the selected tree as paramArbreCibleId.
                                // Sub-branches come along when EstAvecSousBranche is true.
                                var resultatAjouterParamBrancheAuContenu = ServiceProviderHelper<IArbreAdministrationService>.Instance.AjouterParamBrancheAuContenu(brancheAAjouter,
                                                                                                                                                                paramArbreSourceId: _contexteUtilisation.NouveauContenu.ArbreId,
                                                                                                                                                                paramArbreCibleId: ArbreIdSelectionne.Value,
                                                                                                                                                                estAvecSousBranche: EstAvecSousBranche,
                                                                                                                                                                listeArbreIdUtilisantBranche: resultatObtenirListeArbreUtilise.Value,
                                                                                                                                                                listePerimetreId: UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                                                                                                                                                                perimetreIdCible: UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                                                                                                                                                                perimetreVersionId: UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                                if (CheckBusinessResult(resultatAjouterParamBrancheAuContenu))
                                {
                                    // Reads the branch's children now present in the context's
                                    // tree, so the caller receives them together with the branch.
                                    var resultatFilsBranche = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirListeParamBrancheFille(_contexteUtilisation.NouveauContenu.ArbreId, brancheAAjouter.Id, true, true, true,
                                                                                                                                                         UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                                                                                                                                                         UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);

                                    if (CheckBusinessResult(resultatFilsBranche))
                                    {
                                        _contexteUtilisation.ActionRetour(brancheAAjouter, resultatFilsBranche.Value);
                                    }
                                    // Success is reported once the add call has succeeded. If the
                                    // children lookup fails, ActionRetour is not called but true
                                    // is still returned.
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            // Reached on any missing choice or failed check. Those errors have already been
            // reported through CheckBusinessError or CheckBusinessResult.
            return false;
        }
        #endregion

        #region ViewEvents
        /// <summary>
        /// Met à jour l'arbre selectionné.
        /// </summary>
        /// <param name="sender">Objet source de l'évènement</param>
        /// <param name="e">Paramtère fourni par l'évènement</param>
        private void EstNouvelleBrancheProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>, AjouterBrancheModule, Boolean> e)
        {
            // Back in create mode, clearing the tree also clears the selected branch through
            // ArbreIdSelectionneProperty_Changed.
            if (e.CurrentValue == true)
            {
                ArbreIdSelectionne = null;
                return;
            }
            // Switching to reuse mode puts the item in edit state and empties the name, which the
            // reuse path never reads.
            this.CurrentItem.CheckEditState();

            CurrentItem.Nom = String.Empty;
        }

        /// <summary>
        /// Réinitialise la branche sélectionnée.
        /// </summary>
        /// <param name="sender">Objet source de l'évènement</param>
        /// <param name="e">Paramtère fourni par l'évènement</param>
        private void ArbreIdSelectionneProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>, AjouterBrancheModule, Nullable<System.Guid>> e)
        {
            // A branch picked under the previous tree is not kept once another tree is selected.
            BrancheIdSelectionne = null;
        }

        /// <summary>
        /// Bloque la validation du nom de la branche si la branche étant cours de création et s'il est vide.
        /// </summary>
        /// <param name="sender">Objet source de l'évènement</param>
        /// <param name="e">Paramtère fourni par l'évènement</param>
        void ParamBrancheViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<ParamBranche, ParamBrancheView> e)
        {
            var parentEntity = e.EntityView;
            var brancheEntite = e.EntityView.Entity;
            // The name rule applies only in create mode, so an empty name never blocks reusing a
            // branch.
            if (EstNouvelleBranche == true && String.IsNullOrWhiteSpace(parentEntity.Nom))
            {
                e.BusinessResult.AddError(() => brancheEntite.Nom, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
        }

        private void EstPermanenteProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>, AjouterBrancheModule, Boolean> e)
        {
            // In either direction the start date is cleared, so the user enters it again if
            // needed. Through the date handler this also clears the millésime.
            DateDebutApplication = null;
        }

        /// <summary>
        /// Met à jour la date de début d'application à partir du millésime.
        /// </summary>
        /// <param name="sender">Objet source de l'évènement</param>
        /// <param name="e">Paramtère fourni par l'évènement</param>
        private void MillesimeDateApplicationProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>, AjouterBrancheModule, Nullable<Int32>> e)
        {
            // _modificationDateEnCours stops the two date handlers from calling each other.
            // Setting the date here triggers the date handler, which sees the flag set and returns
            // without writing the millésime back.
            if (this._modificationDateEnCours == false)
            {
                try
                {
                    this._modificationDateEnCours = true;
                    // For example, 2021 gives 1 January 2021, and null clears the date.
                    this.DateDebutApplication = e.CurrentValue != null ? new DateTime(e.CurrentValue.Value, 1, 1) : (DateTime?)null;
                }
                finally
                {
                    // Reset in finally, so an exception cannot leave both date handlers disabled.
                    this._modificationDateEnCours = false;
                }
            }
        }

        /// <summary>
        /// Met à jour le millésime à partir de la date de début d'application.
        /// </summary>
        /// <param name="sender">Objet source de l'évènement</param>
        /// <param name="e">Paramtère fourni par l'évènement</param>
        private void DateDebutApplicationProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Windows.Data.ItemOfEntity<ParamBranche>, AjouterBrancheModule, Nullable<DateTime>> e)
        {
            // Mirror of the millésime handler, guarded by the same flag.
            if (this._modificationDateEnCours == false)
            {
                try
                {
                    this._modificationDateEnCours = true;

                    // For example, 15 June 2021 gives 2021, and a cleared date clears the
                    // millésime. Day and month are lost only in this direction.
                    this.MillesimeDateApplication = e.CurrentValue.HasValue ? e.CurrentValue.Value.Year : (Int32?)null;
                }
                finally
                {
                    this._modificationDateEnCours = false;
                }
            }
        }
        #endregion

        #region Propriétés
        /// <summary>
        /// Notification manager pour envoyer des notifications
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                // Created on first use and reused afterwards. Messages queued by
                // AjouterMessageAEnvoyer are therefore sent by the same instance through
                // EnvoyerMessages.
                if (this._notificationManager == null)
                {
                    this._notificationManager = new NotificationManager();
                }
                return this._notificationManager;
            }
        }
        #endregion

        #region VariablesDeclarees

        /// <summary>
        /// _modificationDateEnCours.
        /// </summary>
        private Boolean _modificationDateEnCours;

        /// <summary>
        /// _notificationManager.
        /// </summary>
        private NotificationManager _notificationManager;

        /// <summary>
        /// _processusId.
        /// </summary>
        private Guid _processusId;
        #endregion
    }
}
