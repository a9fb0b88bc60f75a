/*
 * Result of a check for a higher register number: a flag, the number found, and the code of the
 * client concerned.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ResultatVerificationNumeroRegistreSuperieur
    {
        [DataMember]
        public bool ExisteNumeroRegistreSuperieur { get; set; }

        [DataMember]
        public int NumeroRegistreSuperieur { get; set; }

        [DataMember]
        public string CodeClientConcerne { get; set; }
    }
}
