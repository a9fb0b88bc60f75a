using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Activity branch chosen in an update scenario; ListeScenarioActualisationActiviteCode only
    /// matters for this axis.
    /// </summary>
    [DataContract]
    public class ScenarioActualisationAxe
    {
        /// <summary>
        /// Code fonctionnel du branchement d'activité
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Indicateur MAj activité du scénario d'actualisation
        /// </summary>
        [DataMember]
        public bool EstMajActivite { get; set; }

        /// <summary>
        /// Liste des activités du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<string> ListeScenarioActualisationActiviteCode { get; set; }
    }
}
