/*
 * Runs a dialog that copies the formula parametrage of one data definition onto a parametrage of
 * another, each picked by version, perimeter and application start date. Setting the source or the
 * target starts a chain of Changed handlers. The definition fills its version, the version
 * rebuilds the perimeter list and picks the perimeter when only one exists, and the perimeter
 * picks the start date when only one exists. Lookup initialisers hand the same cached perimeter
 * and date lists to the pickers. Validation resolves both parametrage entries, asks for
 * confirmation when the source is empty or the target would be overwritten, compiles the source
 * formulas, copies the expressions, analyses and saves them, then calls the refresh callback that
 * Initialiser stored.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	    /// <summary>
	    /// The module is bound to UIDonneeDefinition. The constructor wires the Changed handlers
	    /// for the source and target selections, and all work is driven from those handlers and
	    /// from the commands.
	    /// </summary>
	    public class DupliquerParametrageModule : UICustomModule<UIDonneeDefinition>
    {
        /// <summary>
        /// Set by Initialiser to the Id of the definition passed in as the initial selection.
        /// </summary>
        private Guid? _donneeDefinitionIdOrigine;

        /// <summary>
        /// Refresh callbacks taken from the Initialiser parameters. After a successful save they
        /// receive the target definition Id, the source parametrage and the updated target
        /// parametrage, and they may be null.
        /// </summary>
        Action<Guid, DonneeCalculeeParametrage, DonneeCalculeeParametrage> _dupliquerDonneeCalculeeParametrage;
        Action<Guid, DonneeSaisieParametrage, DonneeSaisieParametrage> _dupliquerDonneeSaisieParametrage;

		/// <summary>
		/// One context shared by every instance of the module, passed to
		/// UIVuePerimetreRules.ObtenirPerimetre whenever a perimeter is looked up.
		/// </summary>
		private static readonly Lanlavik.ComponentModel.IObjectProvider _objectProvider = new Lanlavik.ComponentModel.ObjectContext(null);

		#region AideDupliquerParametrageCommand

		/// <summary>
		/// Retourne la commande fonction "AideDupliquerParametrageCommand" associée au module.
		/// </summary>
		public Lanlavik.Windows.Input.ViewCommand AideDupliquerParametrageCommand
		{
			get
			{
				return this.GetValue(AideDupliquerParametrageCommandProperty);
			}
		}

		/// <summary>
		/// Descripteur de la commande fonction "AideDupliquerParametrageCommand" exposée par le module.
		/// </summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewCommandProperty<DupliquerParametrageModule> AideDupliquerParametrageCommandProperty =
			new ViewBase<UIDonneeDefinition>.ViewCommandProperty<DupliquerParametrageModule>(
				"AideDupliquerParametrageCommand"
				, AideDupliquerParametrageCommandProperty_Execute
				);

		#endregion AideDupliquerParametrageCommand

		/// <summary>
		/// Opens the contextual help for this form through FenetreAideHelper. It reads no module
		/// state, and no CanExecute handler is registered for the command.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static void AideDupliquerParametrageCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<DupliquerParametrageModule> e)
		{
            Lanlavik.Compta.Common.ApplicationParametree.Commun.FenetreAideHelper.AfficherAide("//ApplicationParametree.Administrer.DupliquerParametrageForm.AideContextuelle");
            return;
		}

		#region ValiderCommand

		/// <summary>
		/// Retourne la commande fonction "ValiderCommand" associée au module.
		/// </summary>
		[DependOn("PerimetreIdCible")]
		[DependOn("PerimetreIdSource")]
		[DependOn("VersionIdCible")]
		[DependOn("VersionIdSource")]
		[DependOn("DateDebutPeriodeApplicationCible")]
		[DependOn("DateDebutPeriodeApplicationSource")]
		public Lanlavik.Windows.Input.ViewCommand ValiderCommand
		{
			// The DependOn attributes name exactly the six selections that
			// ValiderCommandProperty_CanExecute tests, so the command's availability is tied to
			// those properties.
			get
			{
				return this.GetValue(ValiderCommandProperty);
			}
		}

		/// <summary>
		/// Descripteur de la commande fonction "ValiderCommand" exposée par le module.
		/// </summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewCommandProperty<DupliquerParametrageModule> ValiderCommandProperty =
			new ViewBase<UIDonneeDefinition>.ViewCommandProperty<DupliquerParametrageModule>(
				"ValiderCommand"
				, ValiderCommandProperty_Execute
				, ValiderCommandProperty_CanExecute
				);

		#endregion ValiderCommand

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static void ValiderCommandProperty_CanExecute(Object sender, ViewCommandCanExecuteEventArgs<DupliquerParametrageModule> e)
		{
			// All six must be non-null. The definitions are not tested directly, but clearing
			// DonneeSource or DonneeCible resets the matching VersionId to null, which also
			// disables the command. For example, with only a source chosen, every target field is
			// null and the command stays disabled.
			e.CanExecute = (e.EntityView.DateDebutPeriodeApplicationCible != null
				&& e.EntityView.DateDebutPeriodeApplicationSource != null
				&& e.EntityView.PerimetreIdCible != null
				&& e.EntityView.PerimetreIdSource != null
				&& e.EntityView.VersionIdCible != null
				&& e.EntityView.VersionIdSource != null
				);
		}

		private static void ValiderCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<DupliquerParametrageModule> e)
		{
			// Valider returns false when the user declines a confirmation or a business check
			// fails. In that case nothing is saved and the dialog stays open with its selections
			// unchanged.
			if(e.EntityView.Valider())
			{
			    // The module's default save runs only after the duplication has been stored
			    // through the service, and then the dialog is closed with OK.
			    e.EntityView.Manager.SaveExecutedDefault(e.EntityView);
				//On ferme la fenêtre active du UIManager.
		        UIManager.DefaultPresenter.CurrentForm.DialogResult = Lanlavik.Windows.DialogResult.OK;
			}
		}

		#region AnnulerCommand

		/// <summary>
		/// Retourne la commande fonction "AnnulerCommand" associée au module.
		/// </summary>
		public Lanlavik.Windows.Input.ViewCommand AnnulerCommand
		{
			get
			{
				return this.GetValue(AnnulerCommandProperty);
			}
		}

		/// <summary>
		/// Descripteur de la commande fonction "AnnulerCommand" exposée par le module.
		/// </summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewCommandProperty<DupliquerParametrageModule> AnnulerCommandProperty =
			new ViewBase<UIDonneeDefinition>.ViewCommandProperty<DupliquerParametrageModule>(
				"AnnulerCommand"
				, AnnulerCommandProperty_Execute
			);

		#endregion AnnulerCommand

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static void AnnulerCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<DupliquerParametrageModule> e)
		{
			// The default is No, so a view that is not recordable skips the question and goes
			// straight to cancel and close.
			System.Windows.MessageBoxResult result = System.Windows.MessageBoxResult.No;
			if(e.EntityView.IsRecordable)
			{
				result = DialogBox.ShowApplyUpdates();
			}

			// No cancels and closes the dialog. Yes goes through ValiderCommand, which closes the
			// dialog only if the duplication succeeds. Any other answer, or Yes while validation
			// is not possible, leaves the dialog open.
			if(result == System.Windows.MessageBoxResult.No)
			{
				e.EntityView.Manager.CancelExecutedDefault(e.EntityView);

				//On ferme la fenêtre active du UIManager.
				UIManager.DefaultPresenter.CurrentForm.DialogResult = Lanlavik.Windows.DialogResult.Cancel;
			}
			else if(result == System.Windows.MessageBoxResult.Yes &&
				e.EntityView.ValiderCommand.CanExecute(null))
			{
				// ValiderCommand sets the dialog result itself on success, so nothing is set here.
				e.EntityView.ValiderCommand.Execute(null);
			}
			else
			{
				//On reste actif sur cette fenêtre volontairement car le d'annuler de fenêtre se fera par ValiderCommand
			}
		}

		/// <summary>
		/// Perimeters offered for the source. The list is rebuilt through the out parameter each
		/// time VersionIdSource changes, and it is read by Valider, by the perimeter and period
		/// lookups, by the date handlers and by Initialiser, which map a selected Id back to its
		/// entry.
		/// </summary>
		private List<UIPerimetreEtPlanComptable> _listePerimetreSource;

		private List<UIDonneeDefinition> _listeDonneeSourceVersionnee;
		/// <summary>
		/// All versions of the source definition, loaded on first use and then cached. The cache is
		/// cleared whenever DonneeSource changes.
		/// </summary>
		private List<UIDonneeDefinition> ListeDonneeSourceVersionnee
		{
			get
			{
				// When the service call fails, the result is an empty list rather than null, so it
				// stays cached until DonneeSourceProperty_Changed clears the field.
				if(this._listeDonneeSourceVersionnee == null &&
					this.DonneeSource != null)
				{
					_listeDonneeSourceVersionnee = this.ObtenirListeVersionsDonneeDefinition(this.DonneeSource.DonneeDefinition.Id);
				}
				return _listeDonneeSourceVersionnee;
			}
		}

		#region DonneeSource

		/// <summary>
		/// Retourne la valeur de la propriété "DonneeSource" associée au module.
		/// </summary>
		public UIDonneeDefinition DonneeSource
		{
			get
			{
				return this.GetValue(DonneeSourceProperty);
			}
			set
			{
				this.SetValue(DonneeSourceProperty, value);
			}
		}

		/// <summary>
		/// Descripteur de la propriété "DonneeSource" exposée par le module.
		/// </summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, UIDonneeDefinition> DonneeSourceProperty =
			new ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, UIDonneeDefinition>(
				"DonneeSource"
				, ViewPropertyOptions.NeedEdit
			);

		#endregion DonneeSource

		#region SelectionDonneeSourceCommand

		/// <summary>
		/// Retourne la commande fonction "SelectionDonneeSourceCommand" associée au module.
		/// </summary>
		public Lanlavik.Windows.Input.ViewCommand SelectionDonneeSourceCommand
		{
			get
			{
				return this.GetValue(SelectionDonneeSourceCommandProperty);
			}
		}
		/// <summary>
		/// Descripteur de la commande fonction "SelectionDonneeSourceCommand" exposée par le module.
		/// </summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewCommandProperty<DupliquerParametrageModule> SelectionDonneeSourceCommandProperty =
			new ViewBase<UIDonneeDefinition>.ViewCommandProperty<DupliquerParametrageModule>(
				"SelectionDonneeSourceCommand"
				, SelectionDonneeSourceCommandProperty_Execute
			);

		#endregion SelectionDonneeSourceCommand

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static void SelectionDonneeSourceCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<DupliquerParametrageModule> e)
		{
            // The search form returns a sequence of definitions. Only the first is converted to a
            // UIDonneeDefinition and assigned as the source, which starts the change chain. If the
            // callback never runs, the source is left unchanged.
            ParamDonneeDefinitionRechercherForm paramForm = new ParamDonneeDefinitionRechercherForm() { 
                ActionRetour = dd => e.EntityView.DonneeSource = e.EntityView.ObtenirUIDonneeDefinitionPourDonneeDefinition(dd.First()) 
            };

                // The source search is opened without filters, unlike the target search, which is
                // restricted to match the chosen source.
                UIFormProxy<DonneeDefinitionRechercherFormProxy>.Instance.ShowDialog(paramForm, DialogHostButton.None);
		}

		#region VersionIdSource

		/// <summary>
		/// Retourne la valeur de la propriété "VersionIdSource" associée au module.
		/// </summary>
		public Nullable<Guid> VersionIdSource
		{
			get
			{
				return this.GetValue(VersionIdSourceProperty);
			}
			set
			{
				this.SetValue(VersionIdSourceProperty, value);
			}
		}

		/// <summary>
		/// Descripteur de la propriété "VersionIdSource" exposée par le module.
		/// </summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, Nullable<Guid>> VersionIdSourceProperty =
			new ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, Nullable<Guid>>(
				"VersionIdSource"
				, ViewPropertyOptions.NeedEdit
			);

		#endregion VersionIdSource

		#region DroitVersionSource

		/// <summary>
		/// Retourne la valeur de la propriété "DroitVersionSource" associée au module.
		/// </summary>
		public Lanlavik.Rights.RightType DroitVersionSource
		{
			// Stored rather than computed. DonneeSourceProperty_Changed sets it to Update when a
			// source is present and to None otherwise.
			get
			{
				return this.GetValue(DroitVersionSourceProperty);
			}
			set
			{
				this.SetValue(DroitVersionSourceProperty, value);
			}
		}

		/// <summary>
		/// Descripteur de la propriété "DroitVersionSource" exposée par le module.
		/// </summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, Lanlavik.Rights.RightType> DroitVersionSourceProperty =
			new ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, Lanlavik.Rights.RightType>(
				"DroitVersionSource"
				);

		#endregion DroitVersionSource

		#region VisualiserVersionDonneeSourceCommand

		/// <summary>
		/// Retourne la commande fonction "VisualiserVersionDonneeSourceCommand" associée au module.
		/// </summary>
		[DependOn("DroitVersionSource")]
		public Lanlavik.Windows.Input.ViewCommand VisualiserVersionDonneeSourceCommand
		{
			// Depends on DroitVersionSource because that value changes together with the presence
			// of DonneeSource, which the CanExecute handler tests.
			get
			{
				return this.GetValue(VisualiserVersionDonneeSourceCommandProperty);
			}
		}

		/// <summary>
		/// Descripteur de la commande fonction "VisualiserVersionDonneeSourceCommand" exposée par le module.
		/// </summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewCommandProperty<DupliquerParametrageModule> VisualiserVersionDonneeSourceCommandProperty =
			new ViewBase<UIDonneeDefinition>.ViewCommandProperty<DupliquerParametrageModule>(
				"VisualiserVersionDonneeSourceCommand"
				, VisualiserVersionDonneeSourceCommandProperty_Execute
				, VisualiserVersionDonneeSourceCommandProperty_CanExecute
				);

		#endregion VisualiserVersionDonneeSourceCommand

		private static void VisualiserVersionDonneeSourceCommandProperty_CanExecute(Object sender, ViewCommandCanExecuteEventArgs<DupliquerParametrageModule> e)
		{
			// A source definition is needed because the handler reads its DonneeDefinition to
			// choose the form and pass the Id.
			e.CanExecute = (e.EntityView.DonneeSource != null);
		}

		private static void VisualiserVersionDonneeSourceCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<DupliquerParametrageModule> e)
		{
            // Calculated definitions open the calculated version form and entered definitions open
            // the entered version form. Both forms are shown modally with the definition Id and
            // only a Cancel button.
            if (e.EntityView.DonneeSource.DonneeDefinition.EstCalculee)
            {
                UIFormProxy<DonneeDefinitionCalculeeEtParametrageVersionFormProxy>.Instance.ShowDialog(e.EntityView.DonneeSource.DonneeDefinition.Id, DialogHostButton.Cancel);
            }
            else
            {
                UIFormProxy<DonneeDefinitionSaisieEtParametrageVersionFormProxy>.Instance.ShowDialog(e.EntityView.DonneeSource.DonneeDefinition.Id, DialogHostButton.Cancel);
            }
		}

		#region PerimetreIdSource

		/// <summary>
		/// Retourne la valeur de la propriété "PerimetreIdSource" associée au module.
		/// </summary>
		public Nullable<Guid> PerimetreIdSource
		{
			get
			{
				return this.GetValue(PerimetreIdSourceProperty);
			}
			set
			{
				this.SetValue(PerimetreIdSourceProperty, value);
			}
		}

		/// <summary>
		/// Descripteur de la propriété "PerimetreIdSource" exposée par le module.
		/// </summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, Nullable<Guid>> PerimetreIdSourceProperty =
			new ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, Nullable<Guid>>(
				"PerimetreIdSource"
				, ViewPropertyOptions.NeedEdit
			);

		#endregion PerimetreIdSource

        /// <summary>
        /// Retourne le Droit_PerimetreSource calculé pour UIDonneeDefinition
        /// </summary>
        [DependOn("VersionIdSource")]
        public Lanlavik.Rights.RightType DroitPerimetreSource
        {
            get
            {
                // Perimeter selection is opened only once a source version is set. VersionIdSource
                // is null exactly while no source is chosen or while it is being reset.
                return this.VersionIdSource.HasValue ? Lanlavik.Rights.RightType.Update : Lanlavik.Rights.RightType.None;
            }
        }

		#region DateDebutPeriodeApplicationSource

		/// <summary>
		/// Retourne la valeur de la propriété "DateDebutPeriodeApplicationSource" associée au module.
		/// </summary>
		public Nullable<DateTime> DateDebutPeriodeApplicationSource
		{
			get
			{
				return this.GetValue(DateDebutPeriodeApplicationSourceProperty);
			}
			set
			{
				this.SetValue(DateDebutPeriodeApplicationSourceProperty, value);
			}
		}

		/// <summary>
		/// Descripteur de la propriété "DateDebutPeriodeApplicationSource" exposée par le module.
		/// </summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, Nullable<DateTime>> DateDebutPeriodeApplicationSourceProperty =
			new ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, Nullable<DateTime>>(
				"DateDebutPeriodeApplicationSource"
				, ViewPropertyOptions.NeedEdit
			);

		#endregion DateDebutPeriodeApplicationSource

        /// <summary>
        /// Retourne le Droit_PeriodeApplicationSource calculé pour UIDonneeDefinition
        /// </summary>
        [DependOn("PerimetreIdSource")]
        public Lanlavik.Rights.RightType DroitPeriodeApplicationSource
        {
            get
            {
                // The start-date picker is enabled only when the source perimeter Id is neither
                // null nor empty.
                return !GuidHelper.IsNullOrEmpty(this.PerimetreIdSource) ? Lanlavik.Rights.RightType.Update : Lanlavik.Rights.RightType.None;
            }
        }

        /// <summary>
        /// Perimeters offered for the target, limited to the active perimeter. The list is rebuilt
        /// through the out parameter on each VersionIdCible change.
        /// </summary>
        private List<UIPerimetreEtPlanComptable> _listePerimetreCible;

        private List<UIDonneeDefinition> _listeDonneeCibleVersionnee;
        /// <summary>
        /// Versions of the target definition, cached in the same way as the source list and cleared
        /// in DonneeCibleProperty_Changed.
        /// </summary>
        private List<UIDonneeDefinition> ListeDonneeCibleVersionnee
        {
            get
            {
                // The check is for null only, so an empty list from a failed call stays cached
                // until the next target change.
                if (this._listeDonneeCibleVersionnee == null &&
                    this.DonneeCible != null)
                {
                    _listeDonneeCibleVersionnee = this.ObtenirListeVersionsDonneeDefinition(this.DonneeCible.DonneeDefinition.Id);
                }
                return _listeDonneeCibleVersionnee;
            }
        }

		#region DonneeCible

		/// <summary>
		/// Retourne la valeur de la propriété "DonneeCible" associée au module.
		/// </summary>
		public UIDonneeDefinition DonneeCible
		{
			get
			{
				return this.GetValue(DonneeCibleProperty);
			}
			set
			{
				this.SetValue(DonneeCibleProperty, value);
			}
		}

		/// <summary>
		/// Descripteur de la propriété "DonneeCible" exposée par le module.
		/// </summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, UIDonneeDefinition> DonneeCibleProperty =
			new ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, UIDonneeDefinition>(
				"DonneeCible"
				, ViewPropertyOptions.NeedEdit
			);

		#endregion DonneeCible

		#region SelectionDonneeCibleCommand

		/// <summary>
		/// Retourne la commande fonction "SelectionDonneeCibleCommand" associée au module.
		/// </summary>
        [DependOn("DroitVersionSource")]
		public Lanlavik.Windows.Input.ViewCommand SelectionDonneeCibleCommand
		{
			get
			{
				return this.GetValue(SelectionDonneeCibleCommandProperty);
			}
		}
		/// <summary>
		/// Descripteur de la commande fonction "SelectionDonneeCibleCommand" exposée par le module.
		/// </summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewCommandProperty<DupliquerParametrageModule> SelectionDonneeCibleCommandProperty =
			new ViewBase<UIDonneeDefinition>.ViewCommandProperty<DupliquerParametrageModule>(
				"SelectionDonneeCibleCommand"
				, SelectionDonneeCibleCommandProperty_Execute
                , SelectionDonneeCibleCommandProperty_CanExecute
			);

		#endregion SelectionDonneeCibleCommand

        private static void SelectionDonneeCibleCommandProperty_CanExecute(Object sender, ViewCommandCanExecuteEventArgs<DupliquerParametrageModule> e)
        {
            // The target search is built from the source definition's type and format, so it
            // cannot run before a source is chosen.
            e.CanExecute = (e.EntityView.DonneeSource != null);
        }

		private static void SelectionDonneeCibleCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<DupliquerParametrageModule> e)
		{
            // The target must have the same calculated flag, format and data type as the source,
            // and version and nuple lookups are locked in the search form. Because of this,
            // Valider can use the source's EstCalculee flag to choose the duplication path for
            // both sides.
            ParamDonneeDefinitionRechercherForm paramForm = new ParamDonneeDefinitionRechercherForm() {
                 ActionRetour = dd => e.EntityView.DonneeCible = e.EntityView.ObtenirUIDonneeDefinitionPourDonneeDefinition(dd.First()) 
                , BloquerLookupVersion = true
                , BloquerLookupNuple = true
                , EstDonneeCalulee = e.EntityView.DonneeSource.DonneeDefinition.EstCalculee
                , Format = e.EntityView.DonneeSource.DonneeDefinition.Format
                , TypeDonnee = e.EntityView.DonneeSource.DonneeDefinition.TypeDonnee
            };

            // Choosing a result assigns DonneeCible through ActionRetour, which starts the target
            // change chain.
            UIFormProxy<DonneeDefinitionRechercherFormProxy>.Instance.ShowDialog(paramForm, DialogHostButton.None);
		}

		#region VersionIdCible

		/// <summary>
		/// Retourne la valeur de la propriété "VersionIdCible" associée au module.
		/// </summary>
		public Nullable<Guid> VersionIdCible
		{
			get
			{
				return this.GetValue(VersionIdCibleProperty);
			}
			set
			{
				this.SetValue(VersionIdCibleProperty, value);
			}
		}

		/// <summary>
		/// Descripteur de la propriété "VersionIdCible" exposée par le module.
		/// </summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, Nullable<Guid>> VersionIdCibleProperty =
			new ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, Nullable<Guid>>(
				"VersionIdCible"
				, ViewPropertyOptions.NeedEdit
			);

		#endregion VersionIdCible

		#region DroitPerimetreCible

		/// <summary>
		/// Retourne la valeur de la propriété "DroitPerimetreCible" associée au module.
		/// </summary>
		public Lanlavik.Rights.RightType DroitPerimetreCible
		{
			get
			{
				// Defaults to None and is switched between None and Update in
				// DonneeCibleProperty_Changed according to whether a target exists.
				return this.GetValue(DroitPerimetreCibleProperty);
			}
			set
			{
				this.SetValue(DroitPerimetreCibleProperty, value);
			}
		}

		/// <summary>
		/// Descripteur de la propriété "DroitPerimetreCible" exposée par le module.
		/// </summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, Lanlavik.Rights.RightType> DroitPerimetreCibleProperty =
			new ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, Lanlavik.Rights.RightType>(
				"DroitPerimetreCible", Lanlavik.Rights.RightType.None
				);

		#endregion DroitPerimetreCible

		#region PerimetreIdCible

		/// <summary>
		/// Retourne la valeur de la propriété "PerimetreIdCible" associée au module.
		/// </summary>
		public Nullable<Guid> PerimetreIdCible
		{
			get
			{
				return this.GetValue(PerimetreIdCibleProperty);
			}
			set
			{
				this.SetValue(PerimetreIdCibleProperty, value);
			}
		}

		/// <summary>
		/// Descripteur de la propriété "PerimetreIdCible" exposée par le module.
		/// </summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, Nullable<Guid>> PerimetreIdCibleProperty =
			new ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, Nullable<Guid>>(
				"PerimetreIdCible"
				, ViewPropertyOptions.NeedEdit
			);

		#endregion PerimetreIdCible

        /// <summary>
        /// Retourne le Droit_PerimetreIdCible calculé pour UIDonneeDefinition
        /// </summary>
        [DependOn("PerimetreIdCible")]
        public Lanlavik.Rights.RightType DroitPeriodeApplicationCible
        {
            get
            {
                // Same rule as on the source side: the target start date becomes editable once a
                // non-empty target perimeter Id exists.
                return !GuidHelper.IsNullOrEmpty(this.PerimetreIdCible) ? Lanlavik.Rights.RightType.Update : Lanlavik.Rights.RightType.None;
            }
        }

		#region DateDebutPeriodeApplicationCible

		/// <summary>
		/// Retourne la valeur de la propriété "DateDebutPeriodeApplicationCible" associée au module.
		/// </summary>
		public Nullable<DateTime> DateDebutPeriodeApplicationCible
		{
			get
			{
				return this.GetValue(DateDebutPeriodeApplicationCibleProperty);
			}
			set
			{
				this.SetValue(DateDebutPeriodeApplicationCibleProperty, value);
			}
		}

		/// <summary>
		/// Descripteur de la propriété "DateDebutPeriodeApplicationCible" exposée par le module.
		/// </summary>
		public static readonly ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, Nullable<DateTime>> DateDebutPeriodeApplicationCibleProperty =
			new ViewBase<UIDonneeDefinition>.ViewValueProperty<DupliquerParametrageModule, Nullable<DateTime>>(
				"DateDebutPeriodeApplicationCible"
				, ViewPropertyOptions.NeedEdit
			);

		#endregion DateDebutPeriodeApplicationCible

        private bool _testUiFormProxy = false; 
        /// <summary>
        /// When true, Initialiser accepts a null parameter object and uses a default
        /// ParamDupliquerParametrageForm instead of throwing.
        /// </summary>
        public bool TestUiFormProxy
        {
            get { return _testUiFormProxy; }
            set { _testUiFormProxy = value; }
        }

		/// <summary>
		/// The property descriptors and lookup event tables are static, so each new module adds
		/// these handlers to objects shared by every instance. The handlers work on this instance's
		/// fields.
		/// </summary>
		public DupliquerParametrageModule()
		{
			// Mise en place des notifications de changement sur certaines propriétés du module.
            DonneeSourceProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<UIDonneeDefinition, DupliquerParametrageModule, UIDonneeDefinition>>(DonneeSourceProperty_Changed);
            // The six handlers form two parallel chains: definition, then version, then perimeter,
            // then start date, once for the source and once for the target.
            VersionIdSourceProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<UIDonneeDefinition, DupliquerParametrageModule, Nullable<Guid>>>(VersionIdSourceProperty_Changed);
            PerimetreIdSourceProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<UIDonneeDefinition, DupliquerParametrageModule, Nullable<Guid>>>(PerimetreIdSourceProperty_Changed);
            DonneeCibleProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<UIDonneeDefinition, DupliquerParametrageModule, UIDonneeDefinition>>(DonneeCibleProperty_Changed);
            VersionIdCibleProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<UIDonneeDefinition, DupliquerParametrageModule, Nullable<Guid>>>(VersionIdCibleProperty_Changed);
            PerimetreIdCibleProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<UIDonneeDefinition, DupliquerParametrageModule, Nullable<Guid>>>(PerimetreIdCibleProperty_Changed);

			// Initialisation des propriétés liées aux opérations Lookup.
            PerimetreEtPlanComptableLookupModule.LookupEvents[PerimetreIdSourceProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ParamLookupListe<UIPerimetreEtPlanComptable>>>(PerimetreEtPlanComptableSourceLookupModule_Initialize);
            // Each lookup bound to one of these properties raises Initialize with its parameter
            // object, which these handlers fill from the module's current selections and cached
            // perimeter lists.
            VersionParametrageLookupModule.LookupEvents[VersionIdSourceProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ParamVersionElementVersionne>>(VersionSourceLookupModule_Initialize);
            UIPeriodeApplicationLookupModule.LookupEvents[DateDebutPeriodeApplicationSourceProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ParamUIPeriodeApplication>>(UIPeriodeApplicationSourceLookupModule_Initialize);
            PerimetreEtPlanComptableLookupModule.LookupEvents[PerimetreIdCibleProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ParamLookupListe<UIPerimetreEtPlanComptable>>>(PerimetreEtPlanComptableCibleLookupModule_Initialize);
            VersionParametrageLookupModule.LookupEvents[VersionIdCibleProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ParamVersionElementVersionne>>(VersionCibleLookupModule_Initialize);
            UIPeriodeApplicationLookupModule.LookupEvents[DateDebutPeriodeApplicationCibleProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ParamUIPeriodeApplication>>(UIPeriodeApplicationCibleLookupModule_Initialize);
		}

		#region Méthodes privées

        private static string ObtenirTextePerimetre(UIPerimetreEtPlanComptable perimetre)
        {
            // The plan text is appended only for perimeters that are not of type
            // PlanComptableGeneral. For example, suffix S with plan text T gives "S - T" for such
            // a perimeter and just "S" for a PlanComptableGeneral one. The result is used in the
            // overwrite confirmation message.
            return perimetre.TypePerimetre != EnumPerimetre.PlanComptableGeneral
                ? string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} - {1}", perimetre.Suffixe, perimetre.TextePlanComptable)
                : perimetre.Suffixe;
        }

        private bool Valider()
        {
            // The selected perimeter Ids are matched against the Id of the cached list entries.
            // The entries carry the PerimetreId and agricultural flag that are used below to find
            // the parametrage groups.
            var perimetreSource = this._listePerimetreSource.First(p => GuidHelper.IsEqual(p.Id, this.PerimetreIdSource));
            var perimetreCible = this._listePerimetreCible.First(p => GuidHelper.IsEqual(p.Id, this.PerimetreIdCible));

            // The source's calculated flag chooses the path for both sides, because the target
            // search only offers definitions with the same flag.
            if (this.DonneeSource.DonneeDefinition.EstCalculee)
            {
                // Donnée calculée : DupliquerParametrageDonneeCalculee
                return DupliquerParametrageDonneeCalculee(perimetreSource, perimetreCible);
            }
            else
            {
                // Donnée saisie : DupliquerParametrageDonneeSaisie
                return DupliquerParametrageDonneeSaisie(perimetreSource, perimetreCible);
            }
        }

        /// <summary>
        /// Entered data carries two formulas, initialisation and reprise, plus an input control.
        /// Each side is resolved as the group whose PerimetreId and agricultural flag match the
        /// chosen perimeter, then the entry in that group whose DateDebutApplication equals the
        /// chosen start date.
        /// </summary>
        private bool DupliquerParametrageDonneeSaisie(UIPerimetreEtPlanComptable perimetreSource, UIPerimetreEtPlanComptable perimetreCible)
        {
            // Get source data
            DonneeSaisieParametrage donneeParamSource = this.DonneeSource.ListeUIParametrageDonneeSaisie
                .First(df => (GuidHelper.IsEqual(df.PerimetreId, perimetreSource.PerimetreId)
                                && df.EstPlanComptableAgricole == perimetreSource.EstPlanComptableAgricole)
                      )
                      .ListeParametrage
                      .First(f => DateHelper.IsEqualTo(f.DateDebutApplication, this.DateDebutPeriodeApplicationSource));


            // Get target data
            DonneeSaisieParametrage donneeParamCible = this.DonneeCible.ListeUIParametrageDonneeSaisie
                .First(df => (GuidHelper.IsEqual(df.PerimetreId, perimetreCible.PerimetreId)
                                && df.EstPlanComptableAgricole == perimetreCible.EstPlanComptableAgricole)
                      )
                      .ListeParametrage
                      .First(f => DateHelper.IsEqualTo(f.DateDebutApplication, this.DateDebutPeriodeApplicationCible));

            // We do not copy onto the same parameter
            if (GuidHelper.IsEqual(donneeParamSource.Id, donneeParamCible.Id))
            {
                // Source and target are the same parametrage, so nothing is copied or saved.
                // Returning true still lets ValiderCommand run the default save and close the
                // dialog.
                return true;
            }

            // Is there any source to copy
            if (string.IsNullOrWhiteSpace(donneeParamSource.DonneeFormuleInitialisation.ExpressionMetier)
                && string.IsNullOrWhiteSpace(donneeParamSource.DonneeFormuleReprise.ExpressionMetier)
                && DialogBox.Confirm(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DupliquerParametrageForm.DuplicationParametrageSourceVide"))
                       != System.Windows.MessageBoxResult.OK)
            {
                // Both source formulas are blank and the user did not answer OK, so the copy
                // stops. The input control formula is not part of this emptiness test.
                return false;
            }

            // Is there any target data to override
            if (!string.IsNullOrWhiteSpace(donneeParamCible.DonneeFormuleInitialisation.ExpressionMetier)
                || !string.IsNullOrWhiteSpace(donneeParamCible.DonneeFormuleReprise.ExpressionMetier))
            {
                // Either target formula holding an expression is enough to ask before overwriting.
                // The message names the source and target perimeters using ObtenirTextePerimetre.
                if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DupliquerParametrageForm.DuplicationEcraserParametrage",
                                                                           ObtenirTextePerimetre(perimetreSource), ObtenirTextePerimetre(perimetreCible)))
                    != System.Windows.MessageBoxResult.OK)
                {
                    // Declining the overwrite stops before any compilation or change to the
                    // target.
                    return false;
                }
            }

            #region Duplicate data
            
            // Compilation the source formulation (since the target one may not have been compiled before)
            var compilationResult = ServiceModel.ServiceProviderHelper<IParseurService>.Instance.CompilerFormule(
                donneeParamSource.DonneeFormuleInitialisation,
                this.DonneeSource.DonneeDefinition.TypeDonnee, true,
                this.DonneeSource.DonneeDefinition.ClasseMetierId, this.DonneeSource.DonneeDefinition.Id,
                Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null, true, false);
            // The compilation runs against the source definition's type, business class and Id,
            // within the authorised and active perimeters of the application context.
            if (this.CheckBusinessResult(compilationResult))
            {
                // The reprise formula is compiled only if the initialisation formula compiled. Its
                // result is merged into the first result, so the single check below covers both.
                compilationResult.Merge(
                    ServiceModel.ServiceProviderHelper<IParseurService>.Instance.CompilerFormule(
                        donneeParamSource.DonneeFormuleReprise,
                    this.DonneeSource.DonneeDefinition.TypeDonnee, true,
                    this.DonneeSource.DonneeDefinition.ClasseMetierId, this.DonneeSource.DonneeDefinition.Id,
                    Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                    Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null, true, false));
                if (this.CheckBusinessResult(compilationResult))
                {
                    // Update the target data bag from source
                    List<DonneeSaisieParametrage> listeAEnregistrer = new List<DonneeSaisieParametrage>();

                    // For each formula, the business, internal and compiled expressions are copied
                    // together so the target stays consistent with the compilation just checked.
                    donneeParamCible.DonneeFormuleInitialisation.ExpressionMetier = donneeParamSource.DonneeFormuleInitialisation.ExpressionMetier;
                    donneeParamCible.DonneeFormuleInitialisation.ExpressionInterne = donneeParamSource.DonneeFormuleInitialisation.ExpressionInterne;
                    donneeParamCible.DonneeFormuleInitialisation.ExpressionCompilee = donneeParamSource.DonneeFormuleInitialisation.ExpressionCompilee;
                    donneeParamCible.DonneeFormuleReprise.ExpressionMetier = donneeParamSource.DonneeFormuleReprise.ExpressionMetier;
                    donneeParamCible.DonneeFormuleReprise.ExpressionInterne = donneeParamSource.DonneeFormuleReprise.ExpressionInterne;
                    donneeParamCible.DonneeFormuleReprise.ExpressionCompilee = donneeParamSource.DonneeFormuleReprise.ExpressionCompilee;
                    // The input control formula and its user message are copied as well, although
                    // they were not compiled above. They are checked only by the analysis step
                    // that follows.
                    donneeParamCible.ControleSaisie.DonneeFormule.ExpressionMetier = donneeParamSource.ControleSaisie.DonneeFormule.ExpressionMetier;
                    donneeParamCible.ControleSaisie.DonneeFormule.ExpressionInterne = donneeParamSource.ControleSaisie.DonneeFormule.ExpressionInterne;
                    donneeParamCible.ControleSaisie.DonneeFormule.ExpressionCompilee = donneeParamSource.ControleSaisie.DonneeFormule.ExpressionCompilee;
                    donneeParamCible.ControleSaisie.MessageUtilisateur = donneeParamSource.ControleSaisie.MessageUtilisateur;
                    listeAEnregistrer.Add(donneeParamCible);

                    // The three formulas are analysed in turn, and each further analysis runs only
                    // while the previous ones succeeded. The first failure is what
                    // CheckBusinessResult sees.
                    var enrgCtrlResult = UIParseurRules.Analyser(donneeParamCible.DonneeFormuleInitialisation);
                    if (enrgCtrlResult.IsSuccess)
                    {
                        enrgCtrlResult.Merge(UIParseurRules.Analyser(donneeParamCible.DonneeFormuleReprise));
                    }
                    if (enrgCtrlResult.IsSuccess)
                    {
                        enrgCtrlResult.Merge(UIParseurRules.Analyser(donneeParamCible.ControleSaisie.DonneeFormule));
                    }
                    if (this.CheckBusinessResult(enrgCtrlResult))
                    {
                        // Saving uses the target definition's type, business class and Id, while
                        // compilation used the source's. The list always holds just the one target
                        // parametrage.
                        var enregistreSource = ServiceModel.ServiceProviderHelper<IParametrerDonneesService>.Instance.EnregistrerListeDonneeSaisieParametrage(
                            this.DonneeCible.DonneeDefinition.TypeDonnee, null, listeAEnregistrer, null,
                            this.DonneeCible.DonneeDefinition.ClasseMetierId, this.DonneeCible.DonneeDefinition.Id, 
                            Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                            Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                        // The save result goes through the same business check, and only a
                        // successful save leads to the callback and a true result.
                        if (this.CheckBusinessResult(enregistreSource))
                        {
                            // Call for view refresh after copy
                            if (this._dupliquerDonneeSaisieParametrage != null)
                            {
                                // The callback receives the target definition Id together with
                                // both parametrage objects so the caller can refresh its view.
                                this._dupliquerDonneeSaisieParametrage(this.DonneeCible.DonneeDefinition.Id, donneeParamSource, donneeParamCible);
                            }
                            return true;
                        }
                    }
                }
            }
            // Reached when any compilation, analysis or save check fails. Valider then returns
            // false and the dialog stays open.
            return false;
            #endregion Duplicate data
        }

        /// <summary>
        /// The calculated-data variant of the duplication. It has a single formula plus the input
        /// control, and it resolves source and target in the same way by perimeter, agricultural
        /// flag and start date.
        /// </summary>
        private bool DupliquerParametrageDonneeCalculee(UIPerimetreEtPlanComptable perimetreSource, UIPerimetreEtPlanComptable perimetreCible)
        {
            // Get source data
            var donneeParamSource = this.DonneeSource.ListeUIParametrageDonneeCalculee
                .First(df => (GuidHelper.IsEqual(df.PerimetreId, perimetreSource.PerimetreId)
                              && df.EstPlanComptableAgricole == perimetreSource.EstPlanComptableAgricole))
                      .ListeParametrage
                      .First(f => DateHelper.IsEqualTo(f.DateDebutApplication, this.DateDebutPeriodeApplicationSource));

            // Get target data
            var donneeParamCible = this.DonneeCible.ListeUIParametrageDonneeCalculee
                .First(df => (GuidHelper.IsEqual(df.PerimetreId, perimetreCible.PerimetreId)
                              && df.EstPlanComptableAgricole == perimetreCible.EstPlanComptableAgricole))
                      .ListeParametrage
                      .First(f => DateHelper.IsEqualTo(f.DateDebutApplication, this.DateDebutPeriodeApplicationCible));

            // We do not copy onto the same parameter
            if (GuidHelper.IsEqual(donneeParamSource.Id, donneeParamCible.Id))
            {
                // Source and target are the same parametrage, so nothing is copied and true lets
                // the dialog save and close.
                return true;
            }

            // is there any source to copy
            if (string.IsNullOrWhiteSpace(donneeParamSource.DonneeFormule.ExpressionMetier)  
                && DialogBox.Confirm(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DupliquerParametrageForm.DuplicationParametrageSourceVide"))
                    != System.Windows.MessageBoxResult.OK)
            {
                    // An empty source formula requires an explicit OK. Any other answer ends the
                    // duplication with false.
                    return false;
            }


            // is there any target data to override
            if (!string.IsNullOrWhiteSpace(donneeParamCible.DonneeFormule.ExpressionMetier)
                && DialogBox.Confirm(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DupliquerParametrageForm.DuplicationEcraserParametrage", 
                                                                            ObtenirTextePerimetre(perimetreSource), ObtenirTextePerimetre(perimetreCible)))
                    != System.Windows.MessageBoxResult.OK)
            {
                    // An overwrite of a non-empty target formula is declined, so the copy stops
                    // before compilation.
                    return false;
            }

            #region Duplicate data

            // Compilation the source formulation (since the target one may not have been compiled before)
            var compilationResult = ServiceModel.ServiceProviderHelper<IParseurService>.Instance.CompilerFormule(
                donneeParamSource.DonneeFormule, 
                this.DonneeSource.DonneeDefinition.TypeDonnee, true,
                this.DonneeSource.DonneeDefinition.ClasseMetierId, this.DonneeSource.DonneeDefinition.Id,
                Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null, true, false);
            // Only the main formula is compiled here. The input control formula is copied as is
            // and checked by the analysis below.
            if (this.CheckBusinessResult(compilationResult))
            {
                // Update the target data bag from source
                List<DonneeCalculeeParametrage> listeAEnregistrer = new List<DonneeCalculeeParametrage>();
                // The business, internal and compiled expressions are copied as a set, so the
                // saved target matches what was just compiled.
                donneeParamCible.DonneeFormule.ExpressionMetier = donneeParamSource.DonneeFormule.ExpressionMetier;
                donneeParamCible.DonneeFormule.ExpressionInterne = donneeParamSource.DonneeFormule.ExpressionInterne;
                donneeParamCible.DonneeFormule.ExpressionCompilee = donneeParamSource.DonneeFormule.ExpressionCompilee;
                donneeParamCible.ControleSaisie.DonneeFormule.ExpressionMetier = donneeParamSource.ControleSaisie.DonneeFormule.ExpressionMetier;
                donneeParamCible.ControleSaisie.DonneeFormule.ExpressionInterne = donneeParamSource.ControleSaisie.DonneeFormule.ExpressionInterne;
                donneeParamCible.ControleSaisie.DonneeFormule.ExpressionCompilee = donneeParamSource.ControleSaisie.DonneeFormule.ExpressionCompilee;
                donneeParamCible.ControleSaisie.MessageUtilisateur = donneeParamSource.ControleSaisie.MessageUtilisateur;
                listeAEnregistrer.Add(donneeParamCible);

                // The control formula is analysed only if the main formula passed, so the first
                // failure decides the check.
                var enrgCtrlResult = UIParseurRules.Analyser(donneeParamCible.DonneeFormule);
                if (enrgCtrlResult.IsSuccess)
                {
                    enrgCtrlResult.Merge(UIParseurRules.Analyser(donneeParamCible.ControleSaisie.DonneeFormule));
                }
                if (this.CheckBusinessResult(enrgCtrlResult))
                {
                    // Saved under the target definition's type, business class and Id, with a list
                    // holding the single updated target.
                    var enregistre = ServiceModel.ServiceProviderHelper<IParametrerDonneesService>.Instance.EnregistrerListeDonneeCalculeeParametrage(
                        this.DonneeCible.DonneeDefinition.TypeDonnee, null, listeAEnregistrer, null,
                        this.DonneeCible.DonneeDefinition.ClasseMetierId, this.DonneeCible.DonneeDefinition.Id,
                        Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                        Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                    if (this.CheckBusinessResult(enregistre))
                    {
                    // Call for view refresh after copy
                        if (this._dupliquerDonneeCalculeeParametrage != null)
                        {
                            // The refresh callback is optional, and true is returned whether or
                            // not one was supplied.
                            this._dupliquerDonneeCalculeeParametrage(this.DonneeCible.DonneeDefinition.Id, donneeParamSource, donneeParamCible);
                        }
                        return true;
                    }
                }
            }
            // Reached on any failed compilation, analysis or save check.
            return false;
            #endregion Duplicate data
        }

        private void DonneeSourceProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<UIDonneeDefinition, DupliquerParametrageModule, UIDonneeDefinition> e)
        {
            // Version selection is enabled exactly when a source definition is set.
            this.DroitVersionSource = this.DonneeSource == null ? Lanlavik.Rights.RightType.None : Lanlavik.Rights.RightType.Update;

            // The version is first reset to null and then set from the new definition. This passes
            // through the version handler twice, and the null pass rebuilds the perimeter list
            // without choosing a perimeter.
            this.VersionIdSource = default(Nullable<Guid>);
            if (e.CurrentValue != null)
            {
                this.VersionIdSource = new Nullable<Guid>(e.CurrentValue.DonneeDefinition.VersionId);
            }

            // The target is cleared when either side is null or when the definition Id differs.
            // Switching between versions of a definition that share the same DonneeDefinition.Id
            // keeps the chosen target.
            if (e.OldValue == null ||
                e.CurrentValue == null ||
                !GuidHelper.IsEqual(e.OldValue.DonneeDefinition.Id, e.CurrentValue.DonneeDefinition.Id))
            {
                this.DonneeCible = null;
            }

            // The cache is cleared before VersionIdSource is raised, so any reader of
            // ListeDonneeSourceVersionnee reloads the versions of the new definition.
            this._listeDonneeSourceVersionnee = null;
            VersionIdSourceProperty.RaiseProperty(this);
        }

        private void VersionIdSourceProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<UIDonneeDefinition, DupliquerParametrageModule, Nullable<Guid>> e)
        {
            // When the chosen version differs from the loaded definition's version, the matching
            // version entry replaces DonneeSource. That assignment runs
            // DonneeSourceProperty_Changed, which sets VersionIdSource to the same version again.
            // This time the comparison finds them equal and no further swap happens.
            if (e.CurrentValue != null && !GuidHelper.IsEqual(e.CurrentValue, this.DonneeSource.DonneeDefinition.VersionId))
            {
                this.DonneeSource = this.ListeDonneeSourceVersionnee.FirstOrDefault(
                        df => GuidHelper.IsEqual(df.DonneeDefinition.VersionId, e.CurrentValue));
            }

            // The source perimeter list is rebuilt for every version change. A perimeter is chosen
            // only when a version is set and the list has exactly one entry. For example, two
            // perimeters gives null, and the user must pick one.
            this.PerimetreIdSource = ObtenirPerimetreIdPourUIDonneeDefinitionEtVersionId(this.DonneeSource, e.CurrentValue, false, out this._listePerimetreSource);
            PerimetreIdSourceProperty.RaiseProperty(this);
        }

        private void PerimetreIdSourceProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<UIDonneeDefinition, DupliquerParametrageModule, Nullable<Guid>> e)
        {
            // The start date is filled only when the chosen perimeter's parametrage group holds
            // exactly one entry. Otherwise it is reset to null.
            this.DateDebutPeriodeApplicationSource = ObtenirDateDebutApplicationPourUIDonneeDefinitionEtPerimetreId(
                    this.DonneeSource, e.CurrentValue, this._listePerimetreSource);
            DateDebutPeriodeApplicationSourceProperty.RaiseProperty(this);
        }

        private void DonneeCibleProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<UIDonneeDefinition, DupliquerParametrageModule, UIDonneeDefinition> e)
        {
            // Target perimeter selection is enabled exactly when a target definition is set.
            this.DroitPerimetreCible = this.DonneeCible == null ? Lanlavik.Rights.RightType.None : Lanlavik.Rights.RightType.Update;

            // Reset and then refill, as on the source side. A null target leaves VersionIdCible
            // null, which in turn clears the target perimeter.
            this.VersionIdCible = default(Nullable<Guid>);

            if (e.CurrentValue != null)
            {
                this.VersionIdCible = new Nullable<Guid>(e.CurrentValue.DonneeDefinition.VersionId);
            }

            // The version cache is cleared before raising VersionIdCible, so a version lookup
            // loads the versions of the new target.
            this._listeDonneeCibleVersionnee = null;
            VersionIdCibleProperty.RaiseProperty(this);
        }

        private void VersionIdCibleProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<UIDonneeDefinition, DupliquerParametrageModule, Nullable<Guid>> e)
        {
            // Swaps the target to the entry for the chosen version. The nested change handler sets
            // the same version again, which ends the chain.
            if (e.CurrentValue != null && !GuidHelper.IsEqual(e.CurrentValue, this.DonneeCible.DonneeDefinition.VersionId))
            {
                this.DonneeCible = this.ListeDonneeCibleVersionnee.FirstOrDefault(
                        df => GuidHelper.IsEqual(df.DonneeDefinition.VersionId, e.CurrentValue));
            }

            // Passing true restricts the target perimeters to the active perimeter. For example, a
            // target parametrised in the active perimeter for one plan gives a single entry, which
            // is chosen automatically.
            this.PerimetreIdCible = ObtenirPerimetreIdPourUIDonneeDefinitionEtVersionId(this.DonneeCible, e.CurrentValue, true, out this._listePerimetreCible);
            PerimetreIdCibleProperty.RaiseProperty(this);
        }

        private void PerimetreIdCibleProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<UIDonneeDefinition, DupliquerParametrageModule, Nullable<Guid>> e)
        {
            // The target start date is chosen automatically only when the matching parametrage
            // group has a single entry.
            this.DateDebutPeriodeApplicationCible = ObtenirDateDebutApplicationPourUIDonneeDefinitionEtPerimetreId(
                    this.DonneeCible, e.CurrentValue, this._listePerimetreCible);
            DateDebutPeriodeApplicationCibleProperty.RaiseProperty(this);
        }

        private void VersionSourceLookupModule_Initialize(Object sender, InitializeLookupModuleEventArgs<ParamVersionElementVersionne> e)
        {
            // The version lookup lists versions of the source definition's Id as a
            // DonneeDefinition element.
            e.Params.ElementVersionneId = new Nullable<Guid>(this.DonneeSource.DonneeDefinition.Id);
            e.Params.TypeElement = new Nullable<EnumTypeElement>(EnumTypeElement.DonneeDefinition);
        }

        private void PerimetreEtPlanComptableSourceLookupModule_Initialize(Object sender, InitializeLookupModuleEventArgs<ParamLookupListe<UIPerimetreEtPlanComptable>> e)
        {
            // The lookup shows exactly the cached list built on the last source version change.
            e.Params.ListeDonnee = this._listePerimetreSource;
        }

        private void UIPeriodeApplicationSourceLookupModule_Initialize(Object sender, InitializeLookupModuleEventArgs<ParamUIPeriodeApplication> e)
        {
            var param = e.Params;
            // Fills the period lookup with the start dates of the chosen source perimeter's
            // parametrage group.
            RenseignerParamUIPeriodeApplicationPourDonneeDefinitionPourUIDonneeDefinitionEtPerimetreId(
                    this.DonneeSource, this.PerimetreIdSource, this._listePerimetreSource, ref param);
        }

        private void VersionCibleLookupModule_Initialize(Object sender, InitializeLookupModuleEventArgs<ParamVersionElementVersionne> e)
        {
            // Same as the source version lookup, keyed on the target definition's Id.
            e.Params.ElementVersionneId = new Nullable<Guid>(this.DonneeCible.DonneeDefinition.Id);
            e.Params.TypeElement = new Nullable<EnumTypeElement>(EnumTypeElement.DonneeDefinition);
        }

        private void PerimetreEtPlanComptableCibleLookupModule_Initialize(Object sender, InitializeLookupModuleEventArgs<ParamLookupListe<UIPerimetreEtPlanComptable>> e)
        {
            // The target lookup lists only perimeters matching the active perimeter, as built on
            // the last target version change.
            e.Params.ListeDonnee = this._listePerimetreCible;
        }

        private void UIPeriodeApplicationCibleLookupModule_Initialize(Object sender, InitializeLookupModuleEventArgs<ParamUIPeriodeApplication> e)
        {
            var param = e.Params;
            // Fills the target period lookup from the target definition and its chosen perimeter.
            RenseignerParamUIPeriodeApplicationPourDonneeDefinitionPourUIDonneeDefinitionEtPerimetreId(
                    this.DonneeCible, this.PerimetreIdCible, this._listePerimetreCible, ref param);
        }
		
		#endregion Méthodes privées

        #region Initialisation

        /// <summary>
        /// Initialisation de la fenêtre
        /// </summary>
        /// <param name="parametres">Les paramètres d'initialisation pour la fenêtre</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "EnteteRules.")]
        public void Initialiser(ParamDupliquerParametrageForm parametres)
        {
            // A null parameter object is replaced by a default one only when TestUiFormProxy is
            // true. Otherwise the form cannot open without its parameters.
            if (parametres == null)
            {
                if (this.TestUiFormProxy)
                {
                    parametres = new ParamDupliquerParametrageForm();
                }
                else
                {
                    throw new ArgumentNullException("parametres", "Le paramètre d'initialisation de la fenêtre est obligatoire");
                }
            }

            // Récupération des méthode de retour de duplication de paramétrage
            this._dupliquerDonneeCalculeeParametrage = parametres.MethodeRetourDupliquerParametrageCalculee;
            // Both callbacks are stored before any selection is applied, so they are in place
            // before any duplication can run.
            this._dupliquerDonneeSaisieParametrage = parametres.MethodeRetourDupliquerParametrageSaisie;

            // Récupération des données sélectionnées
            UIDonneeDefinitionView selectionFormule = parametres.DonneeDefinitionSelectionnee;
            // With no preselected definition, the source is set to null and the user starts from
            // an empty dialog.
            if (selectionFormule != null)
            {
                // The Id comes from the view's DonneeDefinition, while the source is the view's
                // UpdatingEntity.
                this._donneeDefinitionIdOrigine = new Nullable<Guid>(selectionFormule.DonneeDefinition.Id);
                // Setting the source runs the whole change chain, which fills the version and
                // _listePerimetreSource before the lookup below reads that list.
                this.DonneeSource = selectionFormule.UpdatingEntity;
                // A preselected parametrage Id narrows the source down to the perimeter and start
                // date that contain it.
                if (!GuidHelper.IsNullOrEmpty(parametres.ParametrageIdSelectionnee))
                {
                    // The group holding the preselected parametrage is searched in the calculated
                    // or the entered list according to the source's flag.
                    if (this.DonneeSource.DonneeDefinition.EstCalculee)
                    {
                        if (selectionFormule.ListeUIParametrageDonneeCalculee != null)
                        {
                            // Groups with a null ListeParametrage are skipped. The first group
                            // holding an entry with the preselected Id is used.
                            var paramCalc = selectionFormule.ListeUIParametrageDonneeCalculee
                                .FirstOrDefault(uif => uif.ListeParametrage != null
                                                    && uif.ListeParametrage.Any(f => GuidHelper.IsEqual(f.Id, parametres.ParametrageIdSelectionnee)));
                            if (paramCalc != null)
                            {
                                // The group is mapped to the cached perimeter entry with the same
                                // PerimetreId and agricultural flag. If none matches, the
                                // perimeter is left as the change chain set it.
                                var perimetreSource = this._listePerimetreSource
                                    .FirstOrDefault(p => (GuidHelper.IsEqual(p.PerimetreId, paramCalc.PerimetreId)
                                                       && p.EstPlanComptableAgricole == paramCalc.EstPlanComptableAgricole));
                                if (perimetreSource != null)
                                {
                                    // The perimeter is set before the date, because its Changed
                                    // handler fills the date automatically. The explicit
                                    // assignment that follows then replaces that value.
                                    this.PerimetreIdSource = new Nullable<Guid>(perimetreSource.Id);
                                }
                                // Taken from the group's DateDebutPeriode, and assigned even when
                                // no cached perimeter matched.
                                this.DateDebutPeriodeApplicationSource = paramCalc.DateDebutPeriode;
                            }
                        }
                    }
                    else
                    {
                        if (selectionFormule.ListeUIParametrageDonneeSaisie != null)
                        {
                            // Same lookup as the calculated branch, applied to entered-data
                            // parametrage groups.
                            var paramSaisi = selectionFormule.ListeUIParametrageDonneeSaisie
                                        .FirstOrDefault(uif => uif.ListeParametrage != null
                                                            && uif.ListeParametrage.Any(f => GuidHelper.IsEqual(f.Id, parametres.ParametrageIdSelectionnee)));
                            if (paramSaisi != null)
                            {
                                var perimetreSource = this._listePerimetreSource
                                    .FirstOrDefault(p => (GuidHelper.IsEqual(p.PerimetreId, paramSaisi.PerimetreId)
                                                       && p.EstPlanComptableAgricole == paramSaisi.EstPlanComptableAgricole));
                                if (perimetreSource != null)
                                {
                                    this.PerimetreIdSource = new Nullable<Guid>(perimetreSource.Id);
                                }
                                // Set after the perimeter so the automatic date chosen by the
                                // perimeter handler is replaced.
                                this.DateDebutPeriodeApplicationSource = paramSaisi.DateDebutPeriode;
                            }
                        }
                    }
                }
            }
            else
            {
                // Clearing the source also clears the target and resets both version chains
                // through DonneeSourceProperty_Changed.
                this.DonneeSource = null;
            }
        }
        #region Méthodes Privées

        /// <summary>
        /// Asks the data service for every version of the definition within the authorised and
        /// active perimeters of the application context, and converts each returned definition to
        /// its UI form.
        /// </summary>
        private List<UIDonneeDefinition> ObtenirListeVersionsDonneeDefinition(Guid donneeDefinitionId)
        {
            List<UIDonneeDefinition> listeUIDonneeDefinition = new List<UIDonneeDefinition>();
            var resultat = ServiceModel.ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeDonneeDefinitionVersionneePourDonneeDefinitionId(
                donneeDefinitionId,
                Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
            if (this.CheckBusinessResult(resultat))
            {
                // Conversion runs only on a successful result. Each value of the returned
                // collection goes through ObtenirUIDonneeDefinitionPourDonneeDefinition.
                listeUIDonneeDefinition.AddRange(resultat.Value.Values.Select(ObtenirUIDonneeDefinitionPourDonneeDefinition));
            }
            // An empty list is returned when the business check fails, and the cached properties
            // keep it as their value.
            return listeUIDonneeDefinition;
        }

        /// <summary>
        /// Builds the UI form of a definition from its perimeter and from the suffix and business
        /// identifier of its containing element. A null definition gives null.
        /// </summary>
        private UIDonneeDefinition ObtenirUIDonneeDefinitionPourDonneeDefinition(DonneeDefinition donneeDefinition)
        {
            if (donneeDefinition != null)
            {
                // Looks up the definition's own perimeter through the shared context. The result
                // is checked and its value is passed to the converter.
                var perimetreResult = UIVuePerimetreRules.ObtenirPerimetre(donneeDefinition.PerimetreId, _objectProvider);
                this.CheckBusinessResult(perimetreResult);

                // The suffix and business identifier come from the definition's business class and
                // nuple.
                var elementParametrableResult = DonneeDefinitionView.ObtenirSuffixeEtNomContenant(this, donneeDefinition.ClasseMetierId, donneeDefinition.NupleId);
                this.CheckBusinessResult(elementParametrableResult);

                return ConvertisseurDonneeDefinitionUIDonneeDefinition.ObtenirUIDonneeDefinitionDepuisDonneeDefinition(
                    donneeDefinition, perimetreResult.Value, elementParametrableResult.Value.SuffixePerimetre, 
                    elementParametrableResult.Value.IdentifiantMetier, true, false);
            }
            return null;
        }

        /// <summary>
        /// Builds one entry per parametrage group of the definition, using the calculated or the
        /// entered list according to its flag. Each entry keeps the group's PerimetreId and
        /// agricultural flag and gets its display fields from the perimeter lookup.
        /// </summary>
        private List<UIPerimetreEtPlanComptable> ObtenirListePerimetrePourUIDonneeDefinition(UIDonneeDefinition donneeDefinition, bool estDonneeCible)
        {
            var listeUIPerimetreEtPlanComptable = new List<UIPerimetreEtPlanComptable>();
            if (donneeDefinition != null)
            {
                // With both parametrage lists null, the result is an empty list, so no perimeter
                // can be chosen automatically.
                if (donneeDefinition.ListeUIParametrageDonneeCalculee != null || donneeDefinition.ListeUIParametrageDonneeSaisie != null)
                {
                    if (donneeDefinition.DonneeDefinition.EstCalculee)
                    {
                        // On the target side, groups outside the active perimeter are dropped. On
                        // the source side every group is kept.
                        foreach (var perimetreCalcul in donneeDefinition.ListeUIParametrageDonneeCalculee)
                        {
                            // Si c'est le paramètre cible et que le périmètre n'est pas le périmètre actif alors on ne le prend pas en compte pour la liste des périmètres cibles
                            if (!estDonneeCible || GuidHelper.IsEqual(perimetreCalcul.PerimetreId, Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif))
                            {
                                var uiPerimetreEtPlanComptable = new UIPerimetreEtPlanComptable();
                                uiPerimetreEtPlanComptable.PerimetreId = perimetreCalcul.PerimetreId;
                                uiPerimetreEtPlanComptable.EstPlanComptableAgricole = perimetreCalcul.EstPlanComptableAgricole;

                                listeUIPerimetreEtPlanComptable.Add(uiPerimetreEtPlanComptable);
                            }
                        }
                    }
                    else
                    {
                        foreach (var perimetreSaisi in donneeDefinition.ListeUIParametrageDonneeSaisie)
                        {
                            // Si c'est le paramètre cible et que le périmètre n'est pas le périmètre actif alors on ne le prend pas en compte pour la liste des périmètres cibles
                            if (!estDonneeCible || GuidHelper.IsEqual(perimetreSaisi.PerimetreId, Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif))
                            {
                                var uiPerimetreEtPlanComptable = new UIPerimetreEtPlanComptable();
                                uiPerimetreEtPlanComptable.PerimetreId = perimetreSaisi.PerimetreId;
                                uiPerimetreEtPlanComptable.EstPlanComptableAgricole = perimetreSaisi.EstPlanComptableAgricole;

                                listeUIPerimetreEtPlanComptable.Add(uiPerimetreEtPlanComptable);
                            }
                        }
                    }

                    // Display text is filled in after filtering, so the perimeter service is asked
                    // only about entries that stay in the list.
                    foreach (var perimetreEtPlan in listeUIPerimetreEtPlanComptable)
                    {
                        // The plan text depends only on the agricultural flag and feeds
                        // ObtenirTextePerimetre.
                        perimetreEtPlan.TextePlanComptable = UIPerimetreEtPlanComptableRules.ObtenirChainePlanComptable(perimetreEtPlan.EstPlanComptableAgricole);

                        // Obtention du périmètre dans la base de donnée
                        var obtientVuePerimetreResult = UIVuePerimetreRules.ObtenirPerimetre(perimetreEtPlan.PerimetreId, _objectProvider);
                        // Suffix, type and label are filled only when the lookup succeeds and
                        // returns a perimeter. Otherwise the entry keeps its defaults.
                        if (this.CheckBusinessResult(obtientVuePerimetreResult) && obtientVuePerimetreResult.Value != null)
                        {
                            perimetreEtPlan.Suffixe = obtientVuePerimetreResult.Value.Suffixe;
                            perimetreEtPlan.TypePerimetre = obtientVuePerimetreResult.Value.TypePerimetre;
                            perimetreEtPlan.Libelle = obtientVuePerimetreResult.Value.Libelle;
                        }
                    }
                }
            }
            return listeUIPerimetreEtPlanComptable;
        }

        /// <summary>
        /// Always rebuilds the perimeter list through the out parameter, even when no perimeter
        /// will be chosen, so the cached list always matches the current definition.
        /// </summary>
        private Nullable<Guid> ObtenirPerimetreIdPourUIDonneeDefinitionEtVersionId(UIDonneeDefinition donneeDefinition, Nullable<Guid> versionId, bool estDonneeCible, 
            out List<UIPerimetreEtPlanComptable> listePerimetre)
        {
            listePerimetre = ObtenirListePerimetrePourUIDonneeDefinition(donneeDefinition, estDonneeCible);
            // A perimeter is chosen automatically only with a version, a definition and exactly
            // one entry. Zero or several entries give null.
            if (versionId.HasValue && donneeDefinition != null && listePerimetre.Count == 1)
            {
                return new Nullable<Guid>(listePerimetre.First().Id);
            }
            return default(Nullable<Guid>);
        }

        /// <summary>
        /// Returns the start date of the single parametrage held by the chosen perimeter's group,
        /// and null otherwise.
        /// </summary>
        private static Nullable<DateTime> ObtenirDateDebutApplicationPourUIDonneeDefinitionEtPerimetreId(UIDonneeDefinition donneeDefinition, 
            Nullable<Guid> perimetreId, List<UIPerimetreEtPlanComptable> listePerimetre)
        {
            // An empty or null perimeter Id gives a null date, which is what happens while the
            // version chain resets.
            if (!GuidHelper.IsNullOrEmpty(perimetreId))
            {
                // The entry is found by its Id in the cached list, and its PerimetreId and
                // agricultural flag then select the group.
                var perimetre = listePerimetre.First(p => GuidHelper.IsEqual(p.Id, perimetreId));
                if (donneeDefinition != null && donneeDefinition.DonneeDefinition.EstCalculee && donneeDefinition.ListeUIParametrageDonneeCalculee != null)
                {
                    var perimetreCalcul = donneeDefinition.ListeUIParametrageDonneeCalculee.FirstOrDefault(
                        f => GuidHelper.IsEqual(f.PerimetreId, perimetre.PerimetreId) && f.EstPlanComptableAgricole == perimetre.EstPlanComptableAgricole);
                    // Exactly one parametrage is required. For example, a group with dates in two
                    // different years gives null, and the user picks the date in the period
                    // lookup.
                    if (perimetreCalcul != null && perimetreCalcul.ListeParametrage != null && perimetreCalcul.ListeParametrage.Count == 1)
                    {
                        return perimetreCalcul.ListeParametrage.First().DateDebutApplication;
                    }
                }
                else if (donneeDefinition != null && !donneeDefinition.DonneeDefinition.EstCalculee && donneeDefinition.ListeUIParametrageDonneeSaisie != null)
                {
                    var perimetreSaisi = donneeDefinition.ListeUIParametrageDonneeSaisie.FirstOrDefault(
                        f => GuidHelper.IsEqual(f.PerimetreId, perimetre.PerimetreId) && f.EstPlanComptableAgricole == perimetre.EstPlanComptableAgricole);
                    if (perimetreSaisi != null && perimetreSaisi.ListeParametrage != null && perimetreSaisi.ListeParametrage.Count == 1)
                    {
                        return perimetreSaisi.ListeParametrage.First().DateDebutApplication;
                    }
                }
            }
            return default(Nullable<DateTime>);
        }

        /// <summary>
        /// Gives the period lookup the start dates of every parametrage in the chosen perimeter's
        /// group, as IDateApplication values.
        /// </summary>
        private static void RenseignerParamUIPeriodeApplicationPourDonneeDefinitionPourUIDonneeDefinitionEtPerimetreId(UIDonneeDefinition donneeDefinition,
            Nullable<Guid> perimetreId, List<UIPerimetreEtPlanComptable> listePerimetre, ref ParamUIPeriodeApplication parametre)
        {
            // With no perimeter chosen, the parameter object is left as the lookup supplied it.
            if(!GuidHelper.IsNullOrEmpty(perimetreId))
            {
                IEnumerable<IDateApplication> listeDateApplication = null;
                // The group is selected in the same way as in
                // ObtenirDateDebutApplicationPourUIDonneeDefinitionEtPerimetreId, but here all of
                // its dates are offered instead of only a single one.
                var perim = listePerimetre.First(p=> GuidHelper.IsEqual(p.Id, perimetreId));
                if (donneeDefinition != null && donneeDefinition.DonneeDefinition.EstCalculee && donneeDefinition.ListeUIParametrageDonneeCalculee != null)
                {
                    listeDateApplication = donneeDefinition.ListeUIParametrageDonneeCalculee.First(
                        f => GuidHelper.IsEqual(f.PerimetreId, perim.PerimetreId) && f.EstPlanComptableAgricole == perim.EstPlanComptableAgricole).ListeParametrage
                        .Select(f => f as IDateApplication);
                }
                else if (donneeDefinition != null && !donneeDefinition.DonneeDefinition.EstCalculee && donneeDefinition.ListeUIParametrageDonneeSaisie != null)
                {
                    listeDateApplication = donneeDefinition.ListeUIParametrageDonneeSaisie.First(
                        f => GuidHelper.IsEqual(f.PerimetreId, perim.PerimetreId) && f.EstPlanComptableAgricole == perim.EstPlanComptableAgricole).ListeParametrage
                        .Select(f => f as IDateApplication);
                }
                // If neither branch applied, for example when the definition is null, the date
                // list is set to null.
                parametre.ListeDateApplication = listeDateApplication;
                // The lookup is told to treat the offered values as dates.
                parametre.TypeDateApplication = EnumTypeDateApplication.Date;
            }
        }
        #endregion Méthodes Privées
        #endregion Initialisation
	}
}
