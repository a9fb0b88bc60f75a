/*
 * Data contract for one sort criterion on a screen: a sort direction, a sorting formula, an
 * integer Ordre, an optional reference id and an EstRelationFiltree flag.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class RelationClasseMetierTriee
    {
        [DataMember]
        public Guid EcranId { get; set; }

        [DataMember]
        public bool EstRelationFiltree { get; set; }

        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Nullable, so a sort criterion can exist without a reference. EstRelationFiltree is
        /// stored separately, and nothing here links the two.
        /// </summary>
        [DataMember]
        public Guid? ReferenceRelationOuFiltreId { get; set; }

        [DataMember]
        public EnumSensTri SensTri { get; set; }

        [DataMember]
        public DonneeFormule FormuleTriage { get; set; }

        [DataMember]
        public int Ordre { get; set; }
    }    
}
