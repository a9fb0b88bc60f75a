/*
 * Supplies the mail providers offered in the messaging setup from a list built in code. The base
 * class calls LoadEntities, which delegates to CreateProviderList. Results are kept in a cache
 * described with application scope. They are then looked up by Guid, as MessagingParameterView
 * does through KeyToEntity when the chosen provider changes. The country targeted by the
 * application decides whether six regional entries are added before the five common ones.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;

namespace Lanlavik.Windows.Messaging
{
	/// <summary>
	/// Provider des fournisseurs de comptes messagerie.
	/// </summary>
	public class MessagingProviderDataProvider : FullCachedBusinessDataProviderBase<MessagingProviderDataProvider, Guid, MessagingProvider>
	{
		/// <summary>
		/// Description du cache.
		/// </summary>
		private static readonly CacheDescription<Guid, MessagingProvider> _messagingProviderCacheDescription = new CacheDescription<Guid, MessagingProvider>(ObjectScope.Application);

		/// <summary>
		/// Retourne la description du cache.
		/// </summary>
		protected override CacheDescription<Guid, MessagingProvider> GetCacheDescription()
		{
			// The same static description is returned on every call, so all instances of this
			// provider share one cache description.
			return _messagingProviderCacheDescription;
		}

		/// <summary>
		/// Charge les entités à partir de la source de données.
		/// </summary>
		protected override BusinessResult<IEnumerable<MessagingProvider>> LoadEntities()
		{
			return CreateProviderList();
		}
		/// <summary>	Creates the provider list. </summary>
		/// <returns>	A BusinessResult. </returns>
		private static BusinessResult<IEnumerable<MessagingProvider>> CreateProviderList()
		{
			// Insertion order is the order of the returned sequence: regional entries first, then
			// the common ones, with the catch-all entry last.
			List<MessagingProvider> providers = new List<MessagingProvider>();

			var targetCountry = ApplicationBase.Current.ApplicationTargetedCountry;
			// Only the exact code "fr", ignoring case, adds the regional entries. For example,
			// "FR" matches and gives eleven providers, while "fr-FR" does not match and gives
			// five.
			if (targetCountry.Equals("fr", StringComparison.OrdinalIgnoreCase))
			{
				// Each Id is the key stored in a messaging parameter's MessagingProvider field, so
				// changing an Id stops saved settings from resolving to that entry.
				providers.Add(new MessagingProvider {
					Id = new Guid("CCD5FA0C-7928-4BA8-81B4-6A4A356B75C0"),
					Label = "Orange / Wanadoo",
					SecurityType = SecurityType.SSL,
					SmtpServerAddress = @"smtp.orange.fr",
					AuthenticationRequired = true,
					IconResourceName = "IconeBoxFlat",
					Foreground = "ColorBrush173"
				});

				providers.Add(new MessagingProvider {
					Id = new Guid("5B6A4C66-5781-47FE-B1EC-6C7453735865"),
					Label = "SFR / Neuf Telecom",
					SecurityType = SecurityType.SSL,
					SmtpServerAddress = @"smtp.sfr.fr",
					AuthenticationRequired = true,
					IconResourceName = "IconeBoxFlat",
					Foreground = "ColorBrush174"
				});

				providers.Add(new MessagingProvider {
					Id = new Guid("F722F354-5DE7-458F-8CD6-577690E93947"),
					Label = "Bouygues Telecom",
					SecurityType = SecurityType.TLS,
					SmtpServerAddress = @"smtp.bbox.fr",
					AuthenticationRequired = true,
					IconResourceName = "IconeBoxFlat",
					Foreground = "ColorBrush175"
				});

				providers.Add(new MessagingProvider {
					Id = new Guid("A0A2D07C-E63D-4D5F-9B61-91C3FAAB3F22"),
					Label = "Free",
					SecurityType = SecurityType.SSL,
					SmtpServerAddress = @"smtp.free.fr",
					AuthenticationRequired = true,
					IconResourceName = "IconeBoxFlat",
					Foreground = "ColorBrush176"
				});

				// Foreground is left unset here, as on some later entries, so it stays null for
				// this provider.
				providers.Add(new MessagingProvider {
					Id = new Guid("2B8393E9-64FA-420A-8152-90A99A19DA24"),
					Label = "Numéricable",
					SecurityType = SecurityType.TLS,
					SmtpServerAddress = @"smtp.numericable.fr",
					AuthenticationRequired = true,
					IconResourceName = "IconeBoxFlat"
				});

				providers.Add(new MessagingProvider {
					Id = new Guid("78CE1B0C-ECD0-4504-A4B8-19594E560B01"),
					Label = "OVH",
					SecurityType = SecurityType.SSL,
					SmtpServerAddress = @"ssl0.ovh.net",
					AuthenticationRequired = true,
					IconResourceName = "IconeBoxFlat",
					Foreground = "ColorBrush207"
				});
			}

			// The entries from here on are added whatever the targeted country is.
			providers.Add(new MessagingProvider {
				Id = new Guid("582F0FFA-881C-43AC-9C08-33E4E5B54634"),
				Label = "Google (Gmail)",
				SecurityType = SecurityType.TLS,
				SmtpServerAddress = "smtp.gmail.com",
				AuthenticationRequired = true,
				IconResourceName = "IconeCloudFlat"
			});

			providers.Add(new MessagingProvider {
				Id = new Guid("8D1CA256-A93A-4888-871F-63D525B8C132"),
				Label = "Yahoo !",
				SecurityType = SecurityType.SSL,
				SmtpServerAddress = @"smtp.mail.yahoo.com",
				AuthenticationRequired = true,
				IconResourceName = "IconeCloudFlat",
				Foreground = "ColorBrush178"
			});

			providers.Add(new MessagingProvider {
				Id = new Guid("39E397AE-57CD-415A-A63B-8E16952F722D"),
				Label = "AOL",
				SecurityType = SecurityType.TLS,
				SmtpServerAddress = @"smtp.aol.com",
				AuthenticationRequired = true,
				IconResourceName = "IconeCloudFlat"
			});

			// SecurityType is copied into the view when this provider is chosen, and the view's
			// SecurityType handler maps TLS to port 587 and SSL to port 465.
			providers.Add(new MessagingProvider {
				Id = new Guid("559CD401-DEFA-4333-8D76-E9F57CAA420D"),
				Label = "Hotmail / Outlook.com",
				SecurityType = SecurityType.TLS,
				SmtpServerAddress = "smtp.office365.com",
				AuthenticationRequired = true,
				IconResourceName = "IconeCloudFlat",
				Foreground = "ColorBrush179"
			});

			// MessagingParameterView compares against this Id to decide whether its advanced
			// parameters panel is open. The entry has no SMTP address, so choosing it copies an
			// unset address into the view.
			providers.Add(new MessagingProvider {
				Id = new Guid("0CAE4C89-FC9C-4744-9610-030B1E8F25F0"),
				Label = LocalizedResourceManager.GetString("Messaging.MessagingConfigurationWizardForm.OtherMessagingProvider"),
				SecurityType = SecurityType.SSL,
				AuthenticationRequired = true,
				IconResourceName = "IconeCloudBoxFlat"
			});

			// The list is returned as the result's Value, and nothing else is set on the result
			// here.
			var businessResult = new BusinessResult<IEnumerable<MessagingProvider>>();
			businessResult.Value = providers;
			return businessResult;
		}
	}
}
