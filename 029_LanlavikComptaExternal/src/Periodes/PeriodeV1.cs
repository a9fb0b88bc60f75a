using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Periodes;

namespace Lanlavik.Compta.External.Periodes
{
    /// <summary>
    /// Période d'un exercice échangée par le service externe des périodes
    /// </summary>
    [DataContract]
    public class PeriodeV1
    {
        /// <summary>
        /// Identifiant de la période
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Identifiant fonctionnel
        /// </summary>
        [DataMember]
        public Guid? FonctionnelId { get; set; }

        /// <summary>
        /// Libellé de la période
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Date de fin de la période
        /// </summary>
        [DataMember]
        public DateTime DtFin { get; set; }

        /// <summary>
        /// La période est une période de situation
        /// </summary>
        [DataMember]
        public bool EstSituation { get; set; }

        /// <summary>
        /// Etat de la période
        /// </summary>
        [DataMember]
        public EtatPeriodeV1 EtatPeriode { get; set; }

        /// <summary>
        /// Mode d'alimentation de la situation
        /// </summary>
        [DataMember]
        public ModeAlimentationSituationV1? ModeAlimentationSituation { get; set; }

        /// <summary>
        /// Visa de la période
        /// </summary>
        [DataMember]
        public PerioVisaV1 PerioVisa { get; set; }
    }
}
