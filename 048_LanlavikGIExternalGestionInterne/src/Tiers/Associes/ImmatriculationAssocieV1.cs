namespace Lanlavik.GI.External.GestionInterne.Tiers.Associes
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Information d'un Associé
    /// </summary>
    [DataContract]
    public class ImmatriculationAssocieV1
    {
        /// <summary>
        /// Activité
        /// </summary>
        [DataMember(Name = "A")]
        public string Activite { get; set; }

        /// <summary>
        /// Activité exercée
        /// </summary>
        [DataMember(Name = "B")]
        public string ActiviteExercee { get; set; }

        /// <summary>
        /// CodeCPF
        /// </summary>
        [DataMember(Name = "C")]
        public string CodeCPF { get; set; }

        /// <summary>
        /// CodeNAF
        /// </summary>
        [DataMember(Name = "D")]
        public string CodeNAF { get; set; }

        /// <summary>
        /// Numéro de TVA intracommunautaire
        /// </summary>
        [DataMember(Name = "E")]
        public string NrTvaIntracommunitaire { get; set; }

        /// <summary>
        /// SIREN
        /// </summary>
        [DataMember(Name = "F")]
        public string Siren { get; set; }

        /// <summary>
        /// NIC
        /// </summary>
        [DataMember(Name = "G")]
        public string NIC { get; set; }

        /// <summary>
        /// Identifiant de l'établissement
        /// </summary>
        [DataMember(Name = "H")]
        public Guid EtablissementId { get; set; }
    }
}
