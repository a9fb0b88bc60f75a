/*
 * Binds IDoublonCompteBancaireService through ServiceProviderHelper; the class declares only a
 * constructor that calls the base with no arguments.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public class DoublonCompteBancaireServiceProxy : ServiceModel.ServiceProviderHelper<IDoublonCompteBancaireService>
    {
        public DoublonCompteBancaireServiceProxy() : base()
        {
        }
    }
}
