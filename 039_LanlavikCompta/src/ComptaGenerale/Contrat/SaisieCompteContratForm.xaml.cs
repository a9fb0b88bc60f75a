/*
 * Provides the window for entering contract accounts in a grid, shown either in classic mode or in
 * standard-settings mode. ShowModeClassique builds the module with a BusinessResult and then runs
 * the etalon validity check; any violation is reported through the module and the window closes
 * without being shown. ShowModeStandard builds the module with the Lanlavik provenance and skips
 * those checks. Contract preference functions are allocated in the constructor and released when
 * the window closes. Two routed commands copy the previous row's value into the current cell and
 * open a single reused standard-settings window, and a save returns editing to the grid.
 */
#region Using

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieCompteContrat;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Controls;
using ComptaGenerale = Lanlavik.Compta.ComptaGenerale;
using ComptaGeneraleUi = Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Rights;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Windows.Data.Internal;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	/// <summary>
	/// Logique d'interaction pour SaisieCompteContratForm.xaml
	/// </summary>
	public partial class SaisieCompteContratForm : Lanlavik.Progiciel.Windows.UIForm
	{
		#region Attributs

        /// <summary>
        /// Each routed command is served by a CanExecute/Executed handler pair in the key-handling
        /// region; System.Action is passed as the owner type.
        /// </summary>
        public static readonly RoutedCommand AffecterCellulePrecedenteCommand = new RoutedCommand("AffecterCellulePrecedenteCommand", typeof(System.Action));
        public static readonly RoutedCommand AfficherParametrageStandardCommand = new RoutedCommand("AfficherParametrageStandardCommand", typeof(System.Action));

		/// <summary>
		/// Holds the open standard-settings window; it is reset to null when that window closes.
		/// </summary>
		private SaisieCompteContratForm _instanceParametrageStandard;

		#endregion

		#region Propriétés

		private SaisieCompteContratForm InstanceParametrageStandard
		{
			get
			{
				// Created once and reused while open, so repeated F7 presses show the same
				// standard-settings window instead of new ones.
				if (_instanceParametrageStandard == null)
				{
					_instanceParametrageStandard = new SaisieCompteContratForm();
					// Clearing the field on Closed means a closed window is never reused, since a
					// closed WPF window cannot be shown again.
					_instanceParametrageStandard.Closed += (s, args) => _instanceParametrageStandard = null;
				}
				return _instanceParametrageStandard;
			}
		}

		private string TitreFormeClassique
		{
			get
			{
				// Joins the resource title and the current dossier's default exercise alpha code
				// with " - ".
				return String.Format(
					CultureInfo.CurrentCulture,
					"{0} - {1}",
					Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.SaisieCompteContratForm.FormTitle"),
                    Module.InstanceFor<ContextDossierCourant>().CodeAlphaExerciceParDefaut);
			}
		}

		private string TitreFormeStandard
		{
			get
			{
				return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.SaisieCompteContratForm.FormTitleParametrageStandard");
			}
		}

		#endregion

		#region Méthodes

		/// <summary>
		/// Standard-mode setup: the module is built for the given provenance, and Saved is always
		/// subscribed.
		/// </summary>
		private void InitializeModule(EnumProvenance mode)
		{
			Module = new SaisieCompteContratModule(mode);
			Module.Saved += Module_Saved;
		}

		/// <summary>
		/// Classic-mode setup: the module constructor reports problems through br, and Saved is
		/// hooked only when there are none, because the window is closed otherwise.
		/// </summary>
		private void InitializeModule(out BusinessResult br)
		{
			Module = new SaisieCompteContratModule(out br);
			if (!br.HasViolations())
			{
				Module.Saved += Module_Saved;
			}
		}

		#endregion

		#region Propriétés

		/// <summary>
		/// Module général du formulaire.
		/// </summary>
		/// <remarks>
		/// Nécessaire pour la propriété AssociatedModulePropertyPath dans la fenêtre XAML.
		/// </remarks>
		public SaisieCompteContratModule Module
		{

			get
            { 
               // Typed view over the base InternalModule; the cast throws if InternalModule holds
               // another type.
               return (SaisieCompteContratModule)InternalModule;
            }
			set
            {
                InternalModule = value;
            }
		}

		#endregion

		#region Gestion des touches

        private void AffecterCellulePrecedenteCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Copying is allowed only on a non-null, non-read-only column other than Compte or
            // Libellé, off row 0 (which has no previous row), on a writable current item, and only
            // when the grid's own copy command agrees.
            e.CanExecute = xGrilleComptes.CurrentColumn != xGrilleComptesCompte
                            && xGrilleComptes.CurrentColumn != xGrilleComptesLibelle
                            && xGrilleComptes.CurrentColumn != null
                            && FunctionManager.GetEffectiveRightType(xGrilleComptes.CurrentColumn) != RightType.ReadOnly
                            && xGrilleComptes.SelectedIndex != 0
                            && Module != null
                            && Module.CurrentItems != null
                            && Module.CurrentItems.CurrentItem != null
                            && Module.CurrentItems.CurrentItem.EstEntiteAccessibleEcriture
                            && ExtendedDataGrid.CopyPreviousDataCommand.CanExecute(xGrilleComptes);
        }


        private void AffecterCellulePrecedenteCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ExtendedDataGrid.CopyPreviousDataCommand.Execute(xGrilleComptes);
        }

        private void AfficherParametrageStandardCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        	// Disabled when the module is already in Lanlavik mode, so the standard window cannot
        	// open another copy of itself.
        	e.CanExecute = Module != null && Module.Mode != EnumProvenance.Lanlavik;
        }

        private void AfficherParametrageStandardCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Show on the open window only brings it back to the front; its module is kept.
            if (_instanceParametrageStandard != null)
            {
                _instanceParametrageStandard.Show();
            }
            else
            {
                InstanceParametrageStandard.ShowModeStandard();
            }
        }

		#endregion

        #region Constructeur

        public SaisieCompteContratForm()
        {
            InitializeComponent();

            // The allocation is paired with DesallouerFonctions in the Closed handler; if the
            // wiring below throws, the catch releases it before rethrowing.
            ComptaGeneraleUi.Preference.ManagerPreferenceContrat.AllouerFonctions();
            try
            {
                Closed += SaisieCompteContratForm_Closed;
                xGrilleComptes.PreviousDataValueCopying += XGrilleComptes_PreviousDataValueCopying;
            }
            catch (Exception)
            {
                ComptaGeneraleUi.Preference.ManagerPreferenceContrat.DesallouerFonctions();
                throw;
            }
        }

        private void XGrilleComptes_PreviousDataValueCopying(object sender, PreviousDataValueCopyingEventArgs e)
        {
            // Handled is true for the Compte and Libellé columns, and for other columns whenever
            // the module's VerifierRecopiePossible returns false.
            e.Handled = e.CurrentColumn.Equals(xGrilleComptesCompte)
                || e.CurrentColumn.Equals(xGrilleComptesLibelle)
                || !Module.VerifierRecopiePossible();
        }
        #endregion

		#region Gestion des événements du formulaire

		/// <summary>
		/// Libère les fonctions de préférence des contrats à la fermeture de la fenêtre.
		/// </summary>
		/// <param name="sender">
		/// Envoyeur.
		/// </param>
		/// <param name="e">
		/// Argument d'evenement.
		/// </param>
		private void SaisieCompteContratForm_Closed(object sender, EventArgs e)
		{
            ComptaGeneraleUi.Preference.ManagerPreferenceContrat.DesallouerFonctions();
		}

		#endregion

		#region Affichage des formes

		public void ShowModeClassique()
		{
			BusinessResult br;
			InitializeModule(out br);

			// The etalon check runs only after a clean module setup and overwrites br with its own
			// result.
			if (!br.HasViolations())
			{
				Lanlavik.Compta.ComptaGenerale.Common.EtalonRules.ObtenirValiditeEtalonDansBusinessResult(
					Module.InstanceFor<ContextDossierCourant>().EstDossierEtalon,
					Module.InstanceFor<ContextDossierCourant>().EstEtalonEmpruntContratPresActif, out br);
			}

			// On any violation, the module displays the result and the window closes without ever
			// being shown.
			if (br.HasViolations())
			{
				//on affiche le resultat du module mais on ferme la fenetre (le module ne pourra pas rentrer)
				Module.ThrowBusinessResult(br);
				Close();
			}
			else
			{
				Title = this.TitreFormeClassique;
				Show();

				//on met le focus sur la premiere cellule de la premiere ligne
				Dispatcher.BeginInvoke(
					new System.Action(
						delegate
						{
							// This runs at Loaded priority so the grid is laid out first. A false
							// result adds a new item to the current items, while a null result
							// leaves the grid unchanged.
							var resultat = xGrilleComptes.SelectionnerPremiereCelluleEditable();
							if (resultat.HasValue && !resultat.Value)
							{
								Module.CurrentItems.Add();
							}							
						}), DispatcherPriority.Loaded);
			}
		}

		public void ShowModeStandard()
		{
			// Unlike classic mode, no BusinessResult or etalon check guards the display.
			this.InitializeModule(EnumProvenance.Lanlavik);
			this.Title = TitreFormeStandard;
			this.Show();
		}

		#endregion Affichage des formes

		#region Gestion des événements du module

		private void Module_Saved(object sender, EventArgs e)
		{
			//on replace le focus sur la zone de saisie du compte
			Application.Current.Dispatcher.BeginInvoke(
				new System.Action(
					delegate
					{
						// After a save, if the Compte column is current, focus moves to Libellé.
						// Editing then resumes on whichever column is current, and the work is
						// queued at Loaded priority on the application dispatcher.
						if (xGrilleComptes.CurrentColumn == xGrilleComptesCompte)
						{
							xGrilleComptes.CurrentColumn = xGrilleComptesLibelle;
						}
						xGrilleComptes.BeginEdit();
					}), DispatcherPriority.Loaded);
		}

		#endregion Gestion des événements du module
	}
}
