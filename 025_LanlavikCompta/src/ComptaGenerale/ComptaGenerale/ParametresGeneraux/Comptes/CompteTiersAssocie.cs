using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Tiers (entreprise) associé à un compte auxiliaire.
    /// </summary>
    [DataContract]
    public class CompteTiersAssocie
    {
        /// <summary> Identifiant. </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Identifiant de l'exercice. </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary> Identifiant du compte. </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary> Dénomination du tiers. </summary>
        [DataMember]
        public string Denomination { get; set; }

        /// <summary> Numéro SIREN. </summary>
        [DataMember]
        public string Siren { get; set; }

        /// <summary> Numéro de TVA intracommunautaire. </summary>
        [DataMember]
        public string TvaIntraCommunautaire { get; set; }

        /// <summary> Numéro interne de classement. </summary>
        [DataMember]
        public string NumeroInterneClassement { get; set; }

        /// <summary> Code postal. </summary>
        [DataMember]
        public string CodePostal { get; set; }

        /// <summary> Commune. </summary>
        [DataMember]
        public string Commune { get; set; }
    }
}
