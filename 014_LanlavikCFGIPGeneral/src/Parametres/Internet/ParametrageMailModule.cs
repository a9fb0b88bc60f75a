/*
 * Lets the current user create or change the mail account settings used for messaging. Execute
 * looks up the parameter linked to the user and opens the configuration wizard on it through
 * ModifierParametrage, or opens an empty wizard through AjouterParametrage when no linked id is
 * found. Both paths replace null secrets and strings with empty values before saving. When the
 * CFGIP application has more than one user, they ask the user a yes/no question, and the answer
 * decides whether a parameter is updated in place, saved as a copy, or kept as the only one left.
 */
#region

using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Security;

using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Parametres.Internet;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Progiciel.Messaging;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Messaging;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;

#endregion

namespace Lanlavik.CFGIP.General.Parametres.Internet {
	public class ParametrageMailModule : UICustomModule<MessagingParameter>, IModuleProxy
	{
		public object Execute(object param)
		{
			var businessResult = ServiceProviderHelper<IParametresInternetService>.Instance.LireParametrageMailPourUtilisateur();
			// A failed read is handled like a missing id, and both lead to AjouterParametrage. A
			// found id whose parameter cannot be loaded opens no wizard at all.
			if (businessResult.IsSuccess && !businessResult.Value.IsNullOrEmpty()) {
				var businessResultMessagingParameter = InstanceFor<MessagingParametersDataProvider>(MessagingParametersDataProvider.DefautDescription).GetMessagingParameter(businessResult.Value);
				businessResult.Merge(businessResultMessagingParameter);
				if (businessResultMessagingParameter.IsSuccess && businessResultMessagingParameter.Value != null)
				{
					// A shared mailbox saved without a messaging client is passed to
					// MailHelper.AjouterParamManquants before the wizard opens.
					if (businessResultMessagingParameter.Value.AccountType == AccountType.SharedMailBox && businessResultMessagingParameter.Value.MessagingClient.IsNullOrEmpty())
					{
						var businessResultMessage = MailHelper.AjouterParamManquants(businessResultMessagingParameter.Value, this);
						businessResult.Merge(businessResultMessage);
					}
					ModifierParametrage(businessResultMessagingParameter.Value.Id);
				}
			}
			else
			{
				AjouterParametrage();
			}
			CheckBusinessResult(businessResult);
			// Always returns null; results are reported through CheckBusinessResult instead.
			return null;
		}
		private static MessagingParameter OuvrirFenetreParametrage()
		{
			// The wizard starts from null to create a new parameter. The callers treat a null
			// return as nothing to save.
			return new MessagingConfigurationWizardForm().ShowDialog((MessagingParameter)null);
		}
		private Boolean AfficherMessageDuplicationUtilisateurs()
		{
			Boolean affichermessage = false;
			BusinessResult businessResult = new BusinessResult();
			List<Utilisateur> listeUtilisateurs = ServiceProviderHelper<IUtilisateursService>.Instance.LireListeUtilisateurs(Common.Application.CFGIP, ContenuUtilisateur.Roles, out businessResult, false);
			// True only when the user list was read and holds at least two users. For example,
			// with a single user the question is never asked.
			if (businessResult.IsSuccess && listeUtilisateurs.Count > 1)
				affichermessage = true;
			
			return affichermessage;
		}
		private void AjouterParametrage()
		{
			var parametrage = OuvrirFenetreParametrage();
			if (parametrage != null)
			{
				// 29/10/21 - #10931 - On veut supporter les serveurs d'email sans authentification (ou avec uniquement l'adresse mail..)
				if (parametrage.AccountPassword == null)
					parametrage.AccountPassword = new SecureString();
				if (parametrage.UserPassword == null)
					parametrage.UserPassword = new SecureString();
				//QC#73319 et 73322 Il s'avère que les valeurs à string.Empty.. ca ne marche toujours pas --"
				if (parametrage.UserName == null)
					parametrage.UserName = string.Empty;
				if (parametrage.MessagingClient == null)
					parametrage.MessagingClient = string.Empty;

				// The id returned by AddMessagingParameter is the one that gets linked. If no id
				// comes back, nothing is linked and only the errors are reported.
				var businessResult = InstanceFor<MessagingParametersDataProvider>(MessagingParametersDataProvider.DefautDescription).AddMessagingParameter(parametrage);
				if (businessResult.IsSuccess && !businessResult.Value.IsNullOrEmpty())
				{
					if (AfficherMessageDuplicationUtilisateurs())
					{
						var choixUtilisateur = DialogBox.ShowMessage("CFGIP.General.Parametres.Internet.ParametrageMail.MessageDuplicationParamMail", System.Windows.MessageBoxButton.YesNo);
						// Yes passes the new id to UtilisateurParametreMailDupliquer. No passes it
						// to UtilisateurParametreMailAjouterOuModifier, the same call made when
						// there is only one user.
						if (choixUtilisateur == System.Windows.MessageBoxResult.Yes)
						{
							var businessResult2 = ServiceProviderHelper<IParametresInternetService>.Instance.UtilisateurParametreMailDupliquer(businessResult.Value);
							businessResult.Merge(businessResult2);
						}
						else if (choixUtilisateur == System.Windows.MessageBoxResult.No)
						{
							var businessResult2 = ServiceProviderHelper<IParametresInternetService>.Instance.UtilisateurParametreMailAjouterOuModifier(businessResult.Value);
							businessResult.Merge(businessResult2);
						}
					}
					else
					{
						var businessResult2 = ServiceProviderHelper<IParametresInternetService>.Instance.UtilisateurParametreMailAjouterOuModifier(businessResult.Value);
						businessResult.Merge(businessResult2);
					}
				}
				CheckBusinessResult(businessResult);
			}
		}

