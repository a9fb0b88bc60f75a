using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Classe contenant l'id de l'interlocuteur et son type 
    /// </summary>
    public class InterlocuteurCarnetAdresses
    {
        /// <summary>
        /// Identifiant de l'interlocuteur
        /// </summary>
        [DataMember(Name = "A")]
        public Guid IdInterlocuteur { get; set; }

        /// <summary>
        /// Type (collaborateur, entreprise, etc.) de l'interlocuteur
        /// </summary>
        [DataMember(Name = "B")]
        public TypeTiers TypeInterlocuteur { get; set; }
    }
}
