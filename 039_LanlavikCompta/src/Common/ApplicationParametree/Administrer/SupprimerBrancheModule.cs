/*
 * Drives the confirmation dialog for deleting a branch, showing the branch title and the list of
 * trees it sits in. The form calls Initialiser when its parameters arrive; that stores the title,
 * the creation perimeter and the return callback, and loads the list. Valider asks for
 * confirmation, then calls the callback with true and closes the form with OK. Annuler calls it
 * with false and closes with Cancel, so the caller learns the choice only through the callback.
 */
using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class SupprimerBrancheModule : UIListModule<ParamBrancheDansArbre, ParamBrancheDansArbreView>
	{
		/// <summary>
		/// Stays null until Initialiser receives non-null parameters, so both Valider and Annuler
		/// depend on that call having happened first.
		/// </summary>
		private Action<bool> _actionRetour = null;

		public static readonly ViewValueProperty<SupprimerBrancheModule, string> TitreBrancheProperty = new ViewValueProperty<SupprimerBrancheModule, string>("TitreBranche");

		public static readonly ViewValueProperty<SupprimerBrancheModule, Guid> PerimetreIdBrancheProperty = new ViewValueProperty<SupprimerBrancheModule, Guid>("PerimetreIdBranche");

		public string TitreBranche
        {
			get { return GetValue(TitreBrancheProperty); }
			private set { SetValue(TitreBrancheProperty, value);}
        }

		public Guid PerimetreIdBranche
        {
			get { return GetValue(PerimetreIdBrancheProperty); }
			set { SetValue(PerimetreIdBrancheProperty, value); }
        }

		public bool DroitAffichageInfoDOM
        {
            get
            {
                // True only when the active perimeter of the default context is not a standard
                // perimeter according to VuePerimetresRules.
                return !Commun.VuePerimetresRules.EstPerimetreStandard(UIContextBase<Commun.ApplicationParametreeUIContext>.DefaultContext.PerimetreActif.TypePerimetre);
            }
        }

		public static readonly ViewCommandProperty<SupprimerBrancheModule> ValiderCommandProperty = new ViewCommandProperty<SupprimerBrancheModule>("ValiderCommand", ValiderCommandProperty_Execute);

		/// <summary>
		/// Commande onclick du bouton Valider
		/// </summary>
		public ViewCommand ValiderCommand => GetValue(ValiderCommandProperty);
		
		private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SupprimerBrancheModule> e)
		{
			// Nothing happens unless the user answers OK; any other answer leaves the dialog open
			// and the callback is not called.
			if (DialogBox.Confirm("ApplicationParametree.Administrer.SupprimerBrancheForm.MessageConfirmation") == System.Windows.MessageBoxResult.OK)
			{
				// The callback runs before DialogResult is set, so the caller handles the deletion
				// while the form is still the current one.
				e.EntityView._actionRetour(true);
				Lanlavik.Windows.Host.UIManager.DefaultPresenter.CurrentForm.DialogResult = Lanlavik.Windows.DialogResult.OK;
			}
		}

		public static readonly ViewCommandProperty<SupprimerBrancheModule> AnnulerCommandProperty = new ViewCommandProperty<SupprimerBrancheModule>("AnnulerCommand", AnnulerCommandProperty_Execute);

		/// <summary>
		/// Commande onclick du bouton Annuler
		/// </summary>
		public ViewCommand AnnulerCommand => GetValue(AnnulerCommandProperty);

		private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SupprimerBrancheModule> e)
		{
			// No confirmation is asked on cancel; the callback gets false and the form closes at
			// once.
			e.EntityView._actionRetour(false);
			Lanlavik.Windows.Host.UIManager.DefaultPresenter.CurrentForm.DialogResult = Lanlavik.Windows.DialogResult.Cancel;
		}

		public static readonly ViewCommandProperty<SupprimerBrancheModule> AideSupprimerBrancheCommandProperty = new ViewCommandProperty<SupprimerBrancheModule>("AideSupprimerBrancheCommand", AideSupprimerBrancheCommandProperty_Execute);

		/// <summary>
		/// Commande sur le clic de l'aide
		/// </summary>
		public ViewCommand AideSupprimerBrancheCommand => GetValue(AideSupprimerBrancheCommandProperty);

		private static void AideSupprimerBrancheCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SupprimerBrancheModule> e)
		{
			// Shows the contextual help page for this dialog; module state is not read or changed.
			FenetreAideHelper.AfficherAide("//ApplicationParametree.Administrer.SupprimerBrancheForm.AideContextuelle");
		}

		public void Initialiser(ParamSupprimerBrancheForm parametres)
        {
			// With null parameters the module keeps its default values and the list stays as it
			// was.
			if(parametres != null)
            {
				// Formatting with "{0}" yields the name as a string, so a null name becomes an
				// empty title instead of null.
				TitreBranche = string.Format(System.Globalization.CultureInfo.CurrentUICulture, "{0}", parametres.ParamBrancheATraiter.Nom);
				PerimetreIdBranche = parametres.ParamBrancheATraiter.PerimetreIdCreation;
				_actionRetour = parametres.ActionRetour;
				// Fills the displayed list with the tree placements passed by the caller.
				CurrentEntities.LoadFrom(parametres.ListeParamBrancheDansArbre);
			}
		}
	}
}
