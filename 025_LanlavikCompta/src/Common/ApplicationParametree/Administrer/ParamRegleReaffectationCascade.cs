/*
 * One reassignment rule attached to a screen: a source formula, a list of targets and a list of
 * deletion rules. EnsembleListesReglesOrigineDeclenchement tracks added, modified and deleted
 * items of exactly these three element types.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class ParamRegleReaffectationCascade
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }
        [DataMember]
        public Guid EcranId { get; set; }
        [DataMember]
        public DonneeFormule DonneeFormuleSourceEvenement { get; set; }
        [DataMember]
        public List<ParamCibleRegleReaffectation> ListeCiblesEvenement { get; set; }
        [DataMember]
        public List<ParamRegleSuppression> ListeReglesSuppression { get; set; }
    }
}
