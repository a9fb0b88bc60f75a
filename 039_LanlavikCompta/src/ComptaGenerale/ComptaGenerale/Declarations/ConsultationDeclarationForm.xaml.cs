/*
 * Code-behind for a two-grid form: one grid of declarations and one of instalments. It hands the
 * period list it receives as a parameter to its module's context. Double-clicks and focus changes
 * on either grid set Module.FocusGrille to that grid. On a double-click the form then runs
 * SaisieDeclarationCommand, which can read FocusGrille to know which grid started it.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.GestionFocus;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
	public partial class ConsultationDeclarationForm : UIForm
	{
		/// <summary>
		/// Must run before anything reads Module, because Module only casts InternalModule and
		/// would return null until this has been called.
		/// </summary>
		private void InitializeModule()
		{
			this.InternalModule = (IUIModule)UIModuleFactory.CreateModule<ConsultationDeclarationModule>();
		}

		public ConsultationDeclarationModule Module
		{
			get
			{
				return (ConsultationDeclarationModule)this.InternalModule;
			}
		}

		public ConsultationDeclarationForm()
		{
			// InitializeComponent creates the grids, so it has to run before the handlers below
			// are attached to them.
			this.InitializeComponent();
			this.InitializeModule();
			base.PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(this.ConsultationDeclarationForm_PrepareParamChanged);
			this.xGrilleListeDeclaration.MouseDoubleClick += new MouseButtonEventHandler(this.XGrilleListeDeclaration_MouseDoubleClick);
			this.xGrilleListeAcompte.MouseDoubleClick += new MouseButtonEventHandler(this.XGrilleListeAcompte_MouseDoubleClick);
			this.xGrilleListeDeclaration.GotFocus += new System.Windows.RoutedEventHandler(this.XGrilleListeDeclaration_GotFocus);
			this.xGrilleListeAcompte.GotFocus += new System.Windows.RoutedEventHandler(this.XGrilleListeAcompte_GotFocus);
		}

		private void ConsultationDeclarationForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
		{
			// The parameter is read with "as", so a value that is not a List<PeriodeTravail> gives
			// a context around null rather than an exception.
			ContexteInformationBase<System.Collections.Generic.List<PeriodeTravail>> contexte = new ContexteInformationBase<System.Collections.Generic.List<PeriodeTravail>>(e.Param as System.Collections.Generic.List<PeriodeTravail>);
			this.Module.InitialiserContexte(contexte);
		}

		private void XGrilleListeDeclaration_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if (this.Module.SaisieDeclarationCommand.CanExecute(this))
			{
				// FocusGrille is set before Execute so the command sees that the declaration grid
				// was the one double-clicked.
				this.Module.FocusGrille = ConsultationDeclarationGrille.Declaration;
				this.Module.SaisieDeclarationCommand.Execute(this);
			}
		}

		private void XGrilleListeAcompte_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// A declaration without a current instalment has no instalment form to open.
			if (this.Module.SaisieDeclarationCommand.CanExecute(this) && this.Module.CurrentItems.CurrentItem.ListeAcompte?.CurrentItem != null)
			{
				this.Module.FocusGrille = ConsultationDeclarationGrille.Acompte;
				this.Module.SaisieDeclarationCommand.Execute(this);
			}
		}

		private void XGrilleListeDeclaration_GotFocus(object sender, RoutedEventArgs e)
		{
			// Focusing an empty declaration grid leaves FocusGrille unchanged, so it keeps
			// pointing at whichever grid last had items.
			if (this.Module.CurrentItems != null && !this.Module.CurrentItems.IsEmpty)
			{
				this.Module.FocusGrille = ConsultationDeclarationGrille.Declaration;
			}
		}

		private void XGrilleListeAcompte_GotFocus(object sender, RoutedEventArgs e)
		{
			// The instalment grid claims focus only when there is a current declaration whose
			// instalment list exists and is not empty. Otherwise FocusGrille keeps its previous
			// value.
			if (this.Module.CurrentItems != null && !this.Module.CurrentItems.IsEmpty && this.Module.CurrentItems.CurrentItem.ListeAcompte != null && !this.Module.CurrentItems.CurrentItem.ListeAcompte.IsEmpty)
			{
				this.Module.FocusGrille = ConsultationDeclarationGrille.Acompte;
			}
		}
	}
}
