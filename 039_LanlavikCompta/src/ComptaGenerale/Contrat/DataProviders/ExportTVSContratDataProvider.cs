/*
 * Holds no data of its own. It only exposes a VehiculeDataProvider, resolved through InstanceFor
 * from that provider's Description on each read of the property.
 */
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Common.Liste.EntitiesVisuel;
using Lanlavik.ComponentModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders
{
    /// <summary>Data provider of entity ExportTVSContrat.</summary>
    public class ExportTVSContratDataProvider : BusinessDataProviderBase
    {
        #region Public instances

        public VehiculeDataProvider VehiculeDataProvider
        {
            get { return InstanceFor<VehiculeDataProvider>(VehiculeDataProvider.Description); }
        }
        #endregion
    }
} 
