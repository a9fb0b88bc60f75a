using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    /// <summary>
    /// Classe des Feuilles de travail intégrées
    /// </summary>
    [DataContract]
    public class DiffusionParametrageFeuilTrv
    {
        /// <summary>
        /// Code de la feuille de travail distante à intégrer
        /// </summary>
        [DataMember]
        public string Code { get; set; }
        /// <summary>
        /// Date de dernière mise à jour de la feuille de travail distante à intégrer
        /// </summary>
        [DataMember]
        public DateTime DateMAJ { get; set; }
        /// <summary>
        /// Domaine de la feuille de travail distante à intégrer
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }
        /// <summary>
        /// Indique si la feuille de travail distante à intégrer est active
        /// </summary>
        [DataMember]
        public bool EstActif { get; set; }
        /// <summary>
        /// Identifiant de la feuille de travail distante à intégrer
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Identifiant fonctionnelle de la feuille de travail distante à intégrer
        /// </summary>
        [DataMember]
        public Guid IdFonctionnel { get; set; }
        /// <summary>
        /// Libellé de la feuille de travail distante à intégrer
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
        /// <summary>
        /// LIbellé du Perimetre de la feuille de travail distante à intégrer
        /// </summary>
        [DataMember]
        public string LibellePerimetre { get; set; }
        /// <summary>
        /// Identifiant du dossier de la feuille de travail distante à intégrer
        /// </summary>
        [DataMember]
        public Guid PerimetreId { get; set; }
        /// <summary>
        /// Type de la feuille de travail distante à intégrer
        /// </summary>
        [DataMember]
        public TypeFeuilTrv TypeFeuille { get; set; }
    }
}
