using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres
{
    /// <summary>
    /// Classe de critères d'éditions Grands livres
    /// </summary>
    [DataContract]
    [MessageContract]
    public class CriteresEditionGrandLivre : CriteresEditionBase
    {
        /// <summary>
        /// Position des écritures retenues
        /// </summary>
        [MessageHeader]
        [DataMember]
        public CriteresEditionPosition Position { get; set; }

        /// <summary>
        /// Visa des écritures retenues
        /// </summary>
        [MessageHeader]
        [DataMember]
        public CriteresEditionVisa Visa { get; set; }

        /// <summary>
        /// Solde des comptes retenus
        /// </summary>
        [MessageHeader]
        [DataMember]
        public CriteresEditionSolde Solde { get; set; }

        /// <summary>
        /// Mouvements des comptes retenus
        /// </summary>
        [MessageHeader]
        [DataMember]
        public CriteresEditionMouvementes Mouvements { get; set; }

        /// <summary>
        /// Verrouillage des écritures retenues
        /// </summary>
        [MessageHeader]
        [DataMember]
        public CriteresEditionVerrouilage Verrouillage { get; set; }

        /// <summary>
        /// Commentaires des écritures retenues
        /// </summary>
        [MessageHeader]
        [DataMember]
        public CriteresEditionCommentaire Commentaires { get; set; }

        /// <summary>
        /// Lettrage des mouvements retenus
        /// </summary>
        [MessageHeader]
        [DataMember]
        public EtatLettrage LettrageMouvements { get; set; }

        /// <summary>
        /// Comptes lettrables retenus
        /// </summary>
        [MessageHeader]
        [DataMember]
        public EtatCompteLettrable LettrageComptes { get; set; }

        /// <summary>
        /// Pointage des mouvements retenus
        /// </summary>
        [MessageHeader]
        [DataMember]
        public EtatPointage PointageMouvements { get; set; }

        /// <summary>
        /// Un seul compte par page
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool UnSeulCompteParPage { get; set; }

        /// <summary>
        /// Regroupement mensuel des comptes centralisés
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool RegroupementMensuelComptesCentralises { get; set; }

        /// <summary>
        /// Regroupement par compte centralisateur
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool RegroupementParCompteCentralisateur { get; set; }

        /// <summary>
        /// Comptes auxiliaires détaillés
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool ComptesAuxiliairesDetailles { get; set; }

        /// <summary>
        /// Afficher les mouvements des comptes liés
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool AfficherMouvementsComptesLies { get; set; }

        /// <summary>
        /// Exclure les écritures d'à-nouveaux
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool ExclureEcrituresANouveaux { get; set; }

        /// <summary>
        /// Reprise du solde antérieur des comptes de bilan
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool RepriseSoldeAnterieurComptesBilan { get; set; }

        /// <summary>
        /// Tri descendant
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool TriDescendant { get; set; }

        /// <summary>
        /// Premier critère de tri
        /// </summary>
        [MessageHeader]
        [DataMember]
        public CriteresTriGrandLivre? CriteresTri1 { get; set; }

        /// <summary>
        /// Deuxième critère de tri
        /// </summary>
        [MessageHeader]
        [DataMember]
        public CriteresTriGrandLivre? CriteresTri2 { get; set; }

        /// <summary>
        /// Troisième critère de tri
        /// </summary>
        [MessageHeader]
        [DataMember]
        public CriteresTriGrandLivre? CriteresTri3 { get; set; }

        /// <summary>
        /// Code journal minimum
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string JournalMini { get; set; }

        /// <summary>
        /// Code journal maximum
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string JournalMaxi { get; set; }

        /// <summary>
        /// Numéro de pièce minimum
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string PieceMini { get; set; }

        /// <summary>
        /// Numéro de pièce maximum
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string PieceMaxi { get; set; }

        /// <summary>
        /// Code lettrage minimum
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string LettrageMini { get; set; }

        /// <summary>
        /// Code lettrage maximum
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string LettrageMaxi { get; set; }

        /// <summary>
        /// Montant minimum
        /// </summary>
        [MessageHeader]
        [DataMember]
        public decimal? MontantMini { get; set; }

        /// <summary>
        /// Montant maximum
        /// </summary>
        [MessageHeader]
        [DataMember]
        public decimal? MontantMaxi { get; set; }

        /// <summary>
        /// Date de pointage minimum
        /// </summary>
        [MessageHeader]
        [DataMember]
        public DateTime? PointageMini { get; set; }

        /// <summary>
        /// Date de pointage maximum
        /// </summary>
        [MessageHeader]
        [DataMember]
        public DateTime? PointageMaxi { get; set; }

        /// <summary>
        /// Classe des critères d'éditions de comptes
        /// </summary>
        [DataMember]
        public CriteresEditionSelectionComptes CriteresEditionsSelectionCpt { get; set; }

        /// <summary>
        /// Classe des critères d'éditions d'intervalles de comptes
        /// </summary>
        [DataMember]
        public CriteresEditionSelectionIntervallesComptes CriteresEditionSelectionIntervallesCpt { get; set; }
    }
}
