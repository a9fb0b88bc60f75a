using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GC.External.GestionCom.Compta.Harmonisation
{
    /// <summary>
    /// Harmonisation des journaux de la gestion commerciale.
    /// </summary>
    [DataContract]
    public class HarmoniserJournauxV1
    {
        /// <summary>
        /// Nouveau code de chaque ancien code.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> DicoAncienNouveauCode { get; set; } = new Dictionary<string, string>();
    }
}
