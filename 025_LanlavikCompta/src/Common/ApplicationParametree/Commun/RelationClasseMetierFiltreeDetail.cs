using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Relation classe métier filtrée transmise avec son détail
    /// </summary>
    [Serializable]
    [DataContract(Name = "RCMFD")]
    public class RelationClasseMetierFiltreeDetail : RelationClasseMetierFiltreePourUtilisation
    {
    }
}
