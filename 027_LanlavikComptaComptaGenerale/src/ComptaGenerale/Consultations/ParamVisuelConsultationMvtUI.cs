using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Classe décrivant les paramètres de visualisation d'une consultation des mouvements
    /// </summary>
    public class ParamVisuelConsultationMvtUI
    {
        /// <summary>
        /// Indique si la consultation est appelée depuis une application externe
        /// </summary>
        public bool EstDepuisApplicationExterne { get; set; }

        /// <summary>
        /// Indique si l'on souhaite afficher l'onglet Activité.
        /// </summary>
        public bool EstPresentActivite { get; set; }

        /// <summary>
        /// Indique s'il faut afficher les informations de la colonne "Consommé"
        /// </summary>
        public bool EstPresentConsomme { get; set; }
        /// <summary>
        /// Indique si les dates d'opérations doivent être affichées en plus des dates
        /// </summary>
        public bool EstPresentDateOperation { get; set; }

        /// <summary>
        /// Indique s'il faut afficher une colonne Devise
        /// </summary>
        public bool EstPresentDevise { get; set; }

        /// <summary>
        /// Indique s'il faut afficher les informations de la colonne "En cours"
        /// </summary>
        public bool EstPresentEnCours { get; set; }

        /// <summary>
        /// Indique s'il faut afficher les informations de la colonne "En magasin"
        /// </summary>
        public bool EstPresentEnMagasin { get; set; }

        /// <summary>
        /// Indique s'il faut afficher l'état de la ligne
        /// </summary>
        public bool EstPresentEtat { get; set; }

        /// <summary>
        /// Indique s'il faut afficher l'indicateur de lettrage
        /// </summary>
        public bool EstPresentIndicateurLettrage { get; set; }

        /// <summary>
        /// Indique s'il faut afficher l'indicateur de pointage
        /// </summary>
        public bool EstPresentIndicateurPointage { get; set; }

        /// <summary>
        /// Indique s'il faut afficher une colonne Quantité de ventilation de la ligne,
        /// ou l'inverse de Quantité Provenance
        /// </summary>
        public bool EstPresentQuantiteVentilation { get; set; }

        /// <summary>
        /// Indique s'il faut afficher une colonne Solde Progressif
        /// </summary>
        public bool EstPresentSoldeProgressif { get; set; }

        /// <summary>
        /// Indique s'il faut afficher une autre colonne pour les informations sur la ligne précédente,
        /// la ligne de l'autre compte (cas particulier Sumex AGGREGE, sinon la ligne du compte papa)
        /// </summary>
        public bool EstPresentSurColonne { get; set; }

        /// <summary>
        /// Indique s'il faut afficher les sous totaux globaux des mouvements sur la consultation
        /// </summary>
        public bool EstPresentTotalisationGlobale { get; set; }

        /// <summary>
        /// Indique s'il faut afficher le total des montants HT
        /// </summary>
        public bool EstPresentTotalMontantHT { get; set; }

        /// <summary>
        /// Indique s'il faut afficher le total du PU
        /// </summary>
        public bool EstPresentTotalPU { get; set; }

        /// <summary>
        /// Indique s'il faut afficher le total de la quantité
        /// </summary>
        public bool EstPresentTotalQuantite { get; set; }

        /// <summary>
        /// Indique s'il faut afficher le total de la quantité sur les lignes sélectionnés
        /// </summary>
        public bool EstPresentTotalQuantiteEnSelection { get; set; }

        /// <summary>
        /// Indique si l'on souhaite afficher la date uniquement (Demandé par les cabinets)
        /// </summary>
        public bool EstToujoursPresentDate { get; set; }

        /// <summary>
        /// Info bulbe assiette Consommé
        /// </summary>
        public string InfoBulleAssietteConsomme { get; set; }

        /// <summary>
        /// Info bulbe assiette en cours
        /// </summary>
        public string InfoBulleAssietteEnCours { get; set; }

        /// <summary>
        /// Info bulbe assiette en magasin
        /// </summary>
        public string InfoBulleAssietteEnMagasin { get; set; }

        /// <summary>
        /// Info bulbe pourcentage en cours
        /// </summary>
        public string InfoBullePourcentageEnCours { get; set; }

        /// <summary>
        /// Clé
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Libellé de la commande permettant d'affecter XXX%
        /// </summary>
        public string LibelleCommandeAffecterCentPourcEnCours { get; set; }

        /// <summary>
        /// Libellé de la colonne assiette
        /// </summary>
        public string LibelleEnteteAssiette { get; set; }

        /// <summary>
        /// Libellé de l’entête de la grille des consultations : Date
        /// </summary>
        public string LibelleEnteteDate1 { get; set; }

        /// <summary>
        /// Libellé de l’entête de la grille des consultations : Valeur
        /// </summary>
        public string LibelleEnteteDate2 { get; set; }

        /// <summary>
        /// Libellé de l’entête de la grille de consultation : No Pcp
        /// </summary>
        public string LibelleEnteteNumero { get; set; }

        /// <summary>
        /// Libellé de l’entête de la grille des consultations : PU
        /// </summary>
        public string LibelleEntetePU1 { get; set; }

        /// <summary>
        /// Libellé de l’entête de la grille des consultations : PC
        /// </summary>
        public string LibelleEntetePU2 { get; set; }

        /// <summary>
        /// Libellé de l’entête de la grille des consultations : QTE
        /// </summary>
        public string LibelleEnteteQuantite1 { get; set; }

        /// <summary>
        /// Libellé de l’entête de la grille des consultations : QTE
        /// </summary>
        public string LibelleEnteteQuantite2 { get; set; }

        /// <summary>
        /// Libellé de la colonne sur colonne '% en cours'
        /// </summary>
        public string LibelleEnteteSurColonneEnCours { get; set; }
    }
}
