/*
 * Carries one integer, NombreMouvementsARappocher, for lettrage by montant; it reads 0 when it is
 * not sent.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    [DataContract]
    public class CritereLettrageParMontant
    {
        [DataMember]
        public int NombreMouvementsARappocher { get; set; }
    }

}
