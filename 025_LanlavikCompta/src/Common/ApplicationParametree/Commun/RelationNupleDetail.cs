using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Relation n-uple transmise avec son détail
    /// </summary>
    [DataContract(Name = "RNUD")]
    [Serializable]
    public class RelationNupleDetail : RelationNuplePourUtilisation
    {
    }
}
