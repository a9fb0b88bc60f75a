/*
 * Serialized description of a display condition: condition text from an assistant and from a
 * formula, plus booleans recording which parts are present.
 */
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Représente une condition d'affichage pour la gestion des révisions
    /// </summary>
    [DataContract]
    public class VersionProgTravailCondiAffichage
    {
        [DataMember]
        public string AssistantCondition { get; set; }
        [DataMember]
        public string FormuleCondition { get; set; }
        [DataMember]
        public bool OperateurAssistantFormule { get; set; }
        /// <summary>
        /// These Possede flags are separate members; nothing here keeps them consistent with the
        /// condition strings above.
        /// </summary>
        [DataMember]
        public bool PossedeAssistant { get; set; }
        [DataMember]
        public bool PossedeCritereNonIndiv { get; set; }
        [DataMember]
        public bool PossedeFormule { get; set; }
        [DataMember]
        public bool PossedeVariableDico { get; set; }

    }
}
