/*
 * Groups the criteria of a lettrage run: a starting code, two boolean modes and two nested
 * criteria objects, one by numero and one by montant; either nested object is null when it is not
 * sent.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    [DataContract]
    public class CritereLettrage
    {
        [DataMember]
        public string CodeLettrageDebut { get; set; }

        [DataMember]
        public bool EstGestionLettragePartiel { get; set; }

        [DataMember]
        public bool EstRepriseLettrageCompte { get; set; }

        [DataMember]
        public CritereLettrageParNumero CriteresParNumero { get; set; }

        [DataMember]
        public CritereLettrageParMontant CriteresParMontant { get; set; }

    }

}
