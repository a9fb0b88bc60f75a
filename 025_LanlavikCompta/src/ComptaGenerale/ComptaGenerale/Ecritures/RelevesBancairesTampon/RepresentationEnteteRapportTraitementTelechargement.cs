/*
 * Serializable header of a download processing report, usable through
 * IRepresentationEnteteRapportTraitementTelechargement: identifiers, domain, treatment type,
 * state, timing and where and by whom the run happened.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    [DataContract]
    public class RepresentationEnteteRapportTraitementTelechargement 
        : IRepresentationEnteteRapportTraitementTelechargement
    {
        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        public EnumTreatmentType TypeTraitement { get; set; }

        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Nullable, unlike Id, so a header can exist without a functional identifier.
        /// </summary>
        [DataMember]
        public Guid? IdFonctionnel { get; set; }

        [DataMember]
        public TreatmentState Etat { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value comes out as DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Also non-nullable; a run still in progress cannot leave it null and must rely on a
        /// default or placeholder value.
        /// </summary>
        [DataMember]
        public DateTime DateFin { get; set; }

        [DataMember]
        public string Titre { get; set; }

        [DataMember]
        public string CodeUtilisateur { get; set; }

        [DataMember]
        public string NomOrdinateur { get; set; }

        /// <summary>
        /// Kept as free text, not a Version object.
        /// </summary>
        [DataMember]
        public string VersionApplication { get; set; }
    }
}
