namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Information d'un collaborateur de mission supplémentaire
    /// </summary>
    [DataContract]
    public class CollaborateurSupplementaireV1
    {
        /// <summary>
        /// Code du collaborateur
        /// </summary>
        [DataMember(Name = "A")]
        public string CodeCollaborateur
        {
            // Refers to a staff member by code, as ClientV3's mission slots do. The wire names are
            // A to C.
            get; set;
        }

        /// <summary>
        /// Compétence
        /// </summary>
        [DataMember(Name = "B")]
        public string CodeCompetence
        {
            get; set;
        }

        /// <summary>
        /// Compétence de type collaborateur
        /// </summary>
        [DataMember(Name = "C")]
        public string CodeTypeCompetence
        {
            get; set;
        }
    }
}
