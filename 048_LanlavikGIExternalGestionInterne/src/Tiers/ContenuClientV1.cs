using System;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	/// <summary>
	/// Initialise les propriétés de la structure Client selon la liste des valeurs mentionnées.
	/// </summary>
	[Flags]
	public enum ContenuClientV1 : long
  {
		/// <summary>
		/// Alimente les propriétés Id, CodeDossier, CedexDossier
		/// </summary>
		Cle = 0x000,

		/// <summary>
		/// Alimente les propriétés DateModification, Visible, Nom, NomUsuel, Siren, NIC, NIF, TypeDossier.
		/// </summary>
		Identification = 0x0001,

		/// <summary>
		/// Alimente les propriétés AdressePrincipale, AutresAdressesClient, RCS, NumeroRM, TelephonesClient.
		/// </summary>
		Coordonnee = 0x0002,

		/// <summary>
		/// Alimente les propriétés DCPeriodeCourante, DCPeriodePrecedente, DateDebutPeriodeCourante, DateDebutPeriodePrecedente, DateFinPeriodeCourante, DateFinPeriodePrecedente.
		/// </summary>
		Exercice = 0x0004,

		/// <summary>
		/// Alimente les propriétés CategorieEntreprise, CodePointDevis.
		/// </summary>
		Divers = 0x0008,

		/// <summary>
		/// Alimente les propriétés Site, Zone, Guichet, Raccordement.
		/// </summary>
		Localisation = 0x0010,

		/// <summary>
		/// Alimente la propriété EtatDossier.
		/// </summary>
		EtatDossier = 0x0020,

		/// <summary>
		/// Alimente les propriétés CaractereDossier, CodeCEDRESpecif, CodeTVA, CompteComptable, FrequenceSaisie, NombreLignesTemplate, NombreModeles, RegimeTVA.
		/// </summary>
		InformationsComptable = 0x0040,

		/// <summary>
		/// Alimente les propriétés Environnement, ModePaiementGroupementJo, CodeIdentificationGroupementJo.
		/// </summary>
		InformationsEDI = 0x0080,

		/// <summary>
		/// Alimente la propriété Demandeur.
		/// </summary>
		DemandeTravaux = 0x0100,

		/// <summary>
		/// Alimente les propriétés Activite, DateCreation, Origine.
		/// </summary>
		Immatriculation = 0x0200,

		/// <summary>
		/// Alimente les propriétés Encours, SoldePrecedent, TotalDebit, TotalCredit, SoldeCourant.
		/// </summary>
		SoldeComptable = 0x0400,

		/// <summary>
		/// Alimente la propriété DonneesTechniques.
		/// </summary>
		DonneesTechniques = 0x0800,

		/// <summary>
		/// Alimente les propriétés TauxImposition, RegimeFiscal, FormeJuridique, ChoixCreation, NumeroAgrement, CodeEtatCreation, DateEtatCreation, SocieteGereeMontreAL, CocheDoubleEmploiTVA, CommentaireEDI.
		/// </summary>
		Fiscal = 0x1000,

		/// <summary>
		/// Alimente la propriété CodeCivilite.
		/// </summary>
		Juridique = 0x2000,

		/// <summary>
		/// Alimente les propriétés MutaliteObligatoire, PointsRetraite, CodeMSA.
		/// </summary>
		Social = 0x4000,

		/// <summary>
		/// Affectation.
		/// </summary>
		Affectation = 0x8000,

		/// <summary>
		/// alimente les propriétés CommentaireDossier, CommentaireInterne, CommentairePlanning, DirigeantUnique, TypeTeleprocedureCourante.
		/// </summary>
		Commentaire = 0x20000,

		/// <summary>
		/// alimente la propriétés CollaborateursAffectes.
		/// </summary>
		CollaborateursSupplementaires = 0x10000,

		/// <summary>
		/// alimente la propriétés CollaborateursAffectes.
		/// </summary>
		CollaborateursTemporaires = 0x100000,

		/// <summary>
		/// alimente la propriétés Gestionnaire, ClientArrete, DateArret, ComptaCloturee, DateUltimeFactureTurbo, DateUltCommandeTurbo, DateUltEcritureTurbo, DateUltMaintenancePag, DateUltModifMemo, DateUltSauvTurbo, FactExtourneConges, GereAnalytique, GereXAnalytique, MAJDateCalendaire, RepriseFacturationImpChq, RepriseImpayesImp, RepriseInvestImp, TvaValide, TypePublicationBilan, UtilisationDP.
		/// </summary>
		InformationsComplementaires = 0x40000,

		/// <summary>
		/// alimente les propriétés ClientFacture, FactStockSimultane, FrequenceImputationCommande, MentionObligatoireDeBas, ModeleCreditDeFactures, ModeleFactureFinAnnee, ModeleFactureVenteComptabilisee, ModelesFactureDeBasComptabiliseALaUE, ModelesFactureDeBasComptabiliseHorsUE, OnVerifieStockServicesFactures, OrigineCompta, PointTVAAutresPeriodesComplementaires, PointTVAAutresPeriodesDeclaratives, PointTVAPeriodeProrataCrd, PointTVAPeriodeProrataDet, StockArretDateValeurLivCommandeVenteFactOuBL, StructureCompta, SupprFactPhysiqueClientNonFact, SupprFactPhysiqueSurXJours, UniciteCodeProduitLibelleCodeProd, UnicitePrixSurCodeProduit, ValidationFactureARegulariser, VerifNumCommandeParNumFacture.
		/// </summary>
		Facturation = 0x80000,

		/// <summary>
		/// alimente les propriétés Civilite, Nom, Prenom, Telephone1, Telephone2, EMail, Fonction, PorteurTitreAccesCourrier, HabiliteRIB, Commentaire, Code, Client, Supprime, Inconnu, Contact
		/// </summary>
		Interlocuteurs = 0x200000,

		/// <summary>
		/// alimente les propriétés Age, Civilite, Conjoint, Enfants
		/// </summary>
		EtatCivil = 0x400000,

		/// <summary>
		/// alimente les propriétés ReportMarchandises, ReportMarchandisesAnterieur, SoldeTVA, SoldeTVAAnterieur, TypeDeclarantTVA
		/// </summary>
		InformationTva = 0x800000,

		/// <summary>
		/// alimente la collection Images
		/// </summary>
		Images = 0x1000000,

		/// <summary>
		/// Alimente les propriétés AccesFacturationClientWX, AccesComptaCollaboratifClientWX, TypeAccesComptaCollaboratifClient, AccesGEDClientWX, ScanAbelWeb
		/// </summary>
		OutilsCollaboratifs = 0x2000000,

		/// <summary>
		/// Alimente les propriétés : Etablissements
		/// </summary>
		Etablissements = 0x4000000,

		/// <summary>
		/// Donne les informations générales (contrat de synchronisation).
		/// </summary>
		DonnerInformationsGenerales = 1L << 32,

		/// <summary>
		/// Donne les références spécifiques (contrat de synchronisation).
		/// </summary>
		DonnerReferencesSpecifiques = 1L << 33,

		/// <summary>
		/// Donne les objets binaires joints (contrat de synchronisation).
		/// </summary>
		DonnerLOBsJointsD1 = 1L << 34,

		/// <summary>
		/// Donne les RIB joints (contrat de synchronisation).
		/// </summary>
		DonnerRIBsJointsD1 = 1L << 35,

		/// <summary>
		/// Donne les adresses jointes (contrat de synchronisation).
		/// </summary>
		DonnerAdressesJointesD1 = 1L << 36,

		/// <summary>
		/// Donne les contacts joints (contrat de synchronisation).
		/// </summary>
		DonnerContactsJointsD1 = 1L << 37,

		/// <summary>
		/// Donne l'historique de la relation (contrat de synchronisation).
		/// </summary>
		DonnerHistoriqueRelationD1 = 1L << 38,

		/// <summary>
		/// Donne le programme d'intéressement (contrat de synchronisation).
		/// </summary>
		DonnerProgrammeInteressementD1 = 1L << 39,

		/// <summary>
		/// Donne la surclassification du forfait (contrat de synchronisation).
		/// </summary>
		DonnerSurclassificationForfaitD1 = 1L << 40,

		/// <summary>
		/// Donne les informations comptables (contrat de synchronisation).
		/// </summary>
		DonnerInformationsComptables = 1L << 41,

		/// <summary>
		/// Donne la liste des exercices (contrat de synchronisation).
		/// </summary>
		DonnerListeExercices = 1L << 42,

		/// <summary>
		/// Donne les devises par relation (contrat de synchronisation).
		/// </summary>
		DonnerDevisesParRelationD1 = 1L << 43,

		/// <summary>
		/// Donne les informations générales de sortie (contrat de synchronisation).
		/// </summary>
		DonnerInformationsGeneralesDeSortieD1 = 1L << 44
	}
}
