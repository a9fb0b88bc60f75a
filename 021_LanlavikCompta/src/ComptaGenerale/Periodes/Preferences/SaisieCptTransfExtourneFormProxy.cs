/*
 * Proxy for SaisieCptTransfExtourneForm in which ShowModal sends a caller-supplied string and a
 * read-only flag, and returns a string.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Preferences
{
    public class SaisieCptTransfExtourneFormProxy : UIFormProxy<SaisieCptTransfExtourneFormProxy>
    {
        public SaisieCptTransfExtourneFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.SaisieCptTransfExtourneForm")
        {
        }

        /// <summary>
        /// Arguments are passed in that order, and because the result is cast to string, a null
        /// answer comes back as null.
        /// </summary>
        public string ShowModal(string paramFournitParApellant, bool lectureSeule)
        {
            object[] parameters = new object[] { paramFournitParApellant, lectureSeule };
            return (string)InvokeFunction("ShowModal", parameters);
        }
    }
}
