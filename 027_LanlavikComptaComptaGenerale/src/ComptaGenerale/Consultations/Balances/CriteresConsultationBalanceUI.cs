using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
    /// <summary>
    /// Critères de la consultation de balance
    /// </summary>
    public class CriteresConsultationBalanceUI
    {
        /// <summary>
        /// Id du dossier courant demandant une balance
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Type de balance à lire
        /// </summary>
        public TypeBalance TypeBalance { get; set; }

        /// <summary>
        /// Date de début de la lecture de la balance mensuelle
        /// </summary>
        public DateTime? DtConsultationDebut { get; set; }

        /// <summary>
        /// Date de fin de la lecture de la balance mensuelle
        /// </summary>
        public DateTime? DtConsultationFin { get; set; }

        /// <summary>
        /// Identifiant de la période fiscale
        /// </summary>
        public Guid? PeriodeSituationId { get; set; }

        /// <summary>
        /// Indicateur d'exclusion des à nouveau
        /// </summary>
        public bool EstANExclus { get; set; }

        /// <summary>
        /// Mode fiscal ou gestion de la consultation de balance
        /// </summary>
        public ModeFiscalGestion ModeFiscalGestion { get; set; }

        /// <summary>
        /// Code de la période ou du cycle sélectionné, ou classe de journal pour les balances à plat
        /// </summary>
        public short? CodeIntervCyclesOuClassesBalance { get; set; }

        /// <summary>
        /// Mode d'affichage/filtre des détails dans les centralisateurs
        /// </summary>
        public ModeDetailCompte ModeFiltreCptCentralisateur { get; set; }

        /// <summary>
        /// Mode d'affichage/filtre des détails dans les comptes aux détaillés
        /// </summary>
        public ModeDetailCompte ModeFiltreCptAuxDetaille { get; set; }

        /// <summary>
        /// Type des mvts à lire pour rendre la balance
        /// </summary>
        public TypeMouvemente TypeMouvemente { get; set; }

        /// <summary>
        /// Etat de visa des mouvements à prendre en compte
        /// </summary>
        public EtatCompteVisa EtatCompteVisa { get; set; }

        /// <summary>
        /// Mode de calcul du solde à afficher sur les comptes
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeSolde TypeSolde { get; set; }

        /// <summary>
        /// Mode de calcul des mouvements à comptabiliser
        /// </summary>
        public TypeCptSoldes TypeCptSoldes { get; set; }

        /// <summary>
        /// Solde de début à afficher
        /// </summary>
        public decimal? SoldeDebut { get; set; }

        /// <summary>
        /// Solde de fin à afficher
        /// </summary>
        public decimal? SoldeFin { get; set; }

        /// <summary>
        /// Cumul de début à afficher
        /// </summary>
        public decimal? CumulDebut { get; set; }

        /// <summary>
        /// Cumul de fin à afficher
        /// </summary>
        public decimal? CumulFin { get; set; }

        /// <summary>
        /// Ecart de début à afficher
        /// </summary>
        public decimal? EcartDebut { get; set; }

        /// <summary>
        /// Ecart de fin à afficher
        /// </summary>
        public decimal? EcartFin { get; set; }

        /// <summary>
        /// Compte de début de plage de numéro de compte
        /// </summary>
        public string CptDebut { get; set; }

        /// <summary>
        /// Compte de fin de plage de numéro de compte
        /// </summary>
        public string CptFin { get; set; }

        /// <summary>
        /// Définit s'il il faut récupérer les commentaires lors de la lecture de la balance
        /// </summary>
        public bool EstAffichageCommentaires { get; set; }

        /// <summary>
        /// Définit s'il il faut récupérer les visas lors de la lecture de la balance
        /// </summary>
        public bool EstAffichageVisas { get; set; }

        /// <summary>
        /// Type des sous-totaux à rendre
        /// </summary>
        public TypeSousTotaux TypeSousTotaux { get; set; }

        /// <summary>
        /// Permet de stocker l'id du contexte
        /// </summary>
        public Guid Key { get; set; }

        /// <summary>
        /// Critères de variation
        /// </summary>
        public VariationUI Variation { get; set; }

        /// <summary>
        /// Critères commentaires
        /// </summary>
        public List<CriteresCommentaireRevision> CriteresCommentaire { get; set; }
    }
}
