/*
 * Sends a Message through Outlook by COM interop, either sending it straight away or opening it in
 * an Outlook window. SendMail checks the message, gets an Outlook Application by attaching to a
 * running process or starting one and logging on to MAPI, then creates a mail item and fills in
 * the subject and body. Recipients and attachments are added next, and the item is handed to the
 * send step. Each step returns a BusinessResult that is merged into one, and SendMail stops after
 * any stage whose merged result is not a success. HTML bodies are rewritten so that local and
 * base64-embedded images become attachments referenced by content id.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.Messaging;
using Lanlavik.IO;
using Microsoft.Office.Interop.Outlook;

namespace Lanlavik.Windows.Office
{
#pragma warning disable 1591

	internal class OutlookByInteropOfficeHelper
	{
		/// <summary>
		/// Returns the merged errors of every stage, so callers see why sending stopped;
		/// displayMessagingWindows chooses between sending silently and showing the item to the
		/// user.
		/// </summary>
		public static BusinessResult SendMail(Message message, bool displayMessagingWindows)
		{
			var result = new BusinessResult();

			if (message == null)
			{
				result.AddError(0, "Aucun message fourni pour l'envoi de mail.");
				return result;
			}

			Application app;
			result.Merge(TryGetApplicationObject(out app));

			// The app check is needed because the "as Application" cast can yield null while the
			// result still reports success.
			if (!result.IsSuccess || app == null)
			{
				return result;
			}

			// The item is dynamic, so subject, body and recipient properties are bound at run time
			// by COM.
			dynamic msg = app.CreateItem(OlItemType.olMailItem);
			result.Merge(AddMailSubject(msg, message.Title));
			result.Merge(AddMailContent(msg, message));

			// Recipients and attachments are only added once the subject and content stages have
			// both succeeded.
			if (!result.IsSuccess)
			{
				return result;
			}

			// Addresses are joined with semicolons, e.g. two recipients give "a@x;b@y"; an empty
			// list gives an empty string.
			msg.To = string.Join(";", message.To.Select(r => r.EMail));
			msg.Cc = string.Join(";", message.CarbonCopy.Select(r => r.EMail));
			msg.Bcc = string.Join(";", message.BlindCarbonCopy.Select(r => r.EMail));

			foreach (var item in message.Attachment)
			{
				msg.Attachments.Add(item.Path);
			}

			result.Merge(SendMailInternal(app, msg, displayMessagingWindows));

			return result;
		}

		/// <summary>
		/// Returns an empty dictionary when no OUTLOOK process exists or the COM lookup throws; it
		/// never starts Outlook itself.
		/// </summary>
		public static Dictionary<string, string> GetOutlookVersionInformation()
		{
			var dict = new Dictionary<string, string>();

			if (Process.GetProcessesByName("OUTLOOK").Count() > 0)
			{
				try
				{
					var app = Marshal.GetActiveObject("Outlook.Application") as Application;
					if (app != null)
					{
						dict.Add("Version", app.Version);
						dict.Add("ProductCode", app.ProductCode);
					}
				}
				catch (COMException ex)
				{
					Trace.Write(ex);
				}
			}

			return dict;
		}

		/// <summary>
		/// A running OUTLOOK process is attached to; otherwise a new instance is created and logged
		/// on. Errors are recorded in the result and app may stay null.
		/// </summary>
		private static BusinessResult TryGetApplicationObject(out Application app)
		{
			app = null;
			var result = new BusinessResult();

			if (Process.GetProcessesByName("OUTLOOK").Count() > 0)
			{
				try
				{
					app = Marshal.GetActiveObject("Outlook.Application") as Application;
				}
				catch (COMException ex)
				{
					// COM errors whose message contains this code get their own resource key, and
					// all others get the generic send error.
					if (!string.IsNullOrEmpty(ex.Message) && ex.Message.Contains("0x800401E3"))
					{
						result.AddError(BusinessErrorKinds.Message.MapiSendError, ResourceTypes.Framework, "Messaging.Common.MAPISendDifferentPrivilegeLevelsError", ex.Message);
					}
					else
					{
						result.AddError(BusinessErrorKinds.Message.MapiSendError, ResourceTypes.Framework, "Messaging.Common.MAPISendError", ex.Message);
					}
				}
			}
			else
			{
				try
				{
					// Logon uses the default profile and password, shows no dialog and asks for a
					// new session; any exception here becomes a messaging-client error.
					app = new ApplicationClass();

					var oNS = app.GetNamespace("MAPI");
					oNS.Logon(Missing.Value, Missing.Value, false, true);
					oNS = null;
				}
				catch
				{
					result.AddError(BusinessErrorKinds.Message.MapiSendError, ResourceTypes.Framework, "Messaging.Common.MAPIMessagingClientError");
				}
			}

			return result;
		}

		private static BusinessResult AddMailSubject(dynamic msg, string mailSubject)
		{
			var result = new BusinessResult();

			try
			{
				// An empty subject is left unset and is not treated as an error.
				if (!string.IsNullOrEmpty(mailSubject))
				{
					msg.Subject = mailSubject;
					// The subject is read back to confirm Outlook accepted it.
					if (string.IsNullOrEmpty((string)msg.Subject))
					{
						result.AddError(BusinessErrorKinds.Message.OutlookSendError, ResourceTypes.Framework, "Messaging.Common.OutlookTitleError");
					}
				}
			}
			catch (ArgumentException ex)
			{
				result.AddError(BusinessErrorKinds.Message.OutlookSendError, ResourceTypes.Framework, "Messaging.Common.OutlookTitleException", ex.Message);
				Trace.Write(ex);
			}

			return result;
		}

		private static BusinessResult AddMailContent(dynamic msg, Message mailContent)
		{
			var result = new BusinessResult();

			// HTML content takes precedence, and plain text is used only when there is no HTML. If
			// both are empty the body is untouched and the result succeeds.
			if (!string.IsNullOrEmpty(mailContent.ContentHtml))
			{
				try
				{
					// Images are rewritten first because this also adds their attachments to the
					// item.
					var strHtmlContent = (string)HandleImageTagsInHtmlMailContent(msg, mailContent.ContentHtml);
					if (string.IsNullOrEmpty(strHtmlContent))
					{
						result.AddError(BusinessErrorKinds.Message.OutlookSendError, ResourceTypes.Framework, "Messaging.Common.OutlookHTMLContentError");
						return result;
					}

					// Only bare lowercase <p> tags are replaced, adding zero top and bottom
					// margins; paragraphs that have attributes keep theirs.
					var msgStringBody = strHtmlContent.Replace("<p>", "<p class=MsoNormal style='mso-margin-top-alt:0;mso-margin-bottom-alt:0'>");
					msg.HTMLBody = msgStringBody;

					if (string.IsNullOrEmpty((string)msg.HTMLBody))
					{
						result.AddError(BusinessErrorKinds.Message.OutlookSendError, ResourceTypes.Framework, "Messaging.Common.OutlookHTMLContentError");
					}
				}
				catch (ArgumentException ex)
				{
					result.AddError(BusinessErrorKinds.Message.OutlookSendError, ResourceTypes.Framework, "Messaging.Common.OutlookHTMLContentException", ex.Message);
					Trace.Write(ex);
				}
			}
			else if (!mailContent.ContentText.IsNullOrEmpty())
			{
				try
				{
					msg.Body = mailContent.ContentText;
					if (string.IsNullOrEmpty((string)msg.Body))
					{
						result.AddError(BusinessErrorKinds.Message.OutlookSendError, ResourceTypes.Framework, "Messaging.Common.OutlookContentError");
					}
				}
				catch (ArgumentException ex)
				{
					result.AddError(BusinessErrorKinds.Message.OutlookSendError, ResourceTypes.Framework, "Messaging.Common.OutlookContentException", ex.Message);
					Trace.Write(ex);
				}
			}

			return result;
		}

		/*
		 * Permet d'afficher les images contenues dans le corps du message dans Outlook
		 * 1 - on recherche toutes les balises <img> de la chaine htmlContent
		 * 2 - on remplace la référence de l'image par le cid ref: cid:imageXXX (XXX étant un numéro incremental). c'est celle-ci qui sera reprise par le serveur mail.
		 * 3 - dans le cas d'une image encodées en base 64 (comportement de TinyMCE) il faut récupérer le binaire correspondant à l'image.
		 * La référence de la pièce jointe doit être l'URI de l'image suivi de l'extension du fichier correspondant.
		 * Sinon on pourra avoir un message d'outlook : ouverture/enregistrement du fichier world-database-limit-indicators.tif impossible. Vérifiez que le fichier ou l’emplacement existe et que vous disposez de l’accès approprié..
		 * 4 - on crée un attachement par image dont le corps est la clé de la chaîne base64 ou le chemin d'accès à une image locale
		 */
		private static string HandleImageTagsInHtmlMailContent(dynamic msg, string htmlContent)
		{
			var cpt = 0;

			// The pattern splits an img tag around its src value, e.g. <img src="C:\a.png"> gives
			// prefix <img src=", href C:\a.png and suffix ">, which is returned as <img
			// src="cid:image1">.
			return Regex.Replace(htmlContent, "(?<prefix><img[^>]*?src\\s*=\\s*[\"]?)(?<href>.+?)(?<suffix>[\"][^>]*?>)", m =>
			 {
				 var hrefAttribute = m.Groups["href"].Value;
				 const string prefixCID = "image";
				 // The counter rises for every match, including tags later left unchanged, so
				 // content ids can skip numbers.
				 string imageRefCID = prefixCID + (++cpt).ToString(CultureInfo.InvariantCulture);

				 // cas des images encodées en base 64
				 if (hrefAttribute.StartsWith("data:", StringComparison.OrdinalIgnoreCase))
				 {
					 ConvertImageTagBinaryContentToTemporaryFileRef(ref hrefAttribute);
				 }

				 // cas des images d'après lesquelles l'uri ne correspond pas au chemin d'accès
				 if (hrefAttribute.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
				 {
					 // A file: URI is turned into its local path so File.Exists can check it.
					 var uri = new Uri(hrefAttribute);
					 hrefAttribute = uri.LocalPath;
				 }

				 // ignore non local file paths
				 if (!File.Exists(hrefAttribute))
					 return m.Value;

				 const string HTTP_SCHEMA_FOR_OUTLOOK_PROP_IMG_CID = "http://schemas.microsoft.com/mapi/proptag/0x3712001E";
				 // The file is attached by value, so its contents are copied into the message.
				 Attachment imgAttach = msg.Attachments.Add(hrefAttribute, OlAttachmentType.olByValue, null, "Some image display name");
				 // Setting this property on the attachment ties it to the cid: reference written
				 // into the body.
				 imgAttach.PropertyAccessor.SetProperty(
					 HTTP_SCHEMA_FOR_OUTLOOK_PROP_IMG_CID,
					 imageRefCID);

				 return m.Groups["prefix"].Value + "cid:" + imageRefCID + m.Groups["suffix"].Value;
			 }, RegexOptions.IgnoreCase | RegexOptions.Singleline);
		}

		private static void ConvertImageTagBinaryContentToTemporaryFileRef(ref string hrefAttributeWithDataPrefix)
		{
			// For "data:image/png;base64,AAAA", type captures image/png and data captures AAAA;
			// the encoding group is read but not used.
			var datas = Regex.Match(hrefAttributeWithDataPrefix, "data:(?<type>.+?);(?<encoding>.+?),(?<data>.+)");
			var contentType = datas.Groups["type"].Value;
			var encoding = datas.Groups["data"].Value;
			var bytes = System.Convert.FromBase64String(encoding);
			
			// The bytes go into a new temp file, which is then renamed with the extension for the
			// MIME type, e.g. tmpX.tmp becomes tmpX.tmp.png.
			var file = Path.GetTempFileName();

			File.WriteAllBytes(file, bytes);
			string fileExt = MimeTypeHelper.GetExtension(contentType, true);
			var fileRef = file + fileExt;

			File.Move(file, fileRef);
			// The ref parameter now holds the local file path, so the caller's later File.Exists
			// check and attach step use that file.
			hrefAttributeWithDataPrefix = fileRef;
		}

		/// <summary>
		/// Only COMException is turned into an OutlookSendError result; other exceptions reach the
		/// caller.
		/// </summary>
		private static BusinessResult SendMailInternal(Application app, dynamic msg, bool displayMessagingWindows)
		{
			var result = new BusinessResult();

			try
			{
				if (!displayMessagingWindows)
				{
					msg.Send();
				}
				else
				{
					// When the item is to be shown, the current Outlook window is activated first
					// if there is one, and the item is then displayed.
					dynamic item = app.ActiveWindow();
					if (item != null)
					{
						item.Activate();
					}

					msg.Display();
				}
			}
			catch (COMException)
			{
				result.AddError(BusinessErrorKinds.Message.OutlookSendError, ResourceTypes.Framework, "Messaging.Common.OutlookSendError");
			}

			return result;
		}
	}

#pragma warning restore 1591
}
