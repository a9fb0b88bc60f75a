/*
 * Filter settings for a vehicle list: a filtering mode, an optional vehicle Guid to exclude, and
 * optional acquisition and cession dates.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Common.Liste.EntitiesVisuel
{
    public class ListeVehiculesParams
    {
        public EnumFiltrageListeVehicule TypeFiltrage
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so leaving it unset gives null rather than Guid.Empty.
        /// </summary>
        public Nullable<Guid> VehiculeAExclure
        {
            get;
            set;
        }

        public System.Nullable<DateTime> DateAcquisition 
        {
            get;
            set;
        }

        public System.Nullable<DateTime> DateCession
        {
            get;
            set;
        }
    }
}
