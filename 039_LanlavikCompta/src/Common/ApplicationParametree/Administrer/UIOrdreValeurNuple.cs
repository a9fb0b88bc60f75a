/*
 * Places a value row within an n-uple instance. It holds the nullable OrdreLigne position and the
 * ids of the entry, its perimeter, line instance, instance and line.
 * UIInstanceNupleDonneeDefinition lists these in ListeOrdreValeur.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIOrdreValeurNuple
    /// </summary>
    public class UIOrdreValeurNuple
    {
        public Guid Id { get; set; }

        public System.Nullable<int> OrdreLigne { get; set; }

        public Guid PerimetreId { get; set; }

        public Guid LigneInstanceNupleId { get; set; }

        public Guid InstanceNupleId { get; set; }

        public Guid LigneId { get; set; }
    }
}
