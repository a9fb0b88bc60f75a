using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
	/// <summary>DeploiementVariable module class.</summary>
	public class DeploiementVariableModule : UIItemModule<DeploiementVariableUI, DeploiementVariableUIView>, IContexteInitialiseur<DeploiementVariableUI>
	{
		#region Constructor

		/// <summary>DeploiementVariableModule Constructor</summary>
		public DeploiementVariableModule()
		{
			// Subscribed on the shared static view instance, so every module created adds one more
			// handler to it.
			DeploiementVariableUIView.DeploiementVariableUIViewInstance.SetDefaultValues += this.DeploiementVariableUIViewInstance_SetDefaultValues;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Read Type Event Handler. Donne les valeurs par défaut de l'objet
		/// </summary>
		/// <param name="sender">Source de l'événement.</param>
		/// <param name="e">Données associées à l'événement.</param>
		private void DeploiementVariableUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<DeploiementVariableUI, DeploiementVariableUIView> e)
		{
			// A new item starts at row 1, column 1 and can be saved without further input.
			e.IsRecordable = true;
			e.NewEntity.Ligne = 1;
			e.NewEntity.Colonne = 1;
		}

		#endregion

		#region Methodes

		#region InitialiserContexte

		/// <inheritdoc />
		public void InitialiserContexte(DeploiementVariableUI contexte)
		{
			// On crée l'instance du module
			Manager.Add();

			// With a null context the item keeps its defaults of row 1, column 1.
			if (contexte != null)
			{
				// Valeurs par défaut
				InitialiserValeurDefaut(contexte);

				// On récupère le contexte sur l'item courant pour l'envoyer à la vue
				CurrentItem.Ligne = contexte.Ligne;
				// This copies the context values onto the current item, replacing the defaults set
				// when it was added.
				CurrentItem.Colonne = contexte.Colonne;
			}
		}

		/// <summary>Initialiser les valeurs par défaut.</summary>
		/// <param name="deploiementVariable">Paramètres de déploiement de la variable.</param>
		private static void InitialiserValeurDefaut(DeploiementVariableUI deploiementVariable)
		{
			// Zero counts as unset and becomes 1, so the dialog never opens showing a span of 0.
			// Example: Ligne 0, Colonne 3 gives Ligne 1, Colonne 3.
			if (deploiementVariable.Ligne == 0)
			{
				deploiementVariable.Ligne = 1;
			}

			if (deploiementVariable.Colonne == 0)
			{
				deploiementVariable.Colonne = 1;
			}
		}

		#endregion

		#endregion
	}
}
