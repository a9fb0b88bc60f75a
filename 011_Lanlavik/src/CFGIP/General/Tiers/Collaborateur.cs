using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Clase de manipulation de données de la table T_CLB_COLLABORATEUR
    /// </summary>
    [DataContract]
    public class Collaborateur : PersonnePhysique
    {
        /// <summary>
        /// Code du collaborateur
        /// </summary>
        [DataMember(Name = "CA")]
        public string Code { get; set; }

        /// <summary>
        /// Mot de passe du collaborateur (chiffré)
        /// </summary>
        [DataMember(Name = "CC")]
        public string Password { get; set; }

        /// <summary>
        /// Périmètre du collaborateur
        /// </summary>
        [DataMember(Name = "CD")]
        public Guid? PerimetreId { get; set; }

        /// <summary>
        /// Commentaire
        /// </summary>
        [DataMember(Name = "CE")]
        public string Commentaire { get; set; }
    }
}
