using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
	/// <summary>
    /// Classe pour un mouvement lettré
    /// </summary>
	[DataContract]
	public class MouvementLettreEchangesPrest
    {
        #region Properties

        /// <summary>
        /// Identitant Dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du compte
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Indique si le mouvement existe déjà
        /// </summary>
        [DataMember]
        public Boolean EstMouvementDejaExistant { get; set; }

        /// <summary>
        /// Indicateur de lettrage
        /// </summary>
        [DataMember]
        public Int32 IndicateurLettrage { get; set; }

        /// <summary>
        /// Code lettrage
        /// </summary>
        [DataMember]
        public String CodeLettrage { get; set; }

        /// <summary>
        /// Date de l'écriture
        /// </summary>
        [DataMember]
        public DateTime DateEcriture { get; set; }

        /// <summary>
        /// Position de l'écriture dans le fichier
        /// </summary>
        [DataMember]
        public PositionElementDansFichierCOFTW PositionEcriture { get; set; }

        /// <summary>
        /// Solde
        /// </summary>
        [DataMember]
        public Decimal? Solde { get; set; }

        #endregion Properties
    }
}
