namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Structure des collaborateurs temporaires
    /// </summary>
    [DataContract]
    public class CollaborateurTemporaireV1
    {
        /// <summary>
        /// Code du collaborateur 
        /// </summary>
        [DataMember(Name = "A")]
        public string CodeCollaborateur
        {
            // Wire names are A and B.
            get; set;
        }

        /// <summary>
        /// Date de fin d'adjonction du collaborateur temporaire
        /// </summary>
        [DataMember(Name = "B")]
        public DateTime DateDeFin
        {
            // Non-nullable, so an absent end date deserializes to DateTime.MinValue rather than
            // null.
            get; set;
        }
    }
}
