/*
 * Holds the options of a délettrage run as a data contract: a start and an end lettrage code plus
 * three boolean switches; any switch that is not sent deserializes as false and any code as null.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    [DataContract]
    public class CritereDelettrage
    {
        [DataMember]
        public string CodeLettrageDebut { get; set; }

        [DataMember]
        public string CodeLettrageFin { get; set; }

        [DataMember]
        public bool ReinitialiserCodeLettrageCompte { get; set; }

        [DataMember]
        public bool SupprimerLettragePartiel { get; set; }

        [DataMember]
        public bool SupprimerLettrageSpecial { get; set; }
    }
}
