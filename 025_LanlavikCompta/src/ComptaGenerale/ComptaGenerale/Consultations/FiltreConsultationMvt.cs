using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Contient les filtres permettant de restreindre les comptes et les écritures lors de la consultation
    /// </summary>
    [MessageContract]
    public class FiltreConsultationMvt
    {
        /// <summary>
        /// Date minimum prise en compte dans filtre dates (GL)
        /// </summary>
        [MessageHeader]
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Date maximum prise en compte dans filtre dates (GL)
        /// </summary>
        [MessageHeader]
        public DateTime? DateFin { get; set; }

        /// <summary>
        /// Contient le Guid du dossier
        /// </summary>
        [MessageHeader]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Contient la fonctionnalité concernée
        /// </summary>
        [MessageHeader]
        public ConsultationMvtFonctionnalite Fonctionnalite { get; set; }

        /// <summary>
        /// Permet de récupérer les mouvements allant d'une période à une autre (situation et rapport de révision)
        /// </summary>
        [MessageHeader]
        public Guid? PeriodeSituationId { get; set; }
        /// <summary>
        /// Dans le cadre d'édition des consultations, contient l'écriture sélectionnée (détail des modèles associés à une écriture) : 
        /// Exemple, journée comptable sur une unité précise, on mettre à file de l'unité la ligne d'écriture précise pour restreindre la sélection
        /// </summary>
        [MessageHeader]
        public Guid? EcritureId { get; set; }
        /// <summary>
        /// Contient les filtres pour le journal
        /// </summary>
        [MessageHeader]
        public FiltresConsultationMvtJnl FiltresJournal { get; set; }
        /// <summary>
        /// Contient les filtres pour le recherche ecriture
        /// </summary>
        [MessageHeader]
        public FiltresConsultationMvtRechEcri FiltresRechercheEcriture { get; set; }
        /// <summary>
        /// Contient les filtres pour le grand livre
        /// </summary>
        [MessageHeader]
        public FiltresConsultationMvtGL FiltresGrandLivre { get; set; }
        /// <summary>
        /// Contient les filtres pour divers autres comme edition mois consulté
        /// </summary>
        [MessageHeader]
        public FiltreConsultationComplementaire FiltresComplementaire { get; set; }
    }
}
