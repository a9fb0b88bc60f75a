// Stand-in for Limilabs Mail.dll (Limilabs.Client.SMTP.Smtp), a commercial mail library that no
// package registry serves: a plain SMTP client (RFC 5321) over TCP, with implicit SSL, STARTTLS and
// AUTH PLAIN/LOGIN, with only the members the code calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using Limilabs.Mail;

namespace Limilabs.Client.SMTP
{
    /// <summary>Client SMTP.</summary>
    public class Smtp : IDisposable
    {
        private TcpClient _client;
        private Stream _stream;
        private StreamReader _reader;
        private string _host;
        private List<string> _extensions = new List<string>();

        /// <summary>Ouvre une connexion en clair et salue le serveur.</summary>
        public void Connect(string host, int port)
        {
            Open(host, port, false);
        }

        /// <summary>Ouvre une connexion chiffrée dès le départ (SSL implicite) et salue le serveur.</summary>
        public void ConnectSSL(string host, int port)
        {
            Open(host, port, true);
        }

        /// <summary>Passe la connexion ouverte en TLS (commande STARTTLS), puis salue à nouveau le serveur.</summary>
        public void StartTLS()
        {
            Expect(Command("STARTTLS"), 220);
            SetStream(Secure(_stream));
            Hello();
        }

        /// <summary>S'authentifie avec le meilleur mécanisme que le serveur annonce (PLAIN, sinon LOGIN).</summary>
        public void UseBestLogin(string user, string password)
        {
            // Only PLAIN and LOGIN are used here. PLAIN is sent when the server announces it, when
            // LOGIN is not announced, or when there is no AUTH line at all. Mail.dll's
            // UseBestLogin can also choose challenge-response mechanisms such as CRAM-MD5.
            var auth = _extensions.FirstOrDefault(e => e.StartsWith("AUTH", StringComparison.OrdinalIgnoreCase)) ?? string.Empty;
            var mechanisms = auth.Split(new[] { ' ', '=' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(m => m.ToUpperInvariant()).ToList();
            if (mechanisms.Contains("PLAIN") || !mechanisms.Contains("LOGIN"))
            {
                string token = Convert.ToBase64String(Encoding.UTF8.GetBytes("\0" + user + "\0" + password));
                Expect(Command("AUTH PLAIN " + token), 235);
            }
            else
            {
                Expect(Command("AUTH LOGIN"), 334);
                Expect(Command(Convert.ToBase64String(Encoding.UTF8.GetBytes(user))), 334);
                Expect(Command(Convert.ToBase64String(Encoding.UTF8.GetBytes(password))), 235);
            }
        }

        /// <summary>Envoie le message à ses destinataires ; les refus du serveur sont rendus dans le résultat.</summary>
        public ISendMessageResult SendMessage(IMail mail)
        {
            var result = new SendMessageResult();
            string from = mail.From.Select(m => m.Address).FirstOrDefault() ?? string.Empty;
            var response = Command("MAIL FROM:<" + from + ">");
            result.AllResponses.Add(response);
            if (!response.IsPositive)
                return result;

            bool oneAccepted = false;
            // Only To addresses become RCPT commands, since the stub mail carries no Cc or Bcc
            // recipients.
            foreach (var to in mail.To)
            {
                response = Command("RCPT TO:<" + to.Address + ">");
                result.AllResponses.Add(response);
                oneAccepted |= response.IsPositive;
            }
            if (!oneAccepted)
            {
                Command("RSET");
                return result;
            }

            response = Command("DATA");
            result.AllResponses.Add(response);
            if (response.Code != 354)
                return result;

            var data = new StringBuilder();
            foreach (var line in mail.Render().Split(new[] { "\r\n" }, StringSplitOptions.None))
                data.Append(line.StartsWith(".") ? "." + line : line).Append("\r\n");
            data.Append(".");
            result.AllResponses.Add(Command(data.ToString()));
            return result;
        }

        /// <summary>Termine la session (QUIT) et ferme la connexion.</summary>
        public void Close()
        {
            if (_client == null)
                return;
            try
            {
                if (_client.Connected)
                    Command("QUIT");
            }
            catch (IOException)
            {
            }
            finally
            {
                Dispose();
            }
        }

        public void Dispose()
        {
            if (_reader != null)
                _reader.Dispose();
            if (_stream != null)
                _stream.Dispose();
            if (_client != null)
                _client.Close();
            _reader = null;
            _stream = null;
            _client = null;
        }

        private void Open(string host, int port, bool ssl)
        {
            _host = host;
            _client = new TcpClient(host, port);
            Stream stream = _client.GetStream();
            SetStream(ssl ? Secure(stream) : stream);
            Expect(ReadResponse(), 220);
            Hello();
        }

        private Stream Secure(Stream stream)
        {
            var ssl = new SslStream(stream, false);
            ssl.AuthenticateAsClient(_host);
            return ssl;
        }

        private void SetStream(Stream stream)
        {
            _stream = stream;
            _reader = new StreamReader(stream, Encoding.ASCII, false, 1024, true);
        }

        private void Hello()
        {
            var response = Command("EHLO " + Environment.MachineName);
            if (!response.IsPositive)
            {
                Expect(Command("HELO " + Environment.MachineName), 250);
                _extensions = new List<string>();
                return;
            }
            _extensions = response.Message.Split('\n').Skip(1).Select(l => l.Trim()).ToList();
        }

        private SmtpResponse Command(string command)
        {
            if (_stream == null)
                throw new InvalidOperationException("The SMTP client is not connected.");
            var bytes = Encoding.UTF8.GetBytes(command + "\r\n");
            _stream.Write(bytes, 0, bytes.Length);
            _stream.Flush();
            return ReadResponse();
        }

        private SmtpResponse ReadResponse()
        {
            var lines = new List<string>();
            int code;
            while (true)
            {
                string line = _reader.ReadLine();
                if (line == null || line.Length < 3 || !int.TryParse(line.Substring(0, 3), out code))
                    throw new IOException("The SMTP server closed the connection or sent an invalid reply.");
                lines.Add(line.Length > 4 ? line.Substring(4) : string.Empty);
                if (line.Length == 3 || line[3] != '-')
                    break;
            }
            return new SmtpResponse(code, string.Join("\n", lines));
        }

        private static void Expect(SmtpResponse response, int code)
        {
            if (response.Code != code)
                throw new IOException("SMTP server answered " + response);
        }

        private sealed class SendMessageResult : ISendMessageResult
        {
            private readonly List<SmtpResponse> _responses = new List<SmtpResponse>();

            public IList<SmtpResponse> AllResponses
            {
                get { return _responses; }
            }
        }
    }
}
