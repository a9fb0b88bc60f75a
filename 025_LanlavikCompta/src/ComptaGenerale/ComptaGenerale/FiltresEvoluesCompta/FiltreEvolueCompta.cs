using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    /// <summary>
    /// Filtre Evolué Tortalia
    /// </summary>
    [KnownType(typeof(TypeDenomination))]
    [DataContract]
    public class FiltreEvolueCompta
    {
        /// <summary>
        /// Condition avec formule (valeur modifiée si présente)
        /// </summary>
        [DataMember]
        public string FormuleCondition { get; set; }

        /// <summary>
        /// Opérateur de l'assistant
        /// </summary>
        [DataMember]
        public Operator OperateurAssistantFormule { get; set; }

        /// <summary>
        /// Possède un assistant
        /// </summary>
        [DataMember]
        public bool PossedeAssistant { get; set; }

        /// <summary>
        /// Possède un ou plusieurs critères non individuels
        /// </summary>
        [DataMember]
        public bool PossedeCritereNonIndiv { get; set; }

        /// <summary>
        /// possede une formule
        /// </summary>
        [DataMember]
        public bool PossedeFormule { get; set; }

        /// <summary>
        /// possede une condition avec variable et valeur à substituer
        /// </summary>
        [DataMember]
        public bool PossedeVariableDico { get; set; }

        /// <summary>
        /// L'assistant donné par les éléments critère choisis par l'utilisateur
        /// </summary>
        [DataMember]
        public List<FilterElement> AssistantCondition { get; set; }
    }
}
