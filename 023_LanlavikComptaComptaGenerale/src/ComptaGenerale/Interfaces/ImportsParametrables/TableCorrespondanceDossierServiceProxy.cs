/*
 * Binds ITableCorrespondanceDossierService through ServiceProviderHelper; no members are declared
 * beyond the parameterless constructor that calls base.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    public class TableCorrespondanceDossierServiceProxy : ServiceModel.ServiceProviderHelper<ITableCorrespondanceDossierService>
    {
        public TableCorrespondanceDossierServiceProxy() : base()
        {
        }
    }
}
