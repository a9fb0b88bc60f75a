using System;
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences
{
    /// <summary>
    /// Each preference value is tagged with a PrefEmprunt identifier through PrefEmpruntAttribute;
    /// the matching EstXxxObligatoire flag carries no attribute and only records whether that
    /// setting is mandatory. Nullable values can express "not set", except CtrlEcartAss and
    /// CtrlEcartPrest, which are plain bool and default to false. When adding a preference, add the
    /// valued property with its attribute and its Est...Obligatoire companion, and keep the enum
    /// identifier equal to the property name as every existing pair does.
    /// </summary>
    public class CO_PrefEmprunt
    {
        // Choix gere
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.ChoixListeGere)]
        public List<EnumCategorieEmprunt> ChoixListeGere { get; set; }

        // Cloture dossier si non vise
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.ClotureSiNonVise)]
        public bool? ClotureSiNonVise { get; set; }

        // Compte dette financiere
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.CptDetteFinanciere)]
        public string CptDetteFinanciere { get; set; }

        // Creation automatique du radical lors de la creation de la comptabilite générale
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.CreationRadicalPC)]
        public bool? CreationRadicalPC { get; set; }

        // Verifier l'ecart entre le montant emprunte et le sigle immeubilisation
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.CtrlEcartAss)]
        public bool CtrlEcartAss { get; set; }

        // Verifier l'ecart entre le montant emprunte et la somme des echeances en cours
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.CtrlEcartCapitalVisa)]
        public bool? CtrlEcartCapitalVisa { get; set; }

        // Verifier l'ecart entre le montant emprunte et la primitive alimentee par les ecritures
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.CtrlEcartPrest)]
        public bool CtrlEcartPrest { get; set; }

        // Choix gere
        public bool EstChoixListeGereObligatoire { get; set; }

        // Cloture dossier si non vise
        public bool EstClotureSiNonViseObligatoire { get; set; }

        // Compte dette financiere
        public bool EstCptDetteFinanciereObligatoire { get; set; }

        // Creation automatique du radical lors de la creation de la comptabilite générale
        public bool EstCreationRadicalPCObligatoire { get; set; }

        // Verifier l'ecart entre le montant emprunte et le sigle immeubilisation
        public bool EstCtrlEcartAssObligatoire { get; set; }

        // Verifier l'ecart entre le montant emprunte et la somme des echeances en cours
        public bool EstCtrlEcartCapitalVisaObligatoire { get; set; }

        // Verifier l'ecart entre le montant emprunte et la primitive alimentee par les ecritures
        public bool EstCtrlEcartPrestObligatoire { get; set; }

        // Gere l'analytique sur ecritures
        public bool EstGestionAnaEcritureRembtObligatoire { get; set; }

        // Choix du suivi analytique sur les écritures de clôture
        public bool EstGestionAnaODClotureObligatoire { get; set; }

        // Gere l'arrondi des changes
        public bool EstGestionArrondiChgeObligatoire { get; set; }

        // Gere les immobilisations associées
        public bool EstGestionAssObligatoire { get; set; }

        // Calculer les changes des immobilisations associees
        public bool EstGestionCalculChgeAssObligatoire { get; set; }

        // Calculer les changes des frais
        public bool EstGestionCalculChgeFraisObligatoire { get; set; }

        // Gere les categories d'emprunt
        public bool EstGestionCategorieObligatoire { get; set; }

        // Utiliser un compte de retard specifique pour la part du remboursement correspondant au capital
        public bool EstGestionEcritureCapitalRetardObligatoire { get; set; }

        // Utiliser un compte de retard specifique pour la part du remboursement correspondant aux interets
        public bool EstGestionEcritureInteretRetardObligatoire { get; set; }

        // Gerer les contreparties pour les ecritures associees
        public bool EstGestionEcritureRembtAssocieObligatoire { get; set; }

        // Gerer les contreparties pour les ecritures
        public bool EstGestionEcritureRembtObligatoire { get; set; }

        // Gerer les comptes de contrepartie pour les ecritures d'ordre
        public bool EstGestionEcritureRembtEcheanceObligatoire { get; set; }

        // Gere les frais associés
        public bool EstGestionFraisObligatoire { get; set; }

        // Vérifier les emprunts par groupe (sur devise)
        public bool EstGestionGroupeObligatoire { get; set; }

        // Gerer les contreparties pour les interets non deductibles
        public bool EstGestionInteretNonDeductibleObligatoire { get; set; }

        // Gere les modes de remboursement des emprunts
        public bool EstGestionModeRembtObligatoire { get; set; }

        // Gere le numero d'ordre
        public bool EstGestionNumeroOrdreObligatoire { get; set; }

        // Utiliser l'objet lors des comptabilisations
        public bool EstGestionObjetObligatoire { get; set; }

        // Gerer les contreparties pour les ods d'entree et de sortie
        public bool EstGestionODClotureAssocieObligatoire { get; set; }

        // Gerer les contreparties pour les ods d'entree et de sortie
        public bool EstGestionODClotureEntrObligatoire { get; set; }

        // Tenir compte des échéances a moins d'un an et à plus d'un an lors de la génération d'un état financier 
        public bool EstGestionTransfertLiasseObligatoire { get; set; }

        // Code du journal par défaut
        public bool EstJournalEcritureRembtAssocieObligatoire { get; set; }

        // Code du journal par défaut
        public bool EstJournalEcritureRembtObligatoire { get; set; }

        // Code du journal par défaut pour les écritures associées
        public bool EstJournalEcritureRembtSitAssocieObligatoire { get; set; }

        // Code du journal par défaut pour les écritures
        public bool EstJournalEcritureRembtSitObligatoire { get; set; }

        // Code du journal par défaut
        public bool EstJournalODClotureExtAssocieObligatoire { get; set; }

        // Code du journal par défaut
        public bool EstJournalODClotureExtEntrObligatoire { get; set; }

        // Code du journal par défaut
        public bool EstJournalODClotureSitAssocieObligatoire { get; set; }

        // Code du journal par défaut
        public bool EstJournalODClotureSitEntrObligatoire { get; set; }

        // Libelle par défaut de l'en-tete des ECRITURES
        public bool EstLibelleEnteteEcritureRembtObligatoire { get; set; }

        // Libelle par défaut de l'en-tete des ODs
        public bool EstLibelleEnteteODClotureObligatoire { get; set; }

        // Libelle par défaut du mouvement des ECRITURES
        public bool EstLibelleMvtEcritureRembtObligatoire { get; set; }

        // Libelle par défaut du mouvement des ODs
        public bool EstLibelleMvtODClotureObligatoire { get; set; }

        // Liste des radicaux exclus (séparateur [;])
        public bool EstListeRadicalExcluComptaObligatoire { get; set; }

        // Liste des radicaux qui sont non controlees
        public bool EstListeRadicalNonControleObligatoire { get; set; }

        // Mode comptabilisation des écritures d'ordre
        public bool EstModeComptaEcritureODClotureIdObligatoire { get; set; }

        // Mode de remboursement standard
        public bool EstModeRembtEmpruntIdObligatoire { get; set; }

        // Vérifier l'ecart entre le montant total tiré et le montant remboursé de capital si différent d'un émprunt
        public bool EstMontantEcartTolereCapitalObligatoire { get; set; }

        // Montant maximum des ajustements de remboursement
        public bool EstMontantMaxiAjusteRembtObligatoire { get; set; }

        // Montant pour qualifier le caractère significatif du gain ou de la perte
        public bool EstMontantSignificatifChgeObligatoire { get; set; }

        // Arrondi appliqué aux calculs de change
        public bool EstTypeArrondiChgeIdObligatoire { get; set; }

        // Type de contrôle des écarts de remboursement
        public bool EstTypeCtrlEcartCapitalIdObligatoire { get; set; }

        // Gere l'analytique sur ecritures
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionAnaEcritureRembt)]
        public bool? GestionAnaEcritureRembt { get; set; }

        // Choix du suivi analytique sur les écritures de clôture
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionAnaODCloture)]
        public bool? GestionAnaODCloture { get; set; }

        // Gere l'arrondi des changes
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionArrondiChge)]
        public bool? GestionArrondiChge { get; set; }

        // Gere les immobilisations associées
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionAss)]
        public bool? GestionAss { get; set; }

        // Calculer les changes des immobilisations associees
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionCalculChgeAss)]
        public bool? GestionCalculChgeAss { get; set; }

        // Calculer les changes des frais
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionCalculChgeFrais)]
        public bool? GestionCalculChgeFrais { get; set; }

        // Gere les categories d'emprunt
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionCategorie)]
        public bool? GestionCategorie { get; set; }

        // Utiliser un compte de retard specifique pour la part du remboursement correspondant au capital
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionEcritureCapitalRetard)]
        public bool? GestionEcritureCapitalRetard { get; set; }

        // Utiliser un compte de retard specifique pour la part du remboursement correspondant aux interets
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionEcritureInteretRetard)]
        public bool? GestionEcritureInteretRetard { get; set; }

        // Gerer les contreparties pour les ecritures
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionEcritureRembt)]
        public bool? GestionEcritureRembt { get; set; }

        // Gerer les contreparties pour les ecritures associees
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionEcritureRembtAssocie)]
        public bool? GestionEcritureRembtAssocie { get; set; }

        // Gerer les comptes de contrepartie pour les ecritures d'ordre
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionEcritureRembtEcheance)]
        public bool? GestionEcritureRembtEcheance { get; set; }

        // Gere les frais associés
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionFrais)]
        public bool? GestionFrais { get; set; }

        // Vérifier les emprunts par groupe (sur devise)
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionGroupe)]
        public bool? GestionGroupe { get; set; }

        // Gerer les contreparties pour les interets non deductibles
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionInteretNonDeductible)]
        public bool? GestionInteretNonDeductible { get; set; }

        // Gere les modes de remboursement des emprunts
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionModeRembt)]
        public bool? GestionModeRembt { get; set; }

        // Gere le numero d'ordre
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionNumeroOrdre)]
        public bool? GestionNumeroOrdre { get; set; }

        // Utiliser l'objet lors des comptabilisations
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionObjet)]
        public bool? GestionObjet { get; set; }

        // Gerer les contreparties pour les ods d'entree et de sortie
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionODClotureAssocie)]
        public bool? GestionODClotureAssocie { get; set; }

        // Gerer les contreparties pour les ods d'entree et de sortie
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionODClotureEntr)]
        public bool? GestionODClotureEntr { get; set; }

        // Tenir compte des échéances a moins d'un an et à plus d'un an lors de la génération d'un état financier 
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.GestionTransfertLiasse)]
        public bool? GestionTransfertLiasse { get; set; }

        // Code du journal par défaut
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.JournalEcritureRembt)]
        public string JournalEcritureRembt { get; set; }

        // Code du journal par défaut
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.JournalEcritureRembtAssocie)]
        public string JournalEcritureRembtAssocie { get; set; }

        // Code du journal par défaut pour les écritures
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.JournalEcritureRembtSit)]
        public string JournalEcritureRembtSit { get; set; }

        // Code du journal par défaut pour les écritures associées
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.JournalEcritureRembtSitAssocie)]
        public string JournalEcritureRembtSitAssocie { get; set; }

        // Code du journal par défaut
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.JournalODClotureExtAssocie)]
        public string JournalODClotureExtAssocie { get; set; }

        // Code du journal par défaut
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.JournalODClotureExtEntr)]
        public string JournalODClotureExtEntr { get; set; }

        // Code du journal par défaut
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.JournalODClotureSitAssocie)]
        public string JournalODClotureSitAssocie { get; set; }

        // Code du journal par défaut
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.JournalODClotureSitEntr)]
        public string JournalODClotureSitEntr { get; set; }

        // Libelle par défaut de l'en-tete des ECRITURES
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.LibelleEnteteEcritureRembt)]
        public string LibelleEnteteEcritureRembt { get; set; }

        // Libelle par défaut de l'en-tete des ODs
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.LibelleEnteteODCloture)]
        public string LibelleEnteteODCloture { get; set; }

        // Libelle par défaut du mouvement des ECRITURES
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.LibelleMvtEcritureRembt)]
        public string LibelleMvtEcritureRembt { get; set; }

        // Libelle par défaut du mouvement des ODs
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.LibelleMvtODCloture)]
        public string LibelleMvtODCloture { get; set; }

        // Liste des radicaux exclus (séparateur [;])
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.ListeRadicalExcluCompta)]
        public string ListeRadicalExcluCompta { get; set; }

        // Liste des radicaux qui sont non controlees
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.ListeRadicalNonControle)]
        public string ListeRadicalNonControle { get; set; }

        // Mode comptabilisation des écritures d'ordre
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.ModeComptaEcritureODClotureId)]
        public EnumModeComptaEmprunt? ModeComptaEcritureODClotureId { get; set; }

        // Mode de remboursement standard
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.ModeRembtEmpruntId)]
        public EnumModeRemboursementEmprunt? ModeRembtEmpruntId { get; set; }

        // Vérifier l'ecart entre le montant total tiré et le montant remboursé de capital si différent d'un émprunt
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.MontantEcartTolereCapital)]
        public decimal? MontantEcartTolereCapital { get; set; }

        // Montant maximum des ajustements de remboursement
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.MontantMaxiAjusteRembt)]
        public decimal? MontantMaxiAjusteRembt { get; set; }

        // Montant pour qualifier le caractère significatif du gain ou de la perte
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.MontantSignificatifChge)]
        public decimal? MontantSignificatifChge { get; set; }

        // Arrondi appliqué aux calculs de change
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.TypeArrondiChgeId)]
        public EnumArrondiMontant? TypeArrondiChgeId { get; set; }

        // Type de contrôle des écarts de remboursement
        [PrefEmpruntAttribute(EnumIdentifiant = PrefEmprunt.TypeCtrlEcartCapitalId)]
        public EnumTypeControleEcart? TypeCtrlEcartCapitalId { get; set; }
    }
}
