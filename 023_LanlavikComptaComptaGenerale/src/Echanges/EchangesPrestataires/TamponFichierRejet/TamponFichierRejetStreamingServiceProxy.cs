/*
 * Binds ITamponFichierRejetStreamingService through ServiceProviderHelper; the constructor
 * forwards to the base and the class adds no members.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.TamponFichierRejet
{
    public class TamponFichierRejetStreamingServiceProxy : ServiceModel.ServiceProviderHelper<ITamponFichierRejetStreamingService>
    {
        public TamponFichierRejetStreamingServiceProxy() : base()
        {
        }
    }
}
