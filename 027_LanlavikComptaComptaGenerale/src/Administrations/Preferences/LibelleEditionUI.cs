using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    public class LibelleEditionUI
    {
        public CParac LibelleProvisoire { get; set; }

        public CParac LibelleDefinitif { get; set; }

        public CParac Copyright { get; set; }
    }
}
