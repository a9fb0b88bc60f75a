#region Using Directives

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls;

#endregion Using Directives

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques {
	public partial class SaisieRepartitionAnalytiqueForm : ContexteFormBase {

		#region Private Methods

		private void InitializeModule() {
			InternalModule = UIModuleFactory.CreateModule<SaisieRepartitionAnalytiqueModule>();
		}

		#endregion Private Methods


		#region Constructors

		/// <summary>
		/// Constructeur de la classe <see cref="F:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytiqueForm"/>
		/// </summary>
		public SaisieRepartitionAnalytiqueForm() {
			InitializeComponent();
			InitializeModule();
		}


		#endregion Constructors


		#region Public Properties

		/// <summary>
		/// Propriété Module
		/// </summary>
		public SaisieRepartitionAnalytiqueModule Module {
			get {return (SaisieRepartitionAnalytiqueModule)InternalModule;}
			set {InternalModule = value;}
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Méthode qui affiche la modale d'affectation analytique
		/// </summary>
		/// <param name="parametres">Les paramètres nécessaires à l'affichage</param>
		/// <returns>La liste des lignes d'affectations analytiques</returns>
		public List<LigneAffectationAnalytique> AfficherModale(ParametreSaisieRepartitionAnalytique parametres) {

			ContexteSaisieRepartitionAnalytique ctx = new ContexteSaisieRepartitionAnalytique(parametres);

			// Cancel returns null rather than an empty list, so callers can tell "no change" from
			// "all lines removed".
			if ((ShowDialog(ctx, DialogHostButton.OKCancel)) == DialogResult.Cancel) {
				return null;
			}

			// Reads the lines back from the module's current entity, which InitialiserContexte
			// built from the same parameters during ShowDialog.
			SaisieRepartitionAnalytiqueUI saisieRepartition = Module.CurrentItem.Entity;
			return saisieRepartition.Lignes;
		}

		#endregion Public Methods
		protected override void OnPreviewKeyDown(System.Windows.Input.KeyEventArgs e) {
			// Return confirms the dialog when Ok is allowed; the key is marked handled so the
			// focused grid cell does not also process it.
			if (e != null && e.Key == Key.Return) {
				if (UICommands.Ok.CanExecute(null, this)) {
					e.Handled = true;
					UICommands.Ok.Execute(null, this);
				} else {
					// When Ok cannot run, Return falls through to normal handling, such as moving
					// between cells.
					base.OnPreviewKeyDown(e);
				}
			} else {
				base.OnPreviewKeyDown(e);
			}
		}

		#region UIFormProxyOpener Methods

		/// <summary>
		/// Méthode appelée par le test UIFormProxy.
		/// </summary>
		/// <returns>Le résultat de l'initialisation du formulaire pour le test UIFormProxy.</returns>
		[Lanlavik.ComponentModel.UIFormProxyOpenerInitializeMethodAttribute()]
		public BusinessResult UIFormProxyOpenerTest() {

			// The result is returned empty; the test only needs the flag set on the module so a
			// null context is accepted.
			BusinessResult result = new BusinessResult();

			// Initialisation du module pour le test UIFormProxy
			this.Module.TestUiFormProxy = true;

			return result;
		}
		#endregion
	}
}
