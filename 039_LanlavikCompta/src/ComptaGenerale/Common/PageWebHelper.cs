/*
 * Opens web pages of the accounting module either in a hosted web window or in the external
 * browser, and wraps each outcome in a BusinessResult whose errors and warnings the caller
 * displays. When the installed licence puts the application in WebView mode, the collaborative
 * settings are read through the given ObjectContext and their prepared URL becomes the base of the
 * page; in any other mode the host's default base is used. Every window returned by the three
 * window-opening methods gets the same static Loaded and Closed handlers, which move the chat
 * button while the window is open and reset it on close. The plain path also sends popups whose
 * target matches a filter constant to the external browser.
 */
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Progiciel.Windows.Host;
using Lanlavik.Windows.Host;
using System;
using Lanlavik.Windows.Controls.Web;
using Lanlavik.Security;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
	/// <summary>
	/// Aide aux pages web <see cref="PageWebHelper"/>
	/// </summary>
	public static class PageWebHelper
	{
		/// <summary>
		/// Affiche une page en webView avec ouverture d'un parametrage de connexion ISAcollaboratif
		/// </summary>
		/// <param name="sousPage">provient de la base</param>
		/// <param name="parametres">provient de la base</param>
		/// <param name="titre">obligatoire</param>
		/// <returns>Fenêtre web</returns>
		public static BusinessResult<WebInteropForm> AfficherPage(ObjectContext objectContext, string sousPage, Dictionary<string, string> parametres, string titre)
		{
			// Value is set only at the end, once a window exists; until then the result only
			// collects messages, including those merged from the settings read.
			var result = new BusinessResult<WebInteropForm>();
			WebInteropForm page = null;
			// The mode decides where the page comes from: WebView mode needs the collaborative
			// settings as base URL, any other mode lets ShowPage use its own default base.
			if (ApplicationRules.DonnerModeFonctionnementApplication(ClientContext.Current.InstalledLicence) == ModeFonctionnementApplication.WebView)
			{
				BusinessResult tmpResult;
				// Merging tmpResult carries the read's messages to the caller, and a failed read
				// makes IsSuccess false, so no page is opened below.
				var paramCollab = objectContext.InstanceFor(ParamCollaboratifDataProvider.DataProviderDescription).ObtenirParamCollaboratif(out tmpResult);
				result.Merge(tmpResult);

				// A failed read, missing settings or a blank URL all end in a warning rather than
				// an error, with no page and a null Value.
				if (result.IsSuccess && paramCollab != null && !string.IsNullOrWhiteSpace(paramCollab.Url))
				{
					// The stored URL goes through PreparationUrlCollaboratif before serving as
					// base for sousPage and parametres.
					page = WebPageHelper.ShowPage(ParametrageBellatroCollaboratifRules.PreparationUrlCollaboratif(paramCollab.Url), sousPage, parametres, titre);
					if (page == null)
					{
						// A null window is reported as an error, with titre as the message
						// argument so the failing screen can be named.
						result.AddError(COBusinessErrorKinds.ErreurInattendue, $"{COCommonSharedConstants.NomModuleComptaGenerale}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations)}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif)}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages)}.{nameof(SaisieParametrageBellatroCollaboratifUIForm)}.EcranWebIntrouvable", titre);
					}
					else
					{
						// The predicate is installed only on a window that was actually shown.
						OpenPopupBrowserOption(page, URLFILTREWEBVIEW);
					}
				}
				else
				{
					result.AddWarning(COBusinessErrorKinds.ErreurInattendue, $"{COCommonSharedConstants.NomModuleComptaGenerale}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations)}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif)}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages)}.{nameof(SaisieParametrageBellatroCollaboratifUIForm)}.ParametrageCollaboratifIncorrectePourConnexion");
				}
			}
			else
			{
				// Same flow as the WebView branch but without settings, so this path never adds
				// the configuration warning.
				page = WebPageHelper.ShowPage(sousPage, parametres, titre);
				if (page == null)
				{
					result.AddError(COBusinessErrorKinds.ErreurInattendue, $"{COCommonSharedConstants.NomModuleComptaGenerale}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations)}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif)}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages)}.{nameof(SaisieParametrageBellatroCollaboratifUIForm)}.EcranWebIntrouvable", titre);
				}
				else
				{
					OpenPopupBrowserOption(page, URLFILTREWEBVIEW);
				}
			}

			// Subscribing after both branches gives the two modes the same handlers; when no
			// window was produced nothing is subscribed and Value stays null.
			if (page != null)
			{
				result.Value = page;
				page.Loaded += WebInteropForm_Loaded;
				page.Closed += WebInteropForm_Closed;
			}

			return result;
		}

		/// <summary>
		/// Affiche une page via le navigateur associé au protocole http
		/// </summary>
		public static BusinessResult AfficherPageExterne(ObjectContext objectContext, Dictionary<string, string> parametres)
		{
			// Unlike the other methods this one does not test the application mode; it always
			// reads the collaborative settings.
			BusinessResult result = new BusinessResult();

			BusinessResult tmpResult;
			var paramCollab = objectContext.InstanceFor(ParamCollaboratifDataProvider.DataProviderDescription).ObtenirParamCollaboratif(out tmpResult);
			result.Merge(tmpResult);

			// A failed read or null settings return only the merged messages; only a blank URL
			// adds the warning.
			if (result.IsSuccess && paramCollab != null)
			{
				if (!string.IsNullOrWhiteSpace(paramCollab.Url))
				{
					var url = ParametrageBellatroCollaboratifRules.PreparationUrlCollaboratif(paramCollab.Url);
					// If preparation yields an empty URL, no page is opened and no message is
					// added, so the result can be a success without any page.
					if (StringHelper.IsNullOrEmpty(url) == false)
					{
						// The two calls differ only in the title: a dedicated base passes an empty
						// title, otherwise the argument is omitted and ShowPageExternal keeps its
						// default.
						if (paramCollab.EstBaseDediee == false)
						{
							WebPageHelper.ShowPageExternal(url, url, parametres);
						}
						else
						{
							WebPageHelper.ShowPageExternal(url, url, parametres, titre: string.Empty);
						}
					}
				}
				else
				{
					result.AddWarning(COBusinessErrorKinds.ErreurInattendue, $"{COCommonSharedConstants.NomModuleComptaGenerale}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations)}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif)}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages)}.{nameof(SaisieParametrageBellatroCollaboratifUIForm)}.ParametrageCollaboratifIncorrectePourConnexion");
				}
			}

			return result;
		}

		/// <summary>
		/// Affiche une page en webView avec Interop avec ouverture d'un parametrage de connexion ISAcollaboratif
		/// </summary>
		/// <param name="sousPage">provient de la base</param>
		/// <param name="parametres">provient de la base</param>
		/// <param name="titre">obligatoire</param>
		/// <returns>Fenêtre web</returns>
		public static BusinessResult<WebInteropForm> AfficherPageAvecInterop(ObjectContext objectContext, string sousPage, Dictionary<string, string> parametres, string titre)
		{
			// The builder decides the base URL from the mode; this method only shows the window
			// and hooks its events.
			var result = new BusinessResult<WebInteropForm>();
			var builderResult = DonnerWebInteropPageBuilder(objectContext, sousPage, parametres, titre);
			result.Merge(builderResult);

			// A configuration warning leaves the builder null, so nothing is shown; the warning
			// has already been merged into result.
			if (builderResult.IsSuccessAndNotNull)
			{
				// Show can return null when the window fails to render, which the check below
				// turns into an error.
				result.Value = builderResult.Value
													.Show();
				// gestion des erreurs de rendu de la fenêtre !
				if (result.Value == null)
				{
					result.AddError(COBusinessErrorKinds.ErreurInattendue, $"{COCommonSharedConstants.NomModuleComptaGenerale}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations)}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif)}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages)}.{nameof(SaisieParametrageBellatroCollaboratifUIForm)}.EcranWebIntrouvable", titre);
				}
				else
				{
					// Same handlers as AfficherPage, so the chat button moves the same way
					// whichever opening method is used.
					result.Value.Loaded += WebInteropForm_Loaded;
					result.Value.Closed += WebInteropForm_Closed;
				}
			}

			return result;
		}

		/// <summary>
		/// Affiche une page en webView avec Interop avec ouverture d'un parametrage de connexion ISAcollaboratif
		/// </summary>
		/// <param name="sousPage">provient de la base</param>
		/// <param name="parametres">provient de la base</param>
		/// <param name="titre">obligatoire</param>
		/// <returns>Fenêtre web</returns>
		public static BusinessResult<WebInteropForm> AfficherPageAvecInteropAvecMessageFermeturePage(ObjectContext objectContext, string sousPage, Dictionary<string, string> parametres, string titre, string mesageFermeturePage)
		{
			// Same flow as AfficherPageAvecInterop, plus a guard against closing the window while
			// changes are pending.
			var result = new BusinessResult<WebInteropForm>();
			var builderResult = DonnerWebInteropPageBuilder(objectContext, sousPage, parametres, titre);
			result.Merge(builderResult);

			if (builderResult.IsSuccessAndNotNull)
			{
				// An empty or null message is passed as null, so "" and null behave the same; a
				// non-empty text is handed over as is.
				result.Value = builderResult.Value.DisableFormClosingOnPendingChange(mesageFermeturePage.IsNotNullOrEmpty() ? mesageFermeturePage : null)
													.Show();
				// gestion des erreurs de rendu de la fenêtre !
				if (result.Value == null)
				{
					result.AddError(COBusinessErrorKinds.ErreurInattendue, $"{COCommonSharedConstants.NomModuleComptaGenerale}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations)}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif)}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages)}.{nameof(SaisieParametrageBellatroCollaboratifUIForm)}.EcranWebIntrouvable", titre);
				}
				else
				{
					result.Value.Loaded += WebInteropForm_Loaded;
					result.Value.Closed += WebInteropForm_Closed;
				}
			}

			return result;
		}

		/// <summary>
		/// Shared by both interop methods: same mode test and settings read as AfficherPage, but it
		/// returns an unshown builder configured with the parameters and then the sub-page, leaving
		/// Show to the caller.
		/// </summary>
		private static BusinessResult<WebInteropPageBuilder> DonnerWebInteropPageBuilder(ObjectContext objectContext, string sousPage, Dictionary<string, string> parametres, string titre)
		{
			var result = new BusinessResult<WebInteropPageBuilder>();

			if (ApplicationRules.DonnerModeFonctionnementApplication(ClientContext.Current.InstalledLicence) == ModeFonctionnementApplication.WebView)
			{
				BusinessResult tmpResult;
				var paramCollab = objectContext.InstanceFor(ParamCollaboratifDataProvider.DataProviderDescription).ObtenirParamCollaboratif(out tmpResult);
				result.Merge(tmpResult);

				// Any failed condition gives a warning and a null Value; callers depend on
				// IsSuccessAndNotNull to skip showing.
				if (result.IsSuccess && paramCollab != null && !string.IsNullOrWhiteSpace(paramCollab.Url) && paramCollab != null)
				{
					var urlCollabPreparee = ParametrageBellatroCollaboratifRules.PreparationUrlCollaboratif(paramCollab.Url);
					result.Value = WebPageHelper.GetWebInteropPageBuilder(titre, urlCollabPreparee)
																						.UseParams(parametres)
																						.UseSubPage(sousPage);
				}
				else
				{
					result.AddWarning(COBusinessErrorKinds.ErreurInattendue, $"{COCommonSharedConstants.NomModuleComptaGenerale}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations)}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif)}.{nameof(Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages)}.{nameof(SaisieParametrageBellatroCollaboratifUIForm)}.ParametrageCollaboratifIncorrectePourConnexion");
				}
			}
			else
			{
				// Outside WebView mode the builder gets only the title, so the host's default base
				// applies.
				result.Value = WebPageHelper.GetWebInteropPageBuilder(titre)
																	.UseParams(parametres)
																	.UseSubPage(sousPage);
			}

			return result;
		}

		/// <summary>
		/// Every window opened here shares this handler, which passes 110d to the chat button move
		/// when the window loads.
		/// </summary>
		private static void WebInteropForm_Loaded(object sender, EventArgs e)
		{
			ConsultationBtChatUIRules.DeplacerBoutonChatParReflexion(110d);
		}

		private static void WebInteropForm_Closed(object sender, EventArgs e)
		{
			// Passing 0 on close returns the chat button to its resting offset.
			ConsultationBtChatUIRules.DeplacerBoutonChatParReflexion(0);
		}

		/// <summary>
		/// Replaces any predicate already on the window; returning true opens the popup in the
		/// external browser.
		/// </summary>
		private static void OpenPopupBrowserOption(WebInteropForm page, string urlCondition)
		{
			page.OpenPopupInBrowserPredicate = param =>
			{
				// A plain ordinal substring test, case-sensitive: a target equal to the filter
				// followed by "/123" matches, the same text in other casing does not.
				if (param.TargetUrl.Contains(urlCondition))
				{
					return true;
				}

				return false;
			};
		}

		/// <summary>
		/// Url condition d'ouverture dans un navigateur de l'url fournie par le site web interaction bq
		/// </summary>
		private const string URLFILTREWEBVIEW = "https://webview.powens.com/accounts";
	}
}
