using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.AffectationEcheances
{
    /// <summary>
    /// Mouvements de compte tiers générés par la comptabilisation d'un règlement
    /// </summary>
    [DataContract]
    public class ComptabilisationReglementMouvementCompteTiers
    {
        /// <summary>
        /// Id du mouvement au crédit du payeur
        /// </summary>
        [DataMember]
        public Guid? MouvementCompteTiersPayeurCreditId { get; set; }

        /// <summary>
        /// Id du mouvement du trop réglé
        /// </summary>
        [DataMember]
        public Guid? MouvementCompteTiersTropRegleId { get; set; }

        /// <summary>
        /// Mouvements générés pour chaque affectation du règlement
        /// </summary>
        [DataMember]
        public List<ComptabilisationAffectationReglementMouvementCompteTiers> ListeAffectationMouvementCompteTiers { get; set; }
    }
}
