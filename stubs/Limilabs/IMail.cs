// Stand-in for Limilabs Mail.dll (Limilabs.Mail.IMail), a commercial mail library that no package
// registry serves: a built message, which the Smtp stand-in sends as MIME text.
using System.Collections.Generic;
using Limilabs.Mail.Headers;

namespace Limilabs.Mail
{
    /// <summary>Message construit par <see cref="MailBuilder"/>.</summary>
    public interface IMail
    {
        string Subject { get; }

        IList<MailBox> From { get; }

        IList<MailBox> To { get; }

        string Text { get; }

        string Html { get; }

        /// <summary>Message au format MIME (RFC 5322), prêt pour la commande SMTP DATA.</summary>
        string Render();
    }
}
