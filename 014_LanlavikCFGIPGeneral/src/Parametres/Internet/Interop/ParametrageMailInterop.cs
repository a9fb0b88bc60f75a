/*
 * Bridges mail sending from native code. CallFromNativeWorld receives an EnvoyerEMail command
 * whose arguments deserialize into a MessageMailInterop. EnvoyerMail turns that into an
 * EnvoiMailUI through MailServiceInteropHelper, and the IEnvoiMailModule obtained from the object
 * context sends it. The outcome goes back to the native caller both as a business result and as an
 * O or N string.
 */
#region Using Directives

using System;
using Lanlavik.Data;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Xml.Serialization;

using Lanlavik.Windows.Messaging;
using Lanlavik.Data.Messaging;
using Lanlavik.ComponentModel;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.CFGIP.General.Lookup;
using Lanlavik.Runtime.InteropServices.Serialization;

#endregion

namespace Lanlavik.CFGIP.General.Parametres.Internet.Interop
{
	public static class MailServiceInteropHelper
	{
		/// <summary>
		/// Recipient lists that are null or empty are skipped. Each address becomes a Receiver with
		/// a fresh Guid as its id.
		/// </summary>
		public static EnvoiMailUI MessageMailInteropToEnvoiMailUI(MessageMailInterop messageMail)
		{
			Sender sender = new Sender();
			EnvoiMailUI envoiMail = new EnvoiMailUI();
			envoiMail.Message = new Message(sender);

			envoiMail.Message.Title = messageMail.Objet;

			if (!messageMail.Destinataires.IsNullOrEmpty())
			{
				foreach (var destinataire in messageMail.Destinataires)
				{
                    envoiMail.Message.To.Add(new Receiver() { Id = System.Guid.NewGuid(), EMail = destinataire.Data });
				}
			}

			if (!messageMail.CC.IsNullOrEmpty())
			{
				foreach (var cc in messageMail.CC)
				{
                    envoiMail.Message.CarbonCopy.Add(new Receiver() { Id = System.Guid.NewGuid(), EMail = cc.Data });
				}
			}

			if (!messageMail.CCI.IsNullOrEmpty())
			{
				foreach (var cci in messageMail.CCI)
				{
                    envoiMail.Message.BlindCarbonCopy.Add(new Receiver() { Id = System.Guid.NewGuid(), EMail = cci.Data });
				}
			}

			
			// The plain-text body is turned into HTML by replacing each \n with a line-break tag.
			// All other characters are left as they are.
			envoiMail.Message.ContentHtml = messageMail.Message.Replace("\n", "<br/ >");
			
			if (messageMail.PiecesJointes != null)
			{
				// Each entry is a file path, and the label keeps only the file name, so
				// C:\docs\devis.pdf is labelled devis.pdf.
				foreach (var pieceJointe in messageMail.PiecesJointes)
				{
					envoiMail.Message.Attachment.Add(new MessageAttachment()
					{
						Label = Path.GetFileName(pieceJointe.Data),
						Path = pieceJointe.Data
					});
				}
			}

			return envoiMail;
		}
	}

	public class StringInterop
	{
		[XmlElement]
		public string Data { get; set; }
	}

	public class MessageMailInterop
	{
		[XmlElement]
		public string Objet { get; set; }
		[XmlElement]
		public string Message { get; set; }
		[XmlArray]
		public List<StringInterop> Destinataires { get; set; }
		[XmlArray]
		public List<StringInterop> CC { get; set; }
		[XmlArray]
		public List<StringInterop> CCI { get; set; }
		[XmlArray]
		public List<StringInterop> PiecesJointes { get; set; }

		[XmlAttribute]
		public bool VoirRubanPersonnalise { get; set; }
	}

	public class MailServiceInterop : NativeObjectBase
	{
		/// <summary>
		/// The field is static, so the first MailServiceInterop that uses Context becomes the owner
		/// of the one context every instance shares.
		/// </summary>
		private static ObjectContext _context = null;
		private ObjectContext Context
		{
			get
			{
				if (_context == null)
					_context = new ObjectContext(this);

				return _context;
			}
		}

		protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
		{
			// The command name matches in any letter case. Any other command leaves the event
			// arguments untouched.
			if (e.Command.Equals("EnvoyerEMail", StringComparison.OrdinalIgnoreCase))
			{
				var businessResult = EnvoyerMail(SerializeHelper.Deserialize<MessageMailInterop>(e.Arguments));
				e.BusinessResult = businessResult;
				e.Result = businessResult.Value ? "O" : "N";
			}
		}

		private BusinessResult<Boolean> EnvoyerMail(MessageMailInterop messageMail)
		{
			BusinessResult<Boolean> resultat = new BusinessResult<Boolean>();
			EnvoiMailUI envoiMailUI = MailServiceInteropHelper.MessageMailInteropToEnvoiMailUI(messageMail);
			var businessMessage = Context.InstanceFor<IEnvoiMailModule>(EnvoiMailModuleDescriptionHelper.EnvoiMailManagerHelperDescription).EnvoyerMail(envoiMailUI);
			resultat.Merge(businessMessage);
			// The send counts as successful when it returned a non-null value.
			resultat.Value = businessMessage.Value != null;
			return resultat;
		}
	}
}
