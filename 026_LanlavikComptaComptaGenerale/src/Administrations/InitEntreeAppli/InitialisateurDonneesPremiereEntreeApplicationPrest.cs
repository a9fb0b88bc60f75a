/*
 * Gives the base first-entry result unchanged: folder entry requested, folder selection opened,
 * with no further checks.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.InitEntreeAppli
{
    public class InitialisateurDonneesPremiereEntreeApplicationPrest : InitialisateurDonneesPremiereEntreeApplicationBase
    {
        public override BusinessResult<Compta.Common.ResultatInitialisationDonneesPremiereEntreeApplication> Initialiser()
        {
            return base.Initialiser();
        }
    }
}
