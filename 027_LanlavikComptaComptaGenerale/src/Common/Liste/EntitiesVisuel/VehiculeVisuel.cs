/*
 * Display row for one vehicle keyed by Guid Id, with registration, label, optional acquisition and
 * cession dates, and a nullable AssujettiTVS flag.
 */
using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.Liste.EntitiesVisuel
{
    public class VehiculeVisuel
    {
        [Key]
        public Guid Id { set; get; }

        public string Immatriculation { set; get; }

        public string Libelle { set; get; }

        public Nullable<DateTime> DateAcquisition { set; get; }

        public Nullable<DateTime> DateCession { set; get; }

        public Nullable<Boolean> AssujettiTVS { set; get; }
    }
}
