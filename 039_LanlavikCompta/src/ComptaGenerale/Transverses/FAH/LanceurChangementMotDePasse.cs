/*
 * Builds a command that can always execute. When run, it opens the password change dialog for the
 * authenticated user of the current client context and asks for the old password. Only a confirmed
 * dialog logs the user off and then calls Started on the application.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.FAH
{
	using Lanlavik.Progiciel.Windows.Startup.UI.Authentication;
	using Lanlavik.Windows.Input;
	using System;

	/// <summary>
	/// Classe d'aide pour le changement de mot de passe
	/// </summary>
	public static class LanceurChangementMotDePasse
	{
		/// <summary>
		/// Instancie la commande du changement de mot de passe
		/// </summary>
		public static DelegateCommand ChangerMotDePasse(Type commandOwnerType)
		{
			return new DelegateCommand("ChangerMotDePasseCommand", commandOwnerType, ChangerMotDePasseCommandExecuted, ChangerMotDePasseCommandCanExecute);
		}

		private static bool ChangerMotDePasseCommandCanExecute(object arg)
		{
			return true;
		}

		private static void ChangerMotDePasseCommandExecuted(object obj)
		{
			ChangePasswordForm changementMotDePasseForm = new ChangePasswordForm(new ChangePasswordParams
			{
				IsPasswordExpiredReset = false,
				CurrentUser = Progiciel.ServiceModel.ClientContext.Current.AuthenticatedUser,
				DomainId = Progiciel.ServiceModel.ClientContext.Current.DomainId,
				DatasetLabel = Progiciel.ServiceModel.ClientContext.Current.DataSetLabel,
				IsOldPasswordRequired = true
			});

			var resultat = changementMotDePasseForm.ShowDialog();
			// Any other dialog result leaves the session as it was; after a confirmed change,
			// LogOff is followed by Started on the same application object.
			if (resultat == Windows.DialogResult.OK)
			{
				Progiciel.Windows.Application.Current.LogOff(true, true, false);
				Progiciel.Windows.Application.Current.Started();
			}
		}
	}
}
