/*
 * Data contract for one target of a reassignment rule: a formula for the target data and a formula
 * for the target value.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class ParamCibleRegleReaffectation
    {
        [DataMember]
        public DonneeFormule DonneeFormuleDonneeCibleEvenement { get; set; }
        [DataMember]
        public DonneeFormule DonneeFormuleValeurCibleEvenement { get; set; }
    }
}
