/*
 * One value row of an n-uple instance, with its cell values split by type into four lists:
 * strings, booleans, nullable doubles and nullable dates. Guid identifiers tie the row to its
 * instance, its line and its order entry. Its position, visibility and delivery flags are
 * nullable.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIInstanceNupleValeur
    /// </summary>
    public class UIInstanceNupleValeur
    {
        public List<UINupleString> ListeString { get; set; }

        public List<UINupleBool> ListeBool { get; set; }

        public List<UINupleDoubleNullable> ListeNum { get; set; }

        public List<UINupleDateTimeNullable> ListeDate { get; set; }

        public Guid OrdreValeurNupleId { get; set; }

        public System.Nullable<System.Int32> OrdreLigne { get; set; }

        public Guid InstanceNupleId { get; set; }

        public System.Nullable<System.Boolean> EstLigneVisible { get; set; }

        public Guid LigneInstanceNupleId { get; set; }

        public Guid LigneId { get; set; }

        public System.Nullable<System.Boolean> EstLigneLivree { get; set; }
    }
}
