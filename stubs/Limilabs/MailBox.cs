// Stand-in for Limilabs Mail.dll (Limilabs.Mail.Headers.MailBox), a commercial mail library that no
// package registry serves: an e-mail address of a From/To header, with only the members the code uses.
namespace Limilabs.Mail.Headers
{
    /// <summary>Adresse électronique d'un en-tête From ou To.</summary>
    public class MailBox
    {
        public MailBox(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }

        public override string ToString()
        {
            return "<" + Address + ">";
        }
    }
}
