/*
 * A dialog asks whether to refresh the current file from its templates with a predefined or a
 * personalised scenario. On OK it opens the matching refresh dialog. The module built in
 * InitializeModule holds the choice. The two label click handlers set both flags each time, so
 * only one stays true. ShowModal refuses to open the form when the current file has no template
 * links.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieTypeScenarioActualisationEtalon;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;
using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
	/// <summary>
	/// Interaction logic for SaisieTypeScenarioActualisationEtalonForm.xaml
	/// </summary>
	public partial class SaisieTypeScenarioActualisationEtalonForm : UIForm
	{
		#region method InitializeModule (from Form.xaml)
		/// <summary>
		/// InitializeModule
		/// </summary>
		private void InitializeModule()
		{
			// The constructor must run this before Module is read, because Module casts
			// InternalModule.
			InternalModule = UIModuleFactory.CreateModule<SaisieTypeScenarioActualisationEtalonModule>();
		}
		#endregion

		#region Constructeurs
		/// <summary>
		///   Constructeur en vue de l'utilisation du formulaire
		///   en tant que fenêtre principale
		/// </summary>
		public SaisieTypeScenarioActualisationEtalonForm()
		{
			InitializeComponent();
			InitializeModule();
			DialogButtonClick += SaisieTypeScenarioActualisationEtalonForm_DialogButtonClick;
			this.xLabelEstPersonnalise.MouseDown += this.xLabelEstPersonnalise_MouseDown;
			this.xLabelEstPredefini.MouseDown += this.xLabelEstPredefini_MouseDown;
		}

		private void xLabelEstPredefini_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// Both flags are written on every click so they stay mutually exclusive. The other
			// label does the reverse.
			this.Module.CurrentItem.EstPredefini = true;
			this.Module.CurrentItem.EstPersonnalise = false;
		}

		private void xLabelEstPersonnalise_MouseDown(object sender, MouseButtonEventArgs e)
		{
			this.Module.CurrentItem.EstPersonnalise = true;
			this.Module.CurrentItem.EstPredefini = false;
		}
		#endregion
		/// <summary>
		///   Accès "module" d'affichage et de saisie du formulaire
		/// </summary>
		public new SaisieTypeScenarioActualisationEtalonModule Module => (SaisieTypeScenarioActualisationEtalonModule)InternalModule;

		#region méthodes

		/// <summary>
		///   Affichage et saisie (en mode "dalog")
		/// </summary>
		/// <returns></returns>
		public static DialogResult ShowModal()
		{
			// The using block disposes the form after the dialog closes, or after the early Cancel
			// return.
			using (SaisieTypeScenarioActualisationEtalonForm lForm = new SaisieTypeScenarioActualisationEtalonForm())
			{
				Dossier lDossierCourant = lForm.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant;
				// A null or empty link list shows a warning and returns Cancel without displaying
				// the form.
				if (lDossierCourant.ListeLienDossierEtalon == null || lDossierCourant.ListeLienDossierEtalon.Count == 0)
				{
					DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.SaisieTypeScenarioActualisationEtalonForm.AucunEtalonLieWarning"));
					return DialogResult.Cancel;
				}
				return lForm.ShowDialog();
			}
		}

		#endregion

		private void SaisieTypeScenarioActualisationEtalonForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
		{
			// Only the OK button launches a scenario; other dialog actions do nothing here.
			if (e.Action == DialogHostFlags.OK)
			{
				// The two flags are tested separately, so whichever is set chooses which refresh
				// dialog opens.
				if (Module.CurrentEntity.EstPredefini)
				{
					UIFormProxy<ActualiseDossierAvecScenarioActualisationEtalonFormProxy>.Instance.ShowDialog();
				}

				if (Module.CurrentEntity.EstPersonnalise)
				{
					UIFormProxy<ActualiseDossierAvecScenarioActualisationPersoFormProxy>.Instance.ShowDialog();
				}
			}
		}
	}
}
