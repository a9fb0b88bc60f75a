using System;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.UIControls;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Rights;
using System.Windows;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Prototype;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
	/// <summary>
	/// Logique d'interaction pour SaisieTiersCOForm.xaml
	/// </summary>
	public partial class SaisieTiersCOForm : ContexteFormBase
	{
		private void InitializeModule()
		{
			this.InternalModule = (IUIModule)UIModuleFactory.CreateModule<SaisieTiersCOModule>();
		}

		public SaisieTiersCOModule Module
		{
			get { return (SaisieTiersCOModule)this.InternalModule; }
		}

		public SaisieTiersCOForm()
		{
			InitializeComponent();
			// The module is created after InitializeComponent and before any handler below touches
			// Module.
			InitializeModule();
			CablerEvenements();

			this.ParamChanged += UIFormBase_ParamChanged;
			// Buttons are set here and again on every parameter change, because the set depends on
			// IsDialogShowing.
			this.xNavigateurSaisie.Buttons = BoutonsNavigateurSaisieTiers();

			this.xTiersComptabiliteControl.OnDemandeOuvrirPlanComptableEvent += new EventHandler<EventArgs>(xTiersComptabiliteControl_OnDemandeOuvrirPlanComptableEvent);

		    // The module calls back into the form to put focus on the business code box, so it
		    // must be wired after the module exists.
		    this.Module.PositionnerFocusSurCodeMetier = PositionnerFocusSurCodeMetier;
		}

	    private void PositionnerFocusSurCodeMetier()
	    {
	        UIFocusManager.SetFocus(this.x_ExtendedTextBox_75);
	    }

		private void CablerEvenements()
		{
			this.xNavigateurTiers.VerifierBusinessResult += XNavigateurTiers_VerifierBusinessResult;
			this.xNavigateurTiers.ChangementTiers += XNavigateurTiers_ChangementTiers;
			this.xNavigateurTiers.PreviewNavigation += XNavigateurTiers_PreviewNavigation;
		}

		private NavigatorButtons BoutonsNavigateurSaisieTiers()
		{
			NavigatorButtons boutonsNavigateurSaisie = NavigatorButtons.Post
																 | NavigatorButtons.Delete
																 | NavigatorButtons.Dupliquer;
			// New is offered only when the form is not shown as a dialog.
			if (IsDialogShowing == false)
			{
				boutonsNavigateurSaisie = boutonsNavigateurSaisie | NavigatorButtons.Append;
			}
			return boutonsNavigateurSaisie;
		}

		public void ShowRoleClient()
		{
			ShowDialogAvecRole(false, EnumRoleTiers.Client);
		}

		public void ShowRoleFournisseur()
		{
			ShowDialogAvecRole(false, EnumRoleTiers.Fournisseur);
		}

		public void ShowRoleSalarie()
		{
			ShowDialogAvecRole(false, EnumRoleTiers.Salarie);
		}

		public void ShowRoleCooperateur()
		{
			ShowDialogAvecRole(false, EnumRoleTiers.Cooperateur);
		}

		public void ShowDialogRoleClient()
		{
			ShowDialogAvecRole(true, EnumRoleTiers.Client);
		}

		public void ShowDialogRoleFournisseur()
		{
			ShowDialogAvecRole(true, EnumRoleTiers.Fournisseur);
		}

		public void ShowDialogRoleSalarie()
		{
			this.ShowDialogAvecRole(true, EnumRoleTiers.Salarie);
		}

		/// <summary>
		/// Ouvre la SaisieTiersCO en modal sur le Tiers, avec identification Role
		/// </summary>
		/// <param name="param">paramètres du tiers à ouvrir</param>
		public TiersCOUI OuvrirModale(TiersCOParam param)
		{
			TiersCOUI tiers = null;
			var ctx = new ContexteInformationTiersCO(param);
			// Returns null unless the dialog closes with OK; otherwise returns the module's
			// current entity as edited.
			if (ShowDialog(ctx) == DialogResult.OK)
			{
				tiers = Module.CurrentEntity;
			}
			return tiers;
		}

		public void ShowDialogRoleCooperateur()
		{
			this.ShowDialogAvecRole(true, EnumRoleTiers.Cooperateur);
		}

		/// <summary>
		/// Ouvre la modal/nonmodal sur un tiers avec un role pré-sélectionné
		/// </summary>
		/// <param name="estModale">True : on ouvre la modal, False : ouverture non modal</param>
		/// <param name="role">role à pré-sélectionner</param>
		private void ShowDialogAvecRole(bool estModale, EnumRoleTiers role)
		{
			// Only the role is set, so the form opens with that role preselected and no partner
			// loaded.
			ContexteInformationTiersCO contextInfo = new ContexteInformationTiersCO(new TiersCOParam() {
					Role = role
				}
			);
			if (estModale)
			{
				ShowDialog(contextInfo);
			}
			else
			{
				Show(contextInfo);
			}
		}

		private void UIFormBase_ParamChanged(object sender, ParamChangeEventArgs e)
		{
			// Recomputed because the dialog state is known only once the form is shown with its
			// parameters.
			this.xNavigateurSaisie.Buttons = BoutonsNavigateurSaisieTiers();

			//Si IsDialogShowing
			if (IsDialogShowing)
			{
				//On masque le navigateur de tiers
				FunctionManager.SetOverrideVisibility(this.xNavigateurTiers, Visibility.Collapsed);
			}
			//non modale
			else
			{
				// Outside a dialog the partner lookup is limited to read rights.
				Module.RightTypeLookupTiers = Rights.RightType.ReadOnly;
			}
		}

		private void XNavigateurTiers_PreviewNavigation(object sender, ExecutedEventArgs e)
		{
			// With no pending edit, navigation goes ahead without asking.
			if (Module.IsModifying)
			{
				if (DialogBox.Confirm("ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.EnregistrerModifs") == MessageBoxResult.OK)
				{
					// Navigation proceeds only if validation and save succeed; if the user does
					// not confirm, e.Success is left untouched.
					e.Success = Module.ValiderEtSauvegarder();
				}
			}
		}

		private void XNavigateurTiers_ChangementTiers(object sender, EventArgs e)
		{
			var selectedKey = this.xNavigateurTiers.xNavigationGenerique.xNavigationLookup.SelectedKey as Guid?;

			// A null or empty key means nothing is selected, so the current partner stays loaded.
			if (GuidHelper.IsNullOrEmpty(selectedKey) == false)
			{
				Module.ChargerTiers(selectedKey.GetValueOrDefault());
			}
		}

		private void XNavigateurTiers_VerifierBusinessResult(object sender, Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.VerifierBusinessResultEventArgs e)
		{
			// A null result means there is nothing to report, so the check is skipped.
			if (e.businessResult != null)
			{
				// methode appartenant à la classe ViewBase de Framework.
				// Permet de remplir la collection OBK non lié à la la vue, LesOBKErreurs de l'entité.
				Module.CheckBusinessResult(e.businessResult);
			}
		}

		/// <summary>
		/// Action de navigation sur evenement controle commun : OnDemandeOuvrirPlanComptableEvent
		/// Permet d'ouvrir le plan comptable via le controle particulier compte comptable
		/// </summary>
		void xTiersComptabiliteControl_OnDemandeOuvrirPlanComptableEvent(object sender, EventArgs e)
		{
			// si il n'y a pas de fenetre en modal
			if (!IsDialogShowing)
			{
				// le resultat is from module
				Module.CheckBusinessResult(Module.ModifierCompteComptaCourantViaPC());
			}
		}
	}
}
