/*
 * Binds IHistoriqueSynchronisationHorsDossierService through ServiceProviderHelper; the
 * parameterless constructor hands construction to the base unchanged.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class HistoriqueSynchronisationHorsDossierServiceProxy : ServiceModel.ServiceProviderHelper<IHistoriqueSynchronisationHorsDossierService>
    {
        public HistoriqueSynchronisationHorsDossierServiceProxy() : base()
        {
        }
    }
}
