using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.AffectationEcheances
{
    /// <summary>
    /// Mouvements de compte tiers générés par la comptabilisation d'une affectation de règlement
    /// </summary>
    [DataContract]
    public class ComptabilisationAffectationReglementMouvementCompteTiers
    {
        /// <summary>
        /// Id de l'affectation
        /// </summary>
        [DataMember]
        public Guid AffectationId { get; set; }

        /// <summary>
        /// Id du mouvement au crédit du bénéficiaire
        /// </summary>
        [DataMember]
        public Guid? MouvementCompteTiersBeneficiaireCreditId { get; set; }

        /// <summary>
        /// Id du mouvement au débit du payeur
        /// </summary>
        [DataMember]
        public Guid? MouvementCompteTiersPayeurDebitId { get; set; }

        /// <summary>
        /// Id du mouvement du trop peu réglé
        /// </summary>
        [DataMember]
        public Guid? MouvementCompteTiersTropPeuRegleId { get; set; }

        /// <summary>
        /// Id du mouvement de l'escompte
        /// </summary>
        [DataMember]
        public Guid? MouvementCompteTiersEscompteId { get; set; }
    }
}
