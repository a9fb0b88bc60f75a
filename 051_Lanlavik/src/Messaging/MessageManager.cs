/*
 * Sends a Message either through an SMTP server or through the workstation's mail client, choosing
 * by the account type of the MessagingParameter. For MAPI accounts, the configured client, or the
 * registry default when none is set, decides between Outlook automation and a Simple MAPI call
 * into MAPI32.DLL. The SMTP path builds a MailMessage and sends it with SmtpClient. Expected
 * failures become errors on the returned BusinessResult, while null arguments throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Runtime.InteropServices;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.Messaging;

namespace Lanlavik.Messaging
{
    /// <summary>
    /// Envoi des messages selon le paramétrage de messagerie : par un serveur SMTP, ou par le client de
    /// messagerie du poste (Microsoft Outlook, ou un autre client MAPI).
    /// </summary>
    public static class MessageManager
    {
        /// <summary>
        /// Nom du client de messagerie Microsoft Outlook.
        /// </summary>
        public const string MicrosoftOutlook = "Microsoft Outlook";

        /// <summary>
        /// Envoie le message ; la fenêtre du client de messagerie s'affiche selon le paramétrage.
        /// </summary>
        public static BusinessResult SendMail(Message message, MessagingParameter parameter)
        {
            // A null parameter gives false here instead of a NullReferenceException, so the
            // overload below can report it with ArgumentNullException.
            return SendMail(message, parameter, parameter != null && parameter.DisplayMessagingWindows);
        }

        /// <summary>
        /// Vérifie que le message peut être envoyé avec ce paramétrage : au moins un destinataire, et des
        /// pièces jointes présentes sur le disque.
        /// </summary>
        public static BusinessResult CheckSendMailContext(Message message, MessagingParameter parameter)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            if (parameter == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }
            BusinessResult result = new BusinessResult();
            // The check passes when any one of the three receiver lists is non-empty; errors are
            // accumulated instead of returning at the first one.
            if (!message.To.Any() && !message.CarbonCopy.Any() && !message.BlindCarbonCopy.Any())
            {
                result.AddError(BusinessErrorKinds.Message.ReceiverRequired, ResourceTypes.Framework, "Messaging.Common.ReceiverRequired");
            }
            // Each attachment path missing on disk adds its own error carrying that path, so two
            // missing files give two errors.
            foreach (MessageAttachment attachment in message.Attachment.Where(a => !File.Exists(a.Path)))
            {
                result.AddError(BusinessErrorKinds.IORef.NotExistsError, ResourceTypes.Framework, "Messaging.Common.AttachmentNotFound", attachment.Path);
            }
            return result;
        }

        /// <summary>
        /// Envoie le message, en affichant ou non la fenêtre du client de messagerie.
        /// </summary>
        public static BusinessResult SendMail(Message message, MessagingParameter parameter, bool displayMessagingWindows)
        {
            BusinessResult result = new BusinessResult();
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            if (parameter == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            // The MAPI branch returns before the receiver check below, so that check applies to
            // the SMTP path only.
            if (parameter.AccountType == AccountType.MAPI)
            {
                // An empty MessagingClient falls back to the registry default, which is itself
                // empty when none is registered. The comparison below ignores case, and an empty
                // name never matches Outlook, so it goes to Simple MAPI.
                string client = string.IsNullOrEmpty(parameter.MessagingClient) ? MessagingHelper.DefaultMessagingClient : parameter.MessagingClient;
                if (string.Equals(client, MicrosoftOutlook, StringComparison.OrdinalIgnoreCase))
                {
                    return Lanlavik.Windows.Office.OutlookByInteropOfficeHelper.SendMail(message, displayMessagingWindows);
                }
                return SendMapiMail(message, displayMessagingWindows);
            }

            if (!message.To.Any() && !message.CarbonCopy.Any() && !message.BlindCarbonCopy.Any())
            {
                result.AddError(BusinessErrorKinds.Message.ReceiverRequired, ResourceTypes.Framework, "Messaging.Common.ReceiverRequired");
                return result;
            }

            try
            {
                // Disposing the MailMessage also disposes its attachments, which releases the
                // files opened by CreateMailMessage.
                using (MailMessage mail = CreateMailMessage(message, parameter))
                using (SmtpClient client = new SmtpClient(parameter.SmtpServerAddress, parameter.ServerPort))
                {
                    client.EnableSsl = parameter.SecurityType != SecurityType.None;
                    if (parameter.AuthenticationRequired)
                    {
                        client.Credentials = new NetworkCredential(parameter.UserName, parameter.UserPassword);
                    }
                    client.Send(mail);
                }
            }
            catch (Exception exception) when (exception is SmtpException || exception is InvalidOperationException || exception is FormatException || exception is IOException)
            {
                // Only the filtered exception types become a SmtpSendError carrying the exception
                // text. For example, a malformed address raises FormatException while the message
                // is built, and a missing attachment file raises FileNotFoundException, which is
                // an IOException.
                result.AddError(BusinessErrorKinds.Message.SmtpSendError, ResourceTypes.Framework, "Messaging.Common.SMTPSendError", exception.Message);
            }
            return result;
        }

        private static MailMessage CreateMailMessage(Message message, MessagingParameter parameter)
        {
            MailMessage mail = new MailMessage();
            // The address and the display name fall back to the account independently: a sender
            // with an address but no label is sent from its own address under the account name.
            string senderAddress = message.Sender != null && !string.IsNullOrEmpty(message.Sender.EMail) ? message.Sender.EMail : parameter.AccountAddress;
            string senderName = message.Sender != null && !string.IsNullOrEmpty(message.Sender.Label) ? message.Sender.Label : parameter.AccountName;
            mail.From = new MailAddress(senderAddress, senderName);
            foreach (Receiver receiver in message.To)
            {
                mail.To.Add(receiver.EMail);
            }
            foreach (Receiver receiver in message.CarbonCopy)
            {
                mail.CC.Add(receiver.EMail);
            }
            foreach (Receiver receiver in message.BlindCarbonCopy)
            {
                mail.Bcc.Add(receiver.EMail);
            }
            mail.Subject = message.Title;
            // Non-empty HTML content wins and is marked as HTML; otherwise the text content is
            // sent as plain text.
            if (!string.IsNullOrEmpty(message.ContentHtml))
            {
                mail.Body = message.ContentHtml;
                mail.IsBodyHtml = true;
            }
            else
            {
                mail.Body = message.ContentText;
            }
            foreach (MessageAttachment attachment in message.Attachment)
            {
                Attachment mailAttachment = new Attachment(attachment.Path);
                if (!string.IsNullOrEmpty(attachment.Label))
                {
                    mailAttachment.Name = attachment.Label;
                }
                mail.Attachments.Add(mailAttachment);
            }
            return mail;
        }

        #region MAPI simple

        /// <summary>
        /// Simple MAPI flag and return values: logon UI, show the compose dialog, the three
        /// recipient classes, and the user-abort return code.
        /// </summary>
        private const int MapiLogonUI = 0x1;
        private const int MapiDialog = 0x8;
        private const int MapiTo = 1;
        private const int MapiCc = 2;
        private const int MapiBcc = 3;
        private const int MapiUserAbort = 1;

        /// <summary>
        /// These sequential ANSI layouts mirror the Simple MAPI message, recipient and file
        /// descriptors. Field order and types must stay exactly as they are for MAPISendMail to
        /// read them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int Reserved;
            public string Subject;
            public string NoteText;
            public string MessageType;
            public string DateReceived;
            public string ConversationID;
            public int Flags;
            public IntPtr Originator;
            public int RecipCount;
            public IntPtr Recips;
            public int FileCount;
            public IntPtr Files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiRecipDesc
        {
            public int Reserved;
            public int RecipClass;
            public string Name;
            public string Address;
            public int EIDSize;
            public IntPtr EntryID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiFileDesc
        {
            public int Reserved;
            public int Flags;
            public int Position;
            public string PathName;
            public string FileName;
            public IntPtr FileType;
        }

        /// <summary>
        /// The library is loaded on first call; a missing DLL or entry point surfaces as the
        /// exceptions caught in SendMapiMail.
        /// </summary>
        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);

        /// <summary>
        /// Envoie le message par le client MAPI du poste.
        /// </summary>
        private static BusinessResult SendMapiMail(Message message, bool displayMessagingWindows)
        {
            BusinessResult result = new BusinessResult();
            List<MapiRecipDesc> recipients = new List<MapiRecipDesc>();
            // Each receiver is sent under its class with the "SMTP:" prefix naming the address
            // type, and the plain address also serves as the display name.
            recipients.AddRange(message.To.Select(r => new MapiRecipDesc { RecipClass = MapiTo, Name = r.EMail, Address = "SMTP:" + r.EMail }));
            recipients.AddRange(message.CarbonCopy.Select(r => new MapiRecipDesc { RecipClass = MapiCc, Name = r.EMail, Address = "SMTP:" + r.EMail }));
            recipients.AddRange(message.BlindCarbonCopy.Select(r => new MapiRecipDesc { RecipClass = MapiBcc, Name = r.EMail, Address = "SMTP:" + r.EMail }));
            // Position -1 keeps the attachment out of the note text. With no label, the file name
            // is taken from the path, so C:\out\rapport.pdf is shown as rapport.pdf.
            List<MapiFileDesc> files = message.Attachment.Select(a => new MapiFileDesc { Position = -1, PathName = a.Path, FileName = string.IsNullOrEmpty(a.Label) ? Path.GetFileName(a.Path) : a.Label }).ToList();

            // Only ContentText goes into the note; HTML content is not passed on this path.
            MapiMessage mapiMessage = new MapiMessage { Subject = message.Title, NoteText = message.ContentText };
            // Gathers the release of each native array allocated below, so the finally block frees
            // them even when marshaling or the call throws.
            List<Action> cleanups = new List<Action>();
            try
            {
                mapiMessage.RecipCount = recipients.Count;
                mapiMessage.Recips = ToNativeArray(recipients, cleanups);
                mapiMessage.FileCount = files.Count;
                mapiMessage.Files = ToNativeArray(files, cleanups);

                // With the window shown, the flags are 0x1 | 0x8 = 0x9, otherwise 0x1; both let
                // the client show its logon prompt.
                int flags = MapiLogonUI | (displayMessagingWindows ? MapiDialog : 0);
                int error = MAPISendMail(IntPtr.Zero, IntPtr.Zero, mapiMessage, flags, 0);
                // A cancellation by the user is not reported; any other non-zero code is added
                // with its numeric value.
                if (error != 0 && error != MapiUserAbort)
                {
                    result.AddError(BusinessErrorKinds.Message.MapiSendError, ResourceTypes.Framework, "Messaging.Common.MAPISendError", error);
                }
            }
            catch (Exception exception) when (exception is DllNotFoundException || exception is EntryPointNotFoundException)
            {
                // Reached when MAPI32.DLL or its MAPISendMail export cannot be loaded.
                result.AddError(BusinessErrorKinds.Message.MapiSendError, ResourceTypes.Framework, "Messaging.Common.MAPIMessagingClientError");
            }
            finally
            {
                foreach (Action cleanup in cleanups)
                {
                    cleanup();
                }
            }
            return result;
        }

        /// <summary>
        /// Copies the items into one unmanaged block, with item i at offset i times the structure
        /// size, and registers the matching release in cleanups. An empty list yields IntPtr.Zero
        /// and nothing to release, which matches a count of zero.
        /// </summary>
        private static IntPtr ToNativeArray<T>(List<T> items, List<Action> cleanups) where T : class
        {
            if (items.Count == 0)
            {
                return IntPtr.Zero;
            }
            int size = Marshal.SizeOf(typeof(T));
            IntPtr array = Marshal.AllocHGlobal(size * items.Count);
            int written = 0;
            // The cleanup is registered before any copy and reads written through the closure. If
            // the third of three items fails to marshal, only the first two are destroyed before
            // the block is freed.
            cleanups.Add(() =>
            {
                for (int index = 0; index < written; index++)
                {
                    // DestroyStructure frees the ANSI strings that StructureToPtr allocated for
                    // each copied item.
                    Marshal.DestroyStructure(new IntPtr(array.ToInt64() + index * size), typeof(T));
                }
                Marshal.FreeHGlobal(array);
            });
            for (int index = 0; index < items.Count; index++)
            {
                // false because the freshly allocated block holds no earlier structure to destroy.
                Marshal.StructureToPtr(items[index], new IntPtr(array.ToInt64() + index * size), false);
                written++;
            }
            return array;
        }

        #endregion
    }
}
