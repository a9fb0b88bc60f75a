/*
 * Serializable data contract for one auto-instantiation setting: the business class and perimeter
 * it targets, the optional screen, triggering class and tree it is tied to, and the event that
 * triggers it. Its parameters travel with it as a list of child ParamAutoInstanciation objects.
 */
using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Streaming;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class AutoInstanciation
    {
        [Key]
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public Guid ClasseMetierId { get; set; }
        [DataMember]
        public Guid PerimetreId { get; set; }
        [DataMember]
        public Guid? EcranId { get; set; }
        [DataMember]
        public Guid? ClasseMetierDeclencheurId { get; set; }
        [DataMember]
        public Guid? ArbreId { get; set; }
        [DataMember]
        public EnumTypeEvenementDeclencheur ActionDeclenchement { get; set; }
        /// <summary>
        /// Child parameters. Each one carries its own AutoInstanciationId, and nothing in this
        /// class keeps that value in step with Id.
        /// </summary>
        [DataMember]
        public List<ParamAutoInstanciation> ListeParamAutoInstanciation { get; set; }
        [DataMember]
        public bool EstLivre { get; set; }
    }
}
