/*
 * Shows the AzureLanlavik sign-up dialog and turns its outcome into a SignUpResult.
 * SignUpAzureLanlavik opens the dialog through StartAzureLanlavikSignUpWindow, which returns both
 * the dialog result and the object id the form holds. The id is stored for the user through the
 * users service only when the dialog was not cancelled and an id came back.
 */
#region Using directives

using Lanlavik.Progiciel.Windows.Authentication;
using Lanlavik.Progiciel.Windows.Authentication.AzureLanlavik;
using Lanlavik.Windows;
using System;

using Lanlavik.ServiceModel;
using Lanlavik.Data;

using Lanlavik.Diagnostics;

#endregion

namespace Lanlavik.CFGIP.General.AnnuaireAzure
{
	public static class AnnuaireAzureLanlavikHelper
	{
		/// <summary>
		/// Ouverture de la boîte de dialogue d'authentification AzureLanlavik
		/// </summary>
		public static Guid? StartAzureLanlavikSignUpWindow(AzureLanlavikSignUpParam param,
			out DialogResult result)
		{
			using (AzureLanlavikSignUpForm form = new AzureLanlavikSignUpForm(param,
				new IXLEFENAzureLanlavikControlProvider()))
			{
				try
				{
					// The LoginDuration measure is stopped while the dialog waits on the user and
					// started again in finally, so it restarts even if ShowDialog throws.
					MetricsHelper.Stop("Tools",
						"LoginDuration",
						0);

					result = form.ShowDialog();
				}
				finally
				{
					MetricsHelper.Start("Tools",
						"LoginDuration",
						0);
				}

				// Read after the dialog has closed but before the using block disposes the form.
				return form.ObjectId;
			}
		}

		/// <summary>
		/// Méthode permettant d'appeler le service AzureLanlavikService pour authentifier l'utilisateur
		/// </summary>
		/// <param name="userId">Identifiant de l'utilisateur</param>
		public static BusinessResult<SignUpResult> SignUpAzureLanlavik(AzureLanlavikSignUpParam param, Guid userId)
		{
			BusinessResult<SignUpResult> businessResult = new BusinessResult<SignUpResult>();
			DialogResult result;
			Guid? objectId = StartAzureLanlavikSignUpWindow(param, out result);

			if (result == Lanlavik.Windows.DialogResult.Cancel)
			{
				businessResult.Value = SignUpResult.Canceled;
			}
			else if (objectId.IsNullOrEmpty())
			{
				// A dialog closed without an id gives Delayed rather than an error, and nothing is
				// sent to the service.
				businessResult.Value = SignUpResult.Delayed;
			}
			else
			{
				BusinessResult businessResultDuService = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService>.Instance.MettreAJourObjectId(userId, objectId.Value);
				businessResult.Merge(businessResultDuService);
				if (businessResult.IsSuccess)
					businessResult.Value = SignUpResult.Success;
			}

			return businessResult;
		}

	}
}
