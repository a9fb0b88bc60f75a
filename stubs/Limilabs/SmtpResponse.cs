// Stand-in for Limilabs Mail.dll (Limilabs.Client.SMTP.SmtpResponse), a commercial mail library that
// no package registry serves: one reply of the SMTP server (RFC 5321 code and text).
namespace Limilabs.Client.SMTP
{
    /// <summary>Réponse du serveur SMTP à une commande.</summary>
    public class SmtpResponse
    {
        public SmtpResponse(int code, string message)
        {
            Code = code;
            Message = message;
        }

        /// <summary>Code à trois chiffres de la réponse.</summary>
        public int Code { get; private set; }

        public string Message { get; private set; }

        /// <summary>Vrai pour les réponses 2xx et 3xx, faux pour les erreurs 4xx et 5xx.</summary>
        public bool IsPositive
        {
            get { return Code >= 200 && Code < 400; }
        }

        public override string ToString()
        {
            return Code + " " + Message;
        }
    }
}
