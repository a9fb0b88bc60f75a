/*
 * Display row pairing a Droit with a role code and label, plus current and initial active flags.
 */
namespace Lanlavik.CFGIP.General.Parametres.Droits
{
    public class DroitVisuel
    {
        public Droit Droit { get; set; }

        public string RoleCode { get; set; }

        public string RoleLibelle { get; set; }

        public bool EstActif { get; set; }

        public bool EstActifInitial { get; set; }
    }
}
