using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.AffectationEcheances
{
    /// <summary>
    /// Mouvements de compte tiers générés par l'impayé d'un règlement
    /// </summary>
    [DataContract]
    public class ComptabilisationReglementImpayeMouvementCompteTiers
    {
        /// <summary>
        /// Id du mouvement au débit du payeur
        /// </summary>
        [DataMember]
        public Guid? MouvementCompteTiersPayeurDebitId { get; set; }

        /// <summary>
        /// Id du mouvement du trop réglé
        /// </summary>
        [DataMember]
        public Guid? MouvementCompteTiersTropRegleId { get; set; }

        /// <summary>
        /// Mouvements générés pour chaque affectation du règlement impayé
        /// </summary>
        [DataMember]
        public List<ComptabilisationAffectationReglementImpayeMouvementCompteTiers> ListeAffectationMouvementCompteTiers { get; set; }
    }
}
