using System.Windows;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
	/// <summary>
	/// Interaction logic for DeploiementVariableForm.xaml
	/// </summary>
	public partial class DeploiementVariableForm : UIForm
	{
		#region Properties

		#region Module

		/// <summary>Accès au module métier.</summary>
		public DeploiementVariableModule Module
		{
			get
			{
				return (DeploiementVariableModule) InternalModule;
			}
			set
			{
				InternalModule = value;
			}
		}

		#endregion

		#endregion

		#region Constructeur

		/// <summary>Constructor</summary>
		public DeploiementVariableForm()
		{
			InitializeComponent();

			// The module must exist before OuvrirModale runs, since OuvrirModale goes through
			// Module and so through InternalModule.
			this.InitializeModule();
		}

		#endregion

		#region Méthodes

		#region InitialiserModuleMetier

		/// <summary>Initialiser module métier.</summary>
		private void InitializeModule()
		{
			InternalModule = UIModuleFactory.CreateModule<DeploiementVariableModule>();
		}

		#endregion

		#region OuvrirModale

		/// <summary>Ouvrir le formulaire en modal.</summary>
		/// <param name="donneesDeploiement">Données de déploiement.</param>
		/// <returns>Un <see cref="DialogResult" /> avec le résultat d'ouverture de la fenêtre.</returns>
		public DialogResult OuvrirModale(DeploiementVariableUI donneesDeploiement)
		{
			// The context goes into the module before ShowDialog so the dialog opens showing the
			// caller's values.
			Module.InitialiserContexte(donneesDeploiement);

			DialogResult retour = ShowDialog();

			// Only a confirmed dialog writes back; on any other result the caller's object keeps
			// its values.
			if (retour == DialogResult.OK)
			{
				// Ligne and Colonne are read with .Value, so both must hold a value when the
				// dialog is confirmed.
				donneesDeploiement.Ligne = Module.CurrentItem.Ligne.Value;
				donneesDeploiement.Colonne = Module.CurrentItem.Colonne.Value;
			}


			return retour;
		}

		#endregion

		#endregion
	}
}
