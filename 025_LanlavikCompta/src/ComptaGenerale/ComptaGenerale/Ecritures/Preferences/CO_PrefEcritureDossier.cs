using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
	/// <summary>
	/// Préférences écritures dossier
	/// </summary>
	public class CO_PrefEcritureDossier
	{
		#region PREF_DOSSIER_12_ONGLETS_CRITERES_7COL

		/// <summary>
		/// 37/0 Critère 1
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.Quantite1)]
		public ModePermanenceEcri? Quantite1 { get; set; }

		/// <summary>
		/// 37/4 Critère 1 obligatoire
		/// </summary>
		public bool EstQuantite1Obligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_ONGLETS_CRITERES_7COL

		/// <summary>
		/// 37/5 Critère 2
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.Quantite2)]
		public ModePermanenceEcri? Quantite2 { get; set; }

		/// <summary>
		/// 37/9 Critère 2 obligatoire
		/// </summary>
		public bool EstQuantite2Obligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_COMPLEMENT_ACTIVITE_ANALYTIQUE

		/// <summary>
		/// 37/10 Activité analytique
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.ActiviteAnalytique)]
		public ModePermanenceEcri? ActiviteAnalytique { get; set; }

		/// <summary>
		/// 37/14 ActivitéAnalytique obligatoire
		/// </summary>
		public bool EstActiviteAnalytiqueObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_TVA_1

		/// <summary>
		/// 37/15 Code TVA
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.CodeTva)]
		public bool? CodeTva { get; set; }

		/// <summary>
		/// 37/19 Code TVA obligatoire
		/// </summary>
		public bool EstCodeTvaObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_PIECES_1

        /// <summary>
        /// 37/20 Numéro
        /// </summary>
        [SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.Numero)]
		public ModePermanenceEcri? Numero { get; set; }

		/// <summary>
		/// 37/24 Numéro obligatoire
		/// </summary>
		public bool EstNumeroObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_PIECES_2

		/// <summary>
		/// 37/25 Date 1
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.Date1)]
		public ModePermanenceEcri? Date1 { get; set; }

		/// <summary>
		/// 37/29 Date 1 obligatoire
		/// </summary>
		public bool EstDate1Obligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_PIECES_3

		/// <summary>
		/// 37/30 Date 2
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.Date2)]
		public ModePermanenceEcri? Date2 { get; set; }

		/// <summary>
		/// 37/34 Date 2 obligatoire
		/// </summary>
		public bool EstDate2Obligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_PIECES_3

		/// <summary>
		/// 37/35 Qualifiant mouvement
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.QualifiantMouvement)]
		public bool? QualifiantMouvement { get; set; }

		/// <summary>
		/// 37/39 Qualifiant mouvement obligatoire
		/// </summary>
		public bool EstQualifiantMouvementObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_LIBELLES_2

		/// <summary>
		/// 37/45 Libellé mouvement
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.LibelleMouvement)]
		public bool? LibelleMouvement { get; set; }

		/// <summary>
		/// 37/49 LibelléMouvement obligatoire
		/// </summary>
		public bool EstLibelleMouvementObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_LIBELLES_3

		/// <summary>
		/// 37/46 Libellé piece
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.LibellePiece)]
		public bool? LibellePiece { get; set; }

		/// <summary>
		/// 37/50 Libelle piece obligatoire
		/// </summary>
		public bool EstLibellePieceObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_TVA_2

		/// <summary>
		/// 37/60 Date Facture
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.DateFacture)]
		public bool? DateFacture { get; set; }

		/// <summary>
		/// 37/64 Date Facture obligatoire
		/// </summary>
		public bool EstDateFactureObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_TVA_3

		/// <summary>
		/// 37/65 N° Facture
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.NumeroFacture)]
		public bool? NumeroFacture { get; set; }

		/// <summary>
		/// 37/69 N° Facture obligatoire
		/// </summary>
		public bool EstNumeroFactureObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_PIECES_5

		/// <summary>
		/// 37/70 Type de document
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.TypeDocument)]
		public bool? TypeDocument { get; set; }

		/// <summary>
		/// 37/74 Type de document obligatoire
		/// </summary>
		public bool EstTypeDocumentObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_PIECES_4

		/// <summary>
		/// 37/75 Unicité du numéro de pièce
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.ControleUniciteNumPiece)]
		public bool? ControleUniciteNumPiece { get; set; }

		/// <summary>
		/// 37/79 Unicité du numéro de pièce obligatoire
		/// </summary>
		public bool EstControleUniciteNumPieceObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_CURSEUR

		/// <summary>
		/// 37/80 Retour curseur écriture suivante
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.RetourCurseurEcrSuivante)]
		public ModeCurseurEcri? RetourCurseurEcrSuivante { get; set; }

		/// <summary>
		/// 37/84 Retour curseur écriture suivante obligatoire
		/// </summary>
		public bool EstRetourCurseurEcrSuivanteObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_ECHEANCES_2

		/// <summary>
		/// 37/85 Saisie des dates d'échéances
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.SaisieDatesEcheances)]
		public bool? SaisieDatesEcheances { get; set; }

		/// <summary>
		/// 37/89 Saisie des dates d'échéances obligatoire
		/// </summary>
		public bool EstSaisieDatesEcheancesObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_ECHEANCES_3

		/// <summary>
		/// 37/90 Echéance sur les fournisseurs
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.EcheancesFournisseurs)]
		public bool? EcheancesFournisseurs { get; set; }

		/// <summary>
		/// 37/94 Echéance sur les fournisseurs obligatoire
		/// </summary>
		public bool EstEcheancesFournisseursObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_ECHEANCES_4


		/// <summary>
		/// 37/95 Comptes fournisseurs
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.ComptesFournisseurs)]
		public string ComptesFournisseurs { get; set; }

		/// <summary>
		/// 37/99 Comptes fournisseurs obligatoire
		/// </summary>
		public bool EstComptesFournisseursObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_ECHEANCES_5



		/// <summary>
		/// 37/100 Echéances sur les clients
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.EcheancesClients)]
		public bool? EcheancesClients { get; set; }

		/// <summary>
		/// 37/104 Echéance sur les clients obligatoire
		/// </summary>
		public bool EstEcheancesClientsObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_ECHEANCES_6


		/// <summary>
		/// 37/105 Comptes clients
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.ComptesClients)]
		public string ComptesClients { get; set; }

		/// <summary>
		/// 37/109 Comptes clients obligatoire
		/// </summary>
		public bool EstComptesClientsObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_ECHEANCES_7


		/// <summary>
		/// 37/110 Date échéance
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.DateEcheance)]
		public bool? DateEcheance { get; set; }

		/// <summary>
		/// 37/114 Date échéance obligatoite
		/// </summary>
		public bool EstDateEcheanceObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_REGLEMENT_1


		/// <summary>
		/// 37/115 Mode de règlement
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.ModeReglement)]
		public bool? ModeReglement { get; set; }

		/// <summary>
		/// 37/119 Mode de règlement obligatoire
		/// </summary>
		public bool EstModeReglementObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_REGLEMENT_2


		/// <summary>
		/// 37/120 Compte banque règlement
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.CompteBanqueReglement)]
		public bool? CompteBanqueReglement { get; set; }

		/// <summary>
		/// 37/124 Compte banque règlement obligatoire
		/// </summary>
		public bool EstCompteBanqueReglementObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_REGLEMENT_3


		/// <summary>
		/// 37/125 La création auto de compte tiers crée le code alpha
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.CreationAutoCptTiersCodeAlpha)]
		public bool? CreationAutoCptTiersCodeAlpha { get; set; }

		/// <summary>
		/// 37/129 La création auto de compte tiers crée le code alpha obligatoire
		/// </summary>
		public bool EstCreationAutoCptTiersCodeAlphaObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_REGLEMENT_4


		/// <summary>
		/// 37/130 Type saisie pour règlt/lettrage
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.TypeSaisieAutoriseRegltLettrage)]
		public List<MasqueSaisieEcriture> TypeSaisieAutoriseRegltLettrage { get; set; }

		/// <summary>
		/// 37/134 Type saisie pour règlt/lettrage obligatoire
		/// </summary>
		public bool EstTypeSaisieAutoriseRegltLettrageObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_GENERAL_1


		/// <summary>
		/// 37/135 Retrait du visa de modification d'une écriture validée
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.RetraitVisaModifEcrGest)]
		public bool? RetraitVisaModifEcrGest { get; set; }

		/// <summary>
		/// 37/139 Retrait du visa de modification d'une écriture validée obligatoire
		/// </summary>
		public bool EstRetraitVisaModifEcrGestObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_CONTREPARTIE_1


		/// <summary>
		/// 37/140 Affichage de la liste des libellés de mvt d'un compte
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.AfficheListeLibMvtCompte)]
		public bool? AfficheListeLibMvtCompte { get; set; }

		/// <summary>
		/// 37/144 Affichage de la liste des libellés de mvt d'un compte obligatoire
		/// </summary>
		public bool EstAfficheListeLibMvtCompteObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_CONTREPARTIE_2


		/// <summary>
		/// 37/145 Comptes visibles dans la liste de compte de contrepartie
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.ComptesConcernes)]
		public string ComptesConcernes { get; set; }

		/// <summary>
		/// 37/149 Comptes visibles dans la liste de compte de contrepartie obligatoire
		/// </summary>
		public bool EstComptesConcernesObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_LIENS_TVA_1


		/// <summary>
		/// 37/150 Compte de contrepasse de TVA
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.CompteContrePasseTVA)]
		public string CompteContrePasseTVA { get; set; }

		/// <summary>
		/// 37/154 Compte de contrepasse de TVA obligatoire
		/// </summary>
		public bool EstCompteContrePasseTVAObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_LIENS_TVA_2


		/// <summary>
		/// 37/155 Gestion de la TVA en différé
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.GestionTvaReleve)]
        public bool? GestionTVAReleve { get; set; }

		/// <summary>
		/// 37/159 Gestion de la TVA en différé obligatoire
		/// </summary>
		public bool EstGestionTVAReleveObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_EXPLOITANT_ET_AUTRES_LIENS
		/// <summary>
		/// 37/160 Compte exploitant défaut
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.CompteExploitantDefaut)]
		public string CompteExploitantDefaut { get; set; }

		/// <summary>
		/// 37/164 Compte exploitant défaut obligatoire
		/// </summary>
		public bool EstCompteExploitantDefautObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_12_RGLT_EN_COURS_1

		/// <summary>
		/// 37/165 Affectation des règlements en cours de saisie
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.AffecterRgltEnCoursSaisie)]
		public bool? AffecterRgltEnCoursSaisie { get; set; }

		/// <summary>
		/// 37/169 Affectation des règlements en cours de saisie obligatoire
		/// </summary>
		public bool EstAffecterRgltEnCoursSaisieObligatoire { get; set; }

		#endregion

		#region PREF_DOSSIER_SAISIR_EN_DEVISE

		/// <summary>
		/// 37 / 170  Type de taux par défaut
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.TypeTauxDeviseId)]
		public EnumTypeTauxChange? TypeTauxDeviseId { get; set; }

		/// <summary>
		/// 37/174 Type de taux par défaut obligatoire
		/// </summary>
		public bool EstTypeTauxDeviseIdObligatoire { get; set; }

		/// <summary>
		/// 37 / 175 Modification du taux de change autorisée
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.ModificationTauxChange)]
		public bool? ModificationTauxChange { get; set; }


		/// <summary>
		/// 37/179 Modification du taux de change autorisée obligatoire
		/// </summary>
		public bool EstModificationTauxChangeObligatoire { get; set; }

		/// <summary>
		/// 37 / 180 Saisir en devise
		/// </summary>
		[SaisieEcrituresPrefDossierAttribute(EnumIdentifiant = TypeSaisieEcrituresPrefDossier.SaisirEnDevise)]
		public bool? SaisirEnDevise { get; set; }

		/// <summary>
		/// 37/184 Saisir en devise obligatoire
		/// </summary>
		public bool EstSaisirEnDeviseObligatoire { get; set; }
		#endregion
	}
}
