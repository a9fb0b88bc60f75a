/*
 * Two data contracts: one pairs installments with a list of statuses, the other pairs loans with
 * categories and an optional repayment stage. With no Order set, members serialize alphabetically.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Liste
{
    [DataContract]
    public class ListeEcheanceEmpruntParams
    {
        [DataMember]
        public List<EcheanceEmprunt> Echeances { get; set; }
        [DataMember]
        public List<EnumStatutEcheanceEmprunt> Statuts { get; set; }
    }

    [DataContract]
    public class ListeEmpruntParams
    {
        /// <summary>
        /// Null leaves the stage unset; the two lists are also null until assigned.
        /// </summary>
        [DataMember]
        public EnumStadeRemboursementEmprunt? StadeRemboursement { get; set; }
        [DataMember]
        public List<Emprunt> Emprunts { get; set; }
        [DataMember]
        public List<EnumCategorieEmprunt> Categories { get; set; }
    }
}
