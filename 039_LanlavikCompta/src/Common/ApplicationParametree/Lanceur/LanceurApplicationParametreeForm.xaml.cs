/*
 * Hosts a launcher screen that shows other screens in six slots: an identification banner, a
 * banner and four indicator panels. The constructor creates the module, wraps each XAML container
 * in a UIContentPresenter and gives the module one display delegate per slot. The module decides
 * which branch goes in which slot, and the form displays it through AffichageEcranManager after
 * closing whatever the slot held. For indicator slots, the displayed form's title is copied into a
 * dependency property. Parameter changes, activation, F5 and closing are passed on to the module,
 * and a static cache per menu id supplies the proxy command that opens this form.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Windows.Host;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using System;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Lanceur
{
    /// <summary>
    /// Description de LanceurApplicationParametreeForm.xaml
    /// </summary>
    public partial class LanceurApplicationParametreeForm : UIForm
	{
		#region Dependency Properties
		/// <summary>
		/// Starts as an empty string and is set only by AfficherEcranIndicateurs1 after a
		/// successful display; it becomes null if the slot then holds no form.
		/// </summary>
		public static readonly DependencyProperty TitreIndicateurs1Property = DependencyProperty.Register("TitreIndicateurs1", typeof(string), typeof(LanceurApplicationParametreeForm), new PropertyMetadata(string.Empty));
		/// <summary>
		/// Donne ou obtiens le titre des indicateurs 1
		/// </summary>
		public string TitreIndicateurs1
		{
			get { return (string)GetValue(TitreIndicateurs1Property); }
			set { SetValue(TitreIndicateurs1Property, value); }
		}

		public static readonly DependencyProperty TitreIndicateurs2Property = DependencyProperty.Register("TitreIndicateurs2", typeof(string), typeof(LanceurApplicationParametreeForm), new PropertyMetadata(string.Empty));
		/// <summary>
		/// Donne ou obtiens le titre des indicateurs 2
		/// </summary>
		public string TitreIndicateurs2
		{
			get { return (string)GetValue(TitreIndicateurs2Property); }
			set { SetValue(TitreIndicateurs2Property, value); }
		}

		public static readonly DependencyProperty TitreIndicateurs3Property = DependencyProperty.Register("TitreIndicateurs3", typeof(string), typeof(LanceurApplicationParametreeForm), new PropertyMetadata(string.Empty));
		/// <summary>
		/// Donne ou obtiens le titre des indicateurs 3
		/// </summary>
		public string TitreIndicateurs3
		{
			get { return (string)GetValue(TitreIndicateurs3Property); }
			set { SetValue(TitreIndicateurs3Property, value); }
		}

		public static readonly DependencyProperty TitreIndicateurs4Property = DependencyProperty.Register("TitreIndicateurs4", typeof(string), typeof(LanceurApplicationParametreeForm), new PropertyMetadata(string.Empty));
		/// <summary>
		/// Donne ou obtiens le titre des indicateurs 4
		/// </summary>
		public string TitreIndicateurs4
		{
			get { return (string)GetValue(TitreIndicateurs4Property); }
			set { SetValue(TitreIndicateurs4Property, value); }
		}
		#endregion

		/// <summary>
		/// Set only by UIFormProxyOpenerTest; while true, PrepareParamChanged replaces a missing or
		/// non-Menu parameter with an empty Menu so the module still gets one.
		/// </summary>
		private bool _testUiFormProxy;
		private UIContentPresenter _presenterBandeauLanceurIdentification;
		private UIContentPresenter _presenterBandeauLanceur;
		private UIContentPresenter _presenterIndicateurs1;
		private UIContentPresenter _presenterIndicateurs2;
		private UIContentPresenter _presenterIndicateurs3;
		private UIContentPresenter _presenterIndicateurs4;

		#region Module helper

		private void InitializeModule()
		{
			// The Module property casts InternalModule, so this must run before any use of Module;
			// the constructor calls it right after InitializeComponent and before wiring handlers.
			InternalModule = (IUIModule)UIModuleFactory.CreateModule<LanceurApplicationParametreeModule>();
		}

		/// <summary>
		/// Donne ou obtiens le Module correspondant à cette vue
		/// </summary>
		public LanceurApplicationParametreeModule Module
		{
			get { return (LanceurApplicationParametreeModule)InternalModule; }
		}
		#endregion

		public LanceurApplicationParametreeForm()
		{
			InitializeComponent();
			InitializeModule();

			PrepareParamChanged += LanceurApplicationParametreeForm_PrepareParamChanged;
			xGridLanceurApplicationParametree.KeyDown += XGridLanceurApplicationParametree_KeyDown;
			Activated += LanceurApplicationParametreeForm_Activated;
			Closed += LanceurApplicationParametreeForm_Closed;

			// The containers are named XAML elements, so InitializeComponent must already have
			// run; the presenters exist before the module receives the delegates that use them.
			_presenterBandeauLanceurIdentification = new UIContentPresenter(xConteneurBandeauLanceurIdentification);
			_presenterBandeauLanceur = new UIContentPresenter(xConteneurBandeauLanceur);
			_presenterIndicateurs1 = new UIContentPresenter(xConteneurIndicateurs1);
			_presenterIndicateurs2 = new UIContentPresenter(xConteneurIndicateurs2);
			_presenterIndicateurs3 = new UIContentPresenter(xConteneurIndicateurs3);
			_presenterIndicateurs4 = new UIContentPresenter(xConteneurIndicateurs4);

			// The module calls these delegates to place a branch's screen in a slot; the form owns
			// the layout and the module only picks the branches.
			Module.AfficherEcranIdentification = AfficherEcranIdentification;
			Module.AfficherEcranBandeau = AfficherEcranBandeau;
			Module.AfficherEcranIndicateurs1 = AfficherEcranIndicateurs1;
			Module.AfficherEcranIndicateurs2 = AfficherEcranIndicateurs2;
			Module.AfficherEcranIndicateurs3 = AfficherEcranIndicateurs3;
			Module.AfficherEcranIndicateurs4 = AfficherEcranIndicateurs4;
		}

		void XGridLanceurApplicationParametree_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			// Only F5 on the grid triggers a refresh; other keys are left to normal handling.
			if (e.Key == System.Windows.Input.Key.F5)
				Module.RafraichirEcran(true);
		}

		private void LanceurApplicationParametreeForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
		{
			// The as-cast gives null for a null parameter or any type other than Menu, and outside
			// test mode that null is passed to Initialiser unchanged.
			Menu parametreMenu = e.Param as Menu;

			if (_testUiFormProxy && parametreMenu == null)
				parametreMenu = new Menu();

			Module.Initialiser(parametreMenu);
		}

		private void LanceurApplicationParametreeForm_Activated(object sender, EventArgs e)
		{
			// Runs on every activation, so messages that arrive while the form is inactive are
			// handled when it regains focus.
			Module.TraiterMessagesRecus();
		}

		private void LanceurApplicationParametreeForm_Closed(object sender, System.EventArgs e)
		{
			Module.NotificationManager.RetirerNotification();
		}

		[UIFormProxyOpenerInitializeMethod()]
		public BusinessResult UIFormProxyOpenerTest()
		{
			// Always returns an empty result; the only effect is switching on test mode for the
			// next parameter change.
			BusinessResult aliError = new BusinessResult();
			_testUiFormProxy = true;
			return aliError;
		}

		public static UIFormProxyCommand GetShowCommand(Guid menuId)
		{
			// The dictionary is created on the first call. Each menu id gets one command, and
			// later calls with the same id return that same instance. Every command opens this
			// same form type, so the id only keys the cache.
			if (_commands == null)
				_commands = new System.Collections.Generic.Dictionary<Guid, UIFormProxyCommand>();

			UIFormProxyCommand commande;

			if (_commands.TryGetValue(menuId, out commande))
				return commande;

			commande = new UIFormProxyCommand(new UIFormProxy(AffichageEcranManager.NomAssemblyEcran, "Lanlavik.Compta.Common.ApplicationParametree.Lanceur.LanceurApplicationParametreeForm"));
			_commands.Add(menuId, commande);
			return commande;
		}

		private static System.Collections.Generic.Dictionary<Guid, UIFormProxyCommand> _commands;

		#region " Afficher les écrans d'une branche "
		private BusinessResult AfficherEcranIdentification(Branche brancheEcran)
		{
			return AfficherEcranDeBrancheDansPresenter(brancheEcran, _presenterBandeauLanceurIdentification);
		}

		private BusinessResult AfficherEcranBandeau(Branche brancheEcran)
		{
			return AfficherEcranDeBrancheDansPresenter(brancheEcran, _presenterBandeauLanceur);
		}

		private BusinessResult AfficherEcranIndicateurs1(Branche brancheEcran)
		{
			return AfficherEcranDeBrancheDansPresenterAvecMajTitre(brancheEcran, _presenterIndicateurs1, titre => TitreIndicateurs1 = titre);
		}

		private BusinessResult AfficherEcranIndicateurs2(Branche brancheEcran)
		{
			return AfficherEcranDeBrancheDansPresenterAvecMajTitre(brancheEcran, _presenterIndicateurs2, titre => TitreIndicateurs2 = titre);
		}

		private BusinessResult AfficherEcranIndicateurs3(Branche brancheEcran)
		{
			return AfficherEcranDeBrancheDansPresenterAvecMajTitre(brancheEcran, _presenterIndicateurs3, titre => TitreIndicateurs3 = titre);
		}

		private BusinessResult AfficherEcranIndicateurs4(Branche brancheEcran)
		{
			return AfficherEcranDeBrancheDansPresenterAvecMajTitre(brancheEcran, _presenterIndicateurs4, titre => TitreIndicateurs4 = titre);
		}

		private BusinessResult AfficherEcranDeBrancheDansPresenter(Branche branche, UIContentPresenter presenter)
		{
			BusinessResult r = new BusinessResult();

			// If CloseAll returns false, nothing new is shown and the empty result is returned. A
			// null branch, or one without EcranId or TypeEcran, leaves the slot cleared and shows
			// nothing.
			if (presenter.CloseAll() && branche != null)
			{
				if (branche.EcranId.HasValue)
				{
					if (branche.TypeEcran.HasValue)
					{
                        // Builds the screen context from this branch plus the module's value
                        // provider, value usage and notification manager, then merges the display
                        // outcome into r.
                        ContexteParametre contexte = ContexteParametreUIRules.InitialiserContextePourBranche(branche, Module.FournisseurValeurs, Module.UtiliserValeurs, Module.NotificationManager);
						r.Merge(AffichageEcranManager.Instance.AfficherEcran(branche.EcranId.Value, branche.TypeEcran.Value, presenter, null, contexte));
					}
				}
			}

			return r;
		}

		private BusinessResult AfficherEcranDeBrancheDansPresenterAvecMajTitre(Branche branche, UIContentPresenter presenter, Action<string> methodeMajTitre)
		{
			BusinessResult r = AfficherEcranDeBrancheDansPresenter(branche, presenter);

			// The title changes only when r reports success, and it becomes null when the
			// presenter holds no CurrentForm. For example, a null branch clears the slot and, if
			// that counts as success, resets the title to null.
			if (r.IsSuccess && methodeMajTitre != null)
				methodeMajTitre(presenter.CurrentForm?.Title);

			return r;
		}
		#endregion

	}
}
