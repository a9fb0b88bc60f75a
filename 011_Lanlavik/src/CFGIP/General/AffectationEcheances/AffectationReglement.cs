using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.AffectationEcheances
{
    /// <summary>
    /// Affectation d'un règlement à une échéance
    /// </summary>
    [DataContract]
    public class AffectationReglement : AffectationEcheance
    {
        /// <summary>
        /// Id du règlement
        /// </summary>
        [DataMember]
        public Guid ReglementId { get; set; }

        /// <summary>
        /// Montant de l'escompte
        /// </summary>
        [DataMember]
        public decimal? MontantEscompte { get; set; }

        /// <summary>
        /// Montant trop peu réglé
        /// </summary>
        [DataMember]
        public decimal? MontantTropPeuRegle { get; set; }
    }
}
