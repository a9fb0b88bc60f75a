// Stand-in for Limilabs Mail.dll (Limilabs.Mail.MailBuilder), a commercial mail library that no
// package registry serves: gathers subject, body, addresses and attached files, and creates an IMail
// that renders itself as a MIME message (UTF-8 headers, base64 parts).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Limilabs.Mail.Headers;

namespace Limilabs.Mail
{
    /// <summary>Construit un message électronique.</summary>
    public class MailBuilder
    {
        private readonly List<string> _attachments = new List<string>();

        public MailBuilder()
        {
            From = new List<MailBox>();
            To = new List<MailBox>();
        }

        public string Subject { get; set; }

        public string Text { get; set; }

        public string Html { get; set; }

        public IList<MailBox> From { get; private set; }

        /// <summary>
        /// Only From and To are kept. This stub has no Cc or Bcc, which Mail.dll's MailBuilder
        /// offers.
        /// </summary>
        public IList<MailBox> To { get; private set; }

        /// <summary>Joint le fichier dont le chemin est donné ; il est lu à la création du message.</summary>
        public void AddAttachment(string path)
        {
            _attachments.Add(path);
        }

        public IMail Create()
        {
            var attachments = _attachments.Select(p => new KeyValuePair<string, byte[]>(Path.GetFileName(p), File.ReadAllBytes(p))).ToList();
            return new Mail(Subject, From.ToList(), To.ToList(), Text, Html, attachments);
        }

        private sealed class Mail : IMail
        {
            private readonly List<KeyValuePair<string, byte[]>> _attachments;

            public Mail(string subject, IList<MailBox> from, IList<MailBox> to, string text, string html, List<KeyValuePair<string, byte[]>> attachments)
            {
                Subject = subject;
                From = from;
                To = to;
                Text = text;
                Html = html;
                _attachments = attachments;
            }

            public string Subject { get; private set; }

            public IList<MailBox> From { get; private set; }

            public IList<MailBox> To { get; private set; }

            public string Text { get; private set; }

            public string Html { get; private set; }

            public string Render()
            {
                var sb = new StringBuilder();
                if (From.Count > 0)
                    sb.Append("From: ").Append(string.Join(", ", From.Select(m => m.ToString()))).Append("\r\n");
                sb.Append("To: ").Append(string.Join(", ", To.Select(m => m.ToString()))).Append("\r\n");
                sb.Append("Subject: ").Append(EncodeHeader(Subject ?? string.Empty)).Append("\r\n");
                sb.Append("Date: ").Append(DateTime.Now.ToString("ddd, dd MMM yyyy HH:mm:ss ", System.Globalization.CultureInfo.InvariantCulture)).Append(DateTime.Now.ToString("zzz").Replace(":", string.Empty)).Append("\r\n");
                sb.Append("Message-ID: <").Append(Guid.NewGuid().ToString("N")).Append("@").Append(Environment.MachineName).Append(">\r\n");
                sb.Append("MIME-Version: 1.0\r\n");

                // When both Html and Text are set, this stub keeps only the HTML part, whereas
                // Mail.dll puts both bodies in a multipart/alternative message.
                bool isHtml = Html != null;
                string body = isHtml ? Html : (Text ?? string.Empty);
                string bodyType = isHtml ? "text/html" : "text/plain";
                if (_attachments.Count == 0)
                {
                    AppendPart(sb, bodyType + "; charset=utf-8", null, Encoding.UTF8.GetBytes(body));
                }
                else
                {
                    string boundary = "----=_Part_" + Guid.NewGuid().ToString("N");
                    sb.Append("Content-Type: multipart/mixed; boundary=\"").Append(boundary).Append("\"\r\n\r\n");
                    sb.Append("--").Append(boundary).Append("\r\n");
                    AppendPart(sb, bodyType + "; charset=utf-8", null, Encoding.UTF8.GetBytes(body));
                    foreach (var attachment in _attachments)
                    {
                        sb.Append("--").Append(boundary).Append("\r\n");
                        AppendPart(sb, "application/octet-stream; name=\"" + EncodeHeader(attachment.Key) + "\"", attachment.Key, attachment.Value);
                    }
                    sb.Append("--").Append(boundary).Append("--\r\n");
                }
                return sb.ToString();
            }

            private static void AppendPart(StringBuilder sb, string contentType, string fileName, byte[] content)
            {
                sb.Append("Content-Type: ").Append(contentType).Append("\r\n");
                sb.Append("Content-Transfer-Encoding: base64\r\n");
                if (fileName != null)
                    sb.Append("Content-Disposition: attachment; filename=\"").Append(EncodeHeader(fileName)).Append("\"\r\n");
                sb.Append("\r\n");
                string base64 = Convert.ToBase64String(content);
                for (int i = 0; i < base64.Length; i += 76)
                    sb.Append(base64, i, Math.Min(76, base64.Length - i)).Append("\r\n");
            }

            private static string EncodeHeader(string value)
            {
                if (value.All(c => c >= 32 && c < 127))
                    return value;
                return "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(value)) + "?=";
            }
        }
    }
}
