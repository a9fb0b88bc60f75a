using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    /// <summary>
    /// Période.
    /// </summary>
    [DataContract]
    public class Periode
    {
        /// <summary>
        /// Commentaire.
        /// </summary>
        [DataMember]
        public string Commentaire { get; set; }

        /// <summary>
        /// Dossier Id.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Date de fin.
        /// </summary>
        [DataMember]
        public DateTime DtFin { get; set; }

        /// <summary>
        /// Date transfert lignes de stock.
        /// </summary>
        [DataMember]
        public DateTime? DtTransfertLignesStock { get; set; }

        /// <summary>
        /// Si la période a été modifié du point de vue flux lignes de stock.
        /// </summary>
        [DataMember]
        public bool EstModifLigneStock { get; set; }

        /// <summary>
        /// Indique si la période est une situation.
        /// </summary>
        [DataMember]
        public bool EstSituation { get; set; }

        /// <summary>
        /// Id de l'état de la période.
        /// </summary>
        [DataMember]
        public EtatPeriode EtatPeriodeId { get; set; }

        /// <summary>
        /// Exercice Id.
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Fonctionnel Id.
        /// </summary>
        [DataMember]
        public Guid? FonctionnelId { get; set; }

        /// <summary>
        /// Id de la période.
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé de la période.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Mode génération situations.
        /// </summary>
        [DataMember]
        public ModeAlimentationSituation? ModeAlimentationSituId { get; set; }

        /// <summary>
        /// Nombre d'écritures.
        /// </summary>
        [DataMember]
        public int NbEcriture { get; set; }

        /// <summary>
        /// Informations de visa de la période.
        /// </summary>
        [DataMember]
        public PerioVisa PerioVisa { get; set; }

        /// <summary>
        /// Indique s'il existe en archivage des écritures pour cette période.
        /// </summary>
        [DataMember]
        public bool PossedeArchivEcri { get; set; }

        /// <summary>
        /// Indique si la période a été traitée en mode clôture harmonisée.
        /// </summary>
        [DataMember]
        public bool EstHarmonisation { get; set; }
    }
}