		private void ModifierParametrage(Guid paramMailId)
		{
			var businessResult = InstanceFor<MessagingParametersDataProvider>(MessagingParametersDataProvider.DefautDescription).GetMessagingParameter(paramMailId);
			if (CheckBusinessResult(businessResult) && businessResult.Value != null)
			{
				using (var form = new MessagingConfigurationWizardForm())
				{
					var parametreModifie = form.ShowDialog(businessResult.Value);
					// EndEdit runs whatever the wizard returned, before the null check below.
					EndEdit();
					if (parametreModifie != null)
					{
						// 29/10/21 - #10931 - On veut supporter les serveurs d'email sans authentification (ou avec uniquement l'adresse mail..)
						if (parametreModifie.AccountPassword == null)
							parametreModifie.AccountPassword = new SecureString();
						if (parametreModifie.UserPassword == null)
							parametreModifie.UserPassword = new SecureString();
						//QC#73319 et 73322 Il s'avère que les valeurs à string.Empty.. ca ne marche toujours pas --"
						if (parametreModifie.UserName == null)
							parametreModifie.UserName = string.Empty;
						if (parametreModifie.MessagingClient == null)
							parametreModifie.MessagingClient = string.Empty;
						if (AfficherMessageDuplicationUtilisateurs())
						{
							var choixUtilisateur = DialogBox.ShowMessage("CFGIP.General.Parametres.Internet.ParametrageMail.MessageDuplicationParamMail", System.Windows.MessageBoxButton.YesNo);
							if (choixUtilisateur == System.Windows.MessageBoxResult.Yes)
							{
								// On Yes the steps run in order: update the parameter, pass its id
								// to UtilisateurParametreMailDupliquer, then delete every other
								// messaging parameter. Each step runs only if the earlier ones
								// succeeded.
								var businessResult2 = InstanceFor<MessagingParametersDataProvider>(MessagingParametersDataProvider.DefautDescription).UpdateMessagingParameter(parametreModifie);
								if (businessResult2.IsSuccess)
								{
									var businessResultBis = ServiceProviderHelper<IParametresInternetService>.Instance.UtilisateurParametreMailDupliquer(parametreModifie.Id);
									businessResult2.Merge(businessResultBis);
									if (businessResult2.IsSuccess)
									{
										var businessResultTer = SupprimerParametresNonUtilises(parametreModifie.Id);
										businessResult2.Merge(businessResultTer);
									}

								}
								CheckBusinessResult(businessResult2);
							}		
							if (choixUtilisateur == System.Windows.MessageBoxResult.No)
							{
								// When ParametreMailExistePourPlusieursUtilisateurs returns true,
								// the edited values are saved as a new parameter under a fresh
								// Guid and that new id is linked through
								// UtilisateurParametreMailAjouterOuModifier, so the original
								// record is left unchanged. Otherwise the record is updated in
								// place.
								var businessResult2 = ServiceProviderHelper<IParametresInternetService>.Instance.ParametreMailExistePourPlusieursUtilisateurs(parametreModifie.Id);
								if (businessResult2.IsSuccess && businessResult2.Value)
								{
									parametreModifie.Id = Guid.NewGuid();
									var businessResultBis = InstanceFor<MessagingParametersDataProvider>(MessagingParametersDataProvider.DefautDescription).AddMessagingParameter(parametreModifie);
									businessResult2.Merge(businessResultBis);
									if (businessResult2.IsSuccess && !businessResultBis.Value.IsNullOrEmpty())
									{
										var businessResultTer = ServiceProviderHelper<IParametresInternetService>.Instance.UtilisateurParametreMailAjouterOuModifier(businessResultBis.Value);
										businessResult2.Merge(businessResultTer);
									}
								}
								else
								{
									var businessResultBis = InstanceFor<MessagingParametersDataProvider>(MessagingParametersDataProvider.DefautDescription).UpdateMessagingParameter(parametreModifie);
									businessResult2.Merge(businessResultBis);
								}
								CheckBusinessResult(businessResult2);
								return;
							}
						}
						else
						{
							// The single-user path makes the same choice between adding a copy and
							// updating in place. Here the copy gets Guid.Empty as its id, and the
							// id that gets linked is the one AddMessagingParameter returns.
							var businessResult2 = ServiceProviderHelper<IParametresInternetService>.Instance.ParametreMailExistePourPlusieursUtilisateurs(parametreModifie.Id);
							if (businessResult2.IsSuccess && businessResult2.Value)
							{
								parametreModifie.Id = Guid.Empty;
								var businessResultBis = InstanceFor<MessagingParametersDataProvider>(MessagingParametersDataProvider.DefautDescription).AddMessagingParameter(parametreModifie);
								businessResult2.Merge(businessResultBis);
								if (businessResult2.IsSuccess && !businessResultBis.Value.IsNullOrEmpty())
								{
									var businessResultTer = ServiceProviderHelper<IParametresInternetService>.Instance.UtilisateurParametreMailAjouterOuModifier(businessResultBis.Value);
									businessResult2.Merge(businessResultTer);
								}
							}
							else
							{
								var businessResultBis = InstanceFor<MessagingParametersDataProvider>(MessagingParametersDataProvider.DefautDescription).UpdateMessagingParameter(parametreModifie);
								businessResult2.Merge(businessResultBis);
							}
							CheckBusinessResult(businessResult2);
						}
					}
				}
			}
		}

		/// <summary>
		/// Keeps only the parameter with the given id: every other parameter returned by
		/// GetMessagingParameters is deleted, and each delete result is merged in. If the list
		/// cannot be read, nothing is deleted and that failure is returned.
		/// </summary>
		private BusinessResult SupprimerParametresNonUtilises(Guid idParametreMessagerie)
		{
			var dataProvider = InstanceFor<MessagingParametersDataProvider>(MessagingParametersDataProvider.DefautDescription);
			var businessResult = dataProvider.GetMessagingParameters();
			if(businessResult.IsSuccess)
			{
				foreach (MessagingParameter messaging in businessResult.Value)
				{
					// With parameters A, B and C and A kept, both B and C are deleted even if one
					// of those deletes fails, because the loop does not stop on errors.
					if (!messaging.Id.IsEqual(idParametreMessagerie))
					{
						var businessResultBis = dataProvider.DeleteMessagingParameter(messaging.Id);
						businessResult.Merge(businessResultBis);
					}
				}
			}
			return businessResult;
		}
	}
}
