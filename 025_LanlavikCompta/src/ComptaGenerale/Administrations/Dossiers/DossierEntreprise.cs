using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    /// Serialized by DataContract, so only members marked DataMember cross service boundaries, and
    /// renaming one changes the wire contract.
    /// </summary>
    [DataContract]
    public class DossierEntreprise
    {
        [DataMember]
        public String Code { get; set; }

        /// <summary>
        /// Date de référence TVA
        /// </summary>
        [DataMember]
        public Nullable<DateTime> DateReferenceTVA { get; set; }

        /// <summary>
        /// date de situation
        /// </summary>
        [DataMember]
        public Nullable<DateTime> DateSituation { get; set; }

        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// entreprise à laquelle appartient le dossier
        /// </summary>
        [DataMember]
        public Guid EntrepriseId { get; set; }

        /// <summary>
        /// L'entité correspondante est le dossier de démonstration de l'entreprise.
        /// </summary>
        [DataMember]
        public Nullable<Boolean> EstDossierDeTest { get; set; }

        /// <summary>
        /// Nullable, so "not set" stays distinct from false.
        /// </summary>
        [DataMember]
        public Nullable<bool> EstFaitGenerateurTVACalculAuto { get; set; }

        [DataMember]
        public Guid ExerciceOuvertMoulEmpruntCBId { get; set; }

		/// <summary>
		/// Data.Key marks Id as the record key.
		/// </summary>
		[DataMember]
		[Data.Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Null and an empty list are both possible after deserialization, so callers should handle
        /// either.
        /// </summary>
        [DataMember]
        public List<String> ListeCodeApplication { get; set; }

        /// <summary>
        /// Identifiant de période utilisée par moulinette Résultat prov
        ///     provisoire/definitif
        /// </summary>
        [DataMember]
        public Nullable<Guid> PeriodeSituationOuverteId { get; set; }

        [DataMember]
        public Nullable<DateTime> DateRevisionCollaboratif { get; set; }

        /// <summary>
        /// Serialized by enum member name, so a value unknown to the receiving side fails
        /// deserialization.
        /// </summary>
        [DataMember]
        public TypeDossierTransfert EtatDossierTransfPS { get; set; }

        [DataMember]
        public Nullable<DateTime> DateValidationTableauBord { get; set; }
        
        [DataMember]
        public String DossierCynebexFactId { get; set; }

        [DataMember]
        public Nullable<bool> EstEntrepriseFacturee { get; set; }
    }
}
