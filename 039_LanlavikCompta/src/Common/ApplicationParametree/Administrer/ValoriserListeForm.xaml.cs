/*
 * Code-behind of a form that hosts a nested value-edit screen inside the xNupleValeur presenter.
 * The constructor creates a ValoriserListeModule and gives it two delegates. AfficherEcran opens
 * the edit form for a NupleView, or closes every hosted form when given null. CloseAll reports
 * whether the hosted forms could be closed. Closing the window is cancelled unless the presenter
 * closes its forms, and only then does the module save the category display preference and the
 * category state.
 */
using System.Windows.Input;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System.Windows.Data;
using System.Windows.Controls;

using Lanlavik.Windows.Data.Internal;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Windows.Host;
using System.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows;
using System;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Primitives;
using Lanlavik.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Interaction logic for ValoriserListeForm.xaml
	/// </summary>
	public partial class ValoriserListeForm : UIForm
	{
	#region Variables

		private UIContentPresenter _presenterEcran;
		private Lanlavik.Windows.Input.Action _actionAffichageFenetre;

		private void InitializeModule() { Module = new ValoriserListeModule(); }
		/// <summary>
		/// Le module d'affichage
		/// </summary>
		public new ValoriserListeModule Module
		{
			get { return (ValoriserListeModule)base.InternalModule; }
			set { base.InternalModule = value; }
		}
	#endregion

	#region Constructeur/Destructeur

		public ValoriserListeForm()
		{
			ApplicationParametreeUIContext.CheckContext();
			InitializeComponent();

			//Instanciation Module
			InitializeModule();

			//Gestion des délégués
			Module.AfficherEcran = AfficherEcran;
			Module.CloseAll = CloseAll;

			_presenterEcran = new UIContentPresenter(this.xNupleValeur);

			this.Closing += ValoriserListeForm_Closing;
		}
		void ValoriserListeForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = !_presenterEcran.CloseAll();
			if (!e.Cancel)
			{
				Module.EnregistrerPreferenceAffichageCategorie();
				Module.EnregistrerEtatCategorie();
			}
		}

	#endregion
	#region Implémentation délégués

		//a appeler avec un null pour faire un close all
		private void AfficherEcran(NupleView nupleEnCours)
		{
			UIManagerContext uiContext = null;
			ICommand commandForm = null;

			if (nupleEnCours != null)
			{
				// The edit form receives the tuple entity and its perimeter label, and the context
				// targets _presenterEcran so the form is shown inside this window.
				uiContext = new UIManagerContext(new ParamModifierValeurNupleForm() { NupleSelectionne = nupleEnCours.Entity, PerimetreLibelle = nupleEnCours.PerimetreLibelle }, _presenterEcran);

				commandForm = UIFormProxy<ModifierValeurNupleFormProxy>.ShowCommand;
			}
			else
			{
				uiContext = null;

				commandForm = null;
				this._presenterEcran.CloseAll();
			}

			if (uiContext != null)
			{
				// A new Action is built on each call and kept in a field, with the
				// UIManagerContext set as its CommandParameter before the show command runs.
				this._actionAffichageFenetre = new Lanlavik.Windows.Input.Action();
				_actionAffichageFenetre.Command = commandForm;
				_actionAffichageFenetre.CommandParameter = uiContext;
				_actionAffichageFenetre.Execute(null);
			}
		}

	#endregion
	#region Méthodes

		private void xRecherche_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				// On Return, the text box value is pushed to its bound source at once instead of
				// waiting for the binding's usual update trigger.
				BindingOperations.GetBindingExpressionBase(sender as DependencyObject, TextBox.TextProperty).UpdateSource();
			}
		}

		private bool CloseAll()
		{
			// Succeeds at once when no form is displayed; otherwise the result depends on whether
			// the presenter closed its forms.
			return
				_presenterEcran.CurrentForm == null ||
				_presenterEcran.CloseAll();
		}

	#endregion

	}
}
