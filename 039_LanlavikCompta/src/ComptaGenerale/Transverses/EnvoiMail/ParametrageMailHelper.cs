/*
 * Translates mail-sending settings both ways between the UI MessagingParameter and the shared
 * EntiteParametreEnvoiMail. Passwords pass between SecureString and plain string through the two
 * private helpers. The messaging provider is an Id on one side and a Label on the other, resolved
 * through the MessagingProviderDataProvider taken from the given context. The account type is an
 * AccountType value on one side and a localized resource string on the other. A null input gives a
 * new, empty instance rather than null.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail
{
	using Lanlavik.Data;
	using Lanlavik.Data.Messaging;
	using Lanlavik.Security;
	using Lanlavik.Windows.Messaging;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Security;
	using Lanlavik.ComponentModel;

	/// <summary>
	/// Classe d'aidant à le transformation des entités de paramétrage de l'envoi de mail
	/// </summary>
	public static class ParametrageMailHelper
	{
		/// <summary>
		/// Convertit l'entité de paramétrage de l'envoi de mail UI vers l'entité des objets partagés
		/// </summary>
		/// <param name="parametre">Entity UI</param>
		/// <param name="context">fournisseur de l'objet</param>
		/// <returns>Entity partagé</returns>
		public static EntiteParametreEnvoiMail ConvertirMessagingParameter(MessagingParameter parametre, Lanlavik.ComponentModel.IObjectProvider context)
		{
			EntiteParametreEnvoiMail newInstance = new EntiteParametreEnvoiMail();

			// A null parametre is not an error: the caller gets a freshly built
			// EntiteParametreEnvoiMail with nothing copied into it.
			if (parametre != null)
			{
				newInstance.MdpCompte = ConvertirSecureStringToString(parametre.AccountPassword);
				newInstance.MdpUtilisateur = ConvertirSecureStringToString(parametre.UserPassword);
				newInstance.Id = parametre.Id;
				newInstance.AdresseCompte = parametre.AccountAddress;
				newInstance.AdresseServerSmtp = parametre.SmtpServerAddress;
				newInstance.AfficherFenetre = parametre.DisplayMessagingWindows;
				newInstance.AuthentificationRequise = parametre.AuthenticationRequired;
				newInstance.ClientMessagerie = parametre.MessagingClient;
				// The provider key is resolved to its entity only to copy its Label; if the lookup
				// fails or finds nothing, FournisseurMessagerie keeps its default.
				var fournisseurMessagerie = context.InstanceFor<MessagingProviderDataProvider>().KeyToEntity(parametre.MessagingProvider);
				if (fournisseurMessagerie.IsSuccess && fournisseurMessagerie.Value != null)
				{
					newInstance.FournisseurMessagerie = fournisseurMessagerie.Value.Label;
				}

				newInstance.NomUtilisateur = parametre.UserName;
				newInstance.PortSmtp = parametre.ServerPort;
				newInstance.ProtocoleSecurite = parametre.SecurityType;
				newInstance.ApplicationId = parametre.ApplicationId;
				// Copied into a new list so the two entities never share one Scopes list; a null
				// source becomes an empty list, so the output Scopes is never null.
				newInstance.Scopes = parametre.Scopes != null ? new List<string>(parametre.Scopes) : new List<string>();

				switch (parametre.AccountType)
				{
					case AccountType.MAPI:
						// For a MAPI account with an empty Id, NomCompte is not copied and
						// TypeCompte is empty. The fresh Guid is written back to the caller's
						// parametre after its empty Id was already copied to newInstance, so the
						// returned entity keeps the empty Id while the input object now carries a
						// new one.
						if (!GuidHelper.IsNullOrEmpty(parametre.Id))
						{
							newInstance.NomCompte = parametre.AccountName;
							newInstance.TypeCompte = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.EnvoiMail.SaisiePreferenceInternetForm.MessagingClient");
						}
						else
						{
							newInstance.TypeCompte = string.Empty;
							parametre.Id = Guid.NewGuid();
						}
						break;
					case AccountType.LibreAccess:
						newInstance.NomCompte = parametre.AccountName;
						newInstance.TypeCompte = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.EnvoiMail.SaisiePreferenceInternetForm.MessagingAdress");
						break;
					default:
						// Any AccountType other than MAPI and LibreAccess ends the conversion with
						// an exception instead of returning a partly filled entity.
						throw new NotImplementedException("ParametrageMaiHelper.ConvertirMessagingParameter.AccountType = " + parametre.AccountType);
				}
			}

			return newInstance;
		}

		private static string ConvertirSecureStringToString(SecureString secureString)
		{
			// A null SecureString maps to an empty string without calling SecureStringHelper.
			return secureString == null ? string.Empty : SecureStringHelper.ConvertToString(secureString);
		}

		/// <summary>
		/// Convertit l'entité de paramétrage de l'envoi de mail vers l'entité UI
		/// </summary>
		/// <param name="parametre">Entity partagé</param>
		/// <returns>Entity UI</returns>
		/// <param name="context">fournisseur de l'objet</param>
		public static MessagingParameter ConvertirEntiteParametreEnvoiMail(EntiteParametreEnvoiMail parametre, Lanlavik.ComponentModel.IObjectProvider context)
		{
			MessagingParameter newInstance = new MessagingParameter();

			if (parametre != null)
			{
				newInstance.AccountPassword = ConvertirStringToSecureString(parametre.MdpCompte);
				newInstance.UserPassword = ConvertirStringToSecureString(parametre.MdpUtilisateur);
				newInstance.AccountAddress = parametre.AdresseCompte;
				newInstance.AccountName = parametre.NomCompte;
				newInstance.AuthenticationRequired = parametre.AuthentificationRequise;
				newInstance.DisplayMessagingWindows = parametre.AfficherFenetre;
				newInstance.Id = parametre.Id;
				newInstance.MessagingClient = parametre.ClientMessagerie;

				var fournisseurMessagerie = context.InstanceFor<MessagingProviderDataProvider>().GetEntities();
				// Reverse of the Label lookup: all providers are fetched, and the first whose
				// Label equals FournisseurMessagerie ignoring case wins. If nothing matches, the
				// call fails or the list is empty, MessagingProvider keeps its default value.
				if (fournisseurMessagerie.IsSuccess && !EnumerableHelper.IsNullOrEmpty(fournisseurMessagerie.Value))
				{
					var provider = fournisseurMessagerie.Value.Where(item => item.Label.Equals(parametre.FournisseurMessagerie, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
					if (provider != null)
					{
						newInstance.MessagingProvider = provider.Id;
					}
				}

				newInstance.SecurityType = parametre.ProtocoleSecurite;
				newInstance.ApplicationId = parametre.ApplicationId;
				newInstance.Scopes = parametre.Scopes != null ? new List<string>(parametre.Scopes) : new List<string>();
				newInstance.ServerPort = parametre.PortSmtp;
				newInstance.SmtpServerAddress = parametre.AdresseServerSmtp;
				newInstance.UserName = parametre.NomUtilisateur;
				// Only the exact LibreAccess resource string, compared ordinally and
				// case-sensitively, maps back to LibreAccess. Any other TypeCompte becomes MAPI,
				// including null and the empty string set for a MAPI account without an Id.
				if (ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.EnvoiMail.SaisiePreferenceInternetForm.MessagingAdress").Equals(parametre.TypeCompte))
				{
					newInstance.AccountType = AccountType.LibreAccess;
				}
				else
				{
					newInstance.AccountType = AccountType.MAPI;
				}
			}

			return newInstance;
		}

		private static SecureString ConvertirStringToSecureString(string stringToCovert)
		{
			if (string.IsNullOrEmpty(stringToCovert))
			{
				//Un password ne peut pas être null
				return SecureStringHelper.ConvertToSecureString(string.Empty);
			}

			return SecureStringHelper.ConvertToSecureString(stringToCovert);
		}
	}
}
