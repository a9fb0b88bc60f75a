/*
 * One application period of an n-uple instance, keyed by its nullable start date, with the value
 * rows for that period, a label and a delivery flag. It implements IDateApplication, so it can be
 * passed wherever that interface is expected.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIInstanceNuplePeriode
    /// </summary>
    public class UIInstanceNuplePeriode : IDateApplication
    {
        public Guid InstanceNupleId { get; set; }

        public System.Nullable<DateTime> DateDebutApplication { get; set; }

        public List<UIInstanceNupleValeur> ListeUIInstanceNupleValeur { get; set; }

        public string Libelle { get; set; }

        public System.Nullable<System.Boolean> EstLivree { get; set; }
    }
}
