using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Une classe contenant le récapitulatif avec les contacts qui seront joints aux emails
    /// </summary>
    [DataContract]
    public class ConteneurCarnetAdresses
    {
        /// <summary>
        /// Les contacts en "Destinataire" pour le message 
        /// </summary>
        [DataMember(Name = "A")]
        public List<string> Destinataire { get; set; }

        /// <summary>
        /// Les contacts en "Cc" pour le message 
        /// </summary>
        [DataMember(Name = "B")]
        public List<string> Cc { get; set; }

        /// <summary>
        /// Les contacts en "Cci" pour le message 
        /// </summary>
        [DataMember(Name = "C")]
        public List<string> Cci { get; set; }
    }
}
