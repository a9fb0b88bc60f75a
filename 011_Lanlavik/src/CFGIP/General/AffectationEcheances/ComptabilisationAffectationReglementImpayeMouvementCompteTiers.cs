using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.AffectationEcheances
{
    /// <summary>
    /// Mouvements de compte tiers générés par l'impayé d'une affectation de règlement
    /// </summary>
    [DataContract]
    public class ComptabilisationAffectationReglementImpayeMouvementCompteTiers
    {
        /// <summary>
        /// Id de l'affectation
        /// </summary>
        [DataMember]
        public Guid AffectationId { get; set; }

        /// <summary>
        /// Id du mouvement au débit du bénéficiaire
        /// </summary>
        [DataMember]
        public Guid? MouvementCompteTiersBeneficiaireDebitId { get; set; }

        /// <summary>
        /// Id du mouvement au crédit du payeur
        /// </summary>
        [DataMember]
        public Guid? MouvementCompteTiersPayeurCreditId { get; set; }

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
