/*
 * Data contract for a filtered business-class relation, with a label, a description, a filtering
 * formula and a delivery flag. Its EcranId is nullable, unlike the one in
 * RelationClasseMetierTriee, so a filtered relation need not belong to a screen.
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
    public class RelationClasseMetierFiltree
    {

        [DataMember]
        public Guid? EcranId { get; set; }

        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public Guid PerimetreId { get; set; }

        [DataMember]
        public Guid RelationClasseMetierId { get; set; }

        /// <summary>
        /// A plain bool despite its Type prefix, so only two states exist.
        /// </summary>
        [DataMember]
        public bool TypeUnitaire { get; set; }

        [DataMember]
        public DonneeFormule FormuleFiltrage { get; set; }

        [DataMember]
        public bool EstLivree { get; set; }

        [DataMember]
        public string Description { get; set; }
    }

}
