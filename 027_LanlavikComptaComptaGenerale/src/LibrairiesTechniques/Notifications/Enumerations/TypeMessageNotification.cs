using System;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations
{
	/// <summary>
	/// Enumération desApp de notifications
	/// </summary>
	/// <remarks>
	/// Les types écoutés par les écrans ont chacun leur bit ; un message d'un sujet déjà nommé (écriture, pointage,
	/// lettrage, visa, commentaire de balance, écriture modèle) en reprend la valeur ; les types que nul écran
	/// n'écoute prennent plusieurs des bits hauts restés libres, qu'aucun masque d'écoute ne contient.
	/// </remarks>
	[Flags]
	public enum TypeMessageNotification : long
	{
		/// <summary>
		/// None
		/// </summary>
		None = 0,

		/// <summary>
		/// Cas des ecritures
		/// </summary>
		Ecriture = 1,

		/// <summary>
		/// Pointage bancaire
		/// </summary>
		PointageBanque = 2,

		/// <summary>
		/// Pointage TVA
		/// </summary>
		PointageTVA = 4,

		/// <summary>
		/// Lettrage comptable
		/// </summary>
		Lettrage = 8,

		/// <summary>
		/// Evenement de revision
		/// </summary>
		Visa = 16,

		/// <summary>
		/// Evenement de revision
		/// </summary>
		CommentaireBalance = 32,

		/// <summary>
		/// Caracteristique des déclarations TVA
		/// </summary>
		CaracteristiqueDeclTVA = 64,

		/// <summary>
		/// Changment annee par défaut
		/// </summary>
		ExerciceParDefaut = 128,

		/// <summary>
		/// Axes analytiques
		/// </summary>
		Analytique = 256,

		/// <summary>
		/// Evenement sur la balance de revision 
		/// </summary>
		BalanceRevision = 512,

		/// <summary>
		/// Evenement champ de gestion dans le paramétrage modèle d'écriture
		/// </summary>
		ModeleEcriture = 1024,

		/// <summary>
		/// Evenement tiers
		/// </summary>
		Tiers = 2048,

		/// <summary>
		/// Evenement paramètrage relevé de banque
		/// </summary>
		ParamRB = 4096,

		/// <summary>
		/// Evenement BrameRio
		/// </summary>
		Bramerio = 8192,

		/// <summary>
		///  Evenement Forme
		/// </summary>
		Forme = 16384,

		/// <summary>
		///  Modif de parameteres (table STD etc)
		/// </summary>
		ModificationParametrage = 32768,

		/// <summary>
		///  Mise à jour du contexte Bramerio
		/// </summary>
		ActuContexteBramerio = 65536,

		/// <summary>
		///  Suppression d'exercice clos
		/// </summary>
		SuppressionExerciceClos = 131072,

		/// <summary>
		/// Demande de validation d'un document
		/// </summary>
		DemandeValidation = 262144,

		/// <summary>
		/// Libellé d'une rubrique modifié
		/// </summary>
		LibelleRubrique = 524288,

		/// <summary>
		/// Données modifiées
		/// </summary>
		DonneesModifiees = 1048576,

		/// <summary>
		/// Notification SIAJ TVA
		/// </summary>
		SiajTva = 2097152,

		/// <summary>
		/// Compteur TVA
		/// </summary>
		CompteurTva = 4194304,

		/// <summary>
		/// Encaissements RT facile
		/// </summary>
		RTFacileEncaissement = 8388608,

		/// <summary>
		/// Saisie des valeurs de quantités
		/// </summary>
		SaisieValeurQuantite = 16777216,

		/// <summary>
		/// Échanges
		/// </summary>
		Echanges = 33554432,

		/// <summary>
		/// Réception d'échanges
		/// </summary>
		ReceptionEchanges = 67108864,

		/// <summary>
		/// Message silencieux
		/// </summary>
		TypeMessageSilencieux = 134217728,

		/// <summary>
		/// Définition de la structure.
		/// </summary>
		DefinitionStructure = 268435456,

		/// <summary>
		/// Mise à jour des dotations aux amortissements
		/// </summary>
		MiseAJourDA = 536870912,

		/// <summary>
		/// Situation du module emprunt
		/// </summary>
		SituationEmpruntModule = 1073741824,

		/// <summary>
		/// Exercice à redémarrer
		/// </summary>
		ARedemarrerExercice = 1L << 31,

		/// <summary>
		/// Balance déjà versée modifiée
		/// </summary>
		BalanceDejaVerseeModifiee = 1L << 32,

		/// <summary>
		/// Calcul de la balance du cycle de révision
		/// </summary>
		CalculBalanceCDB = 1L << 33,

		/// <summary>
		/// Calcul des montants de la déclaration de TVA
		/// </summary>
		CalculerMontantDeclarationTVA = 1L << 34,

		/// <summary>
		/// Validation de la clôture de l'exercice
		/// </summary>
		ClotureValiderExercice = 1L << 35,

		/// <summary>
		/// Clôture de l'exercice effectuée
		/// </summary>
		CloturerExerciceEffectue = 1L << 36,

		/// <summary>
		/// Compte modifié
		/// </summary>
		Compte = 1L << 37,

		/// <summary>
		/// Changement de cycle dans le dossier de contrôle
		/// </summary>
		ConsultationDossierControleChangementCycle = 1L << 38,

		/// <summary>
		/// Contexte du dossier externe
		/// </summary>
		ContextDossierExterne = 1L << 39,

		/// <summary>
		/// Contexte du dossier local
		/// </summary>
		ContextDossierLocal = 1L << 40,

		/// <summary>
		/// Contexte du dossier serveur
		/// </summary>
		ContextDossierServeur = 1L << 41,

		/// <summary>
		/// Exercice modifié
		/// </summary>
		Exercice = 1L << 42,

		/// <summary>
		/// Liste des PDF chiffrés
		/// </summary>
		ListePdfChif = 1L << 43,

		/// <summary>
		/// Verrouillage de l'exercice
		/// </summary>
		LockExercice = 1L << 44,

		/// <summary>
		/// Mise à jour d'un justificatif
		/// </summary>
		MAJJustificatif = 1L << 45,

		/// <summary>
		/// Mise à jour des dates de l'exercice
		/// </summary>
		MajDateExercice = 1L << 46,

		/// <summary>
		/// Mise à jour d'un justificatif dans une fenêtre ouverte
		/// </summary>
		MajJustificatifFormOuv = 1L << 47,

		/// <summary>
		/// Mise à jour des mouvements
		/// </summary>
		MajMouvements = 1L << 48,

		/// <summary>
		/// Mise à jour du solde initial
		/// </summary>
		MajSoldeInitial = 1L << 49,

		/// <summary>
		/// Modification manuelle d'écriture
		/// </summary>
		ModificationEcritureManuel = 1L << 50,

		/// <summary>
		/// Modification du programme de travail
		/// </summary>
		ModifierProg = 1L << 51,

		/// <summary>
		/// Filtre des commentaires de période
		/// </summary>
		NotificationFiltreCommentairePeriode = 1L << 52,

		/// <summary>
		/// Modification des périodes de travail
		/// </summary>
		NotificationModificationPeriodesPeriodesTravail = 1L << 53,

		/// <summary>
		/// Paramétrage des stocks et approvisionnements du grand livre
		/// </summary>
		ParamStocksApproGl = 1L << 54,

		/// <summary>
		/// Période modifiée en base
		/// </summary>
		PeriodeModifieeEnBDD = 1L << 55,

		/// <summary>
		/// Recherche comptable
		/// </summary>
		RechercheComptable = 1L << 56,

		/// <summary>
		/// Synchronisation de la balance de révision et du dossier de contrôle
		/// </summary>
		SynchroBalanceRevisionDossierControle = 1L << 57,

		/// <summary>
		/// Type d'exercice modifié
		/// </summary>
		TypeExercice = 1L << 58,

		/// <summary>
		/// Aucun message
		/// </summary>
		Aucun = None,

		/// <summary>
		/// Aucun message
		/// </summary>
		AucunMessage = None,

		/// <summary>
		/// Écriture modifiée
		/// </summary>
		EcritureModifiee = Ecriture,

		/// <summary>
		/// Écritures créées
		/// </summary>
		EcrituresCreees = Ecriture,

		/// <summary>
		/// Écritures modifiées
		/// </summary>
		EcrituresModifiees = Ecriture,

		/// <summary>
		/// Modification d'écritures
		/// </summary>
		ModificationEcritures = Ecriture,

		/// <summary>
		/// Nouvelle écriture
		/// </summary>
		NouvelleEcriture = Ecriture,

		/// <summary>
		/// Suppression d'écriture
		/// </summary>
		SuppressionEcriture = Ecriture,

		/// <summary>
		/// Enregistrement de la saisie
		/// </summary>
		EnregistrementSaisie = Ecriture,

		/// <summary>
		/// Confirmation de la saisie
		/// </summary>
		ConfirmationSaisie = Ecriture,

		/// <summary>
		/// Mise à jour d'écritures lancée
		/// </summary>
		MiseAJourEcritureLance = Ecriture,

		/// <summary>
		/// Écritures passées à l'état disponible en comptabilité
		/// </summary>
		PasserEcrituresAlEtatDisponibleComptable = Ecriture,

		/// <summary>
		/// Modification de mouvement
		/// </summary>
		ModificationMouvement = Ecriture,

		/// <summary>
		/// Mouvement pointé
		/// </summary>
		MouvementPointe = PointageBanque,

		/// <summary>
		/// Mouvement dépointé
		/// </summary>
		MouvementDepointe = PointageBanque,

		/// <summary>
		/// Modification de pointage faite
		/// </summary>
		ModificationPointageFaite = PointageBanque,

		/// <summary>
		/// Modification de pointage TVA faite
		/// </summary>
		ModificationPointageTVAFaite = PointageTVA,

		/// <summary>
		/// Pointage TVA
		/// </summary>
		NotificationPointageTva = PointageTVA,

		/// <summary>
		/// Mouvement lettré
		/// </summary>
		MouvementLettre = Lettrage,

		/// <summary>
		/// Mouvement délettré
		/// </summary>
		MouvementDelettre = Lettrage,

		/// <summary>
		/// Mise à jour du lettrage
		/// </summary>
		MAJLettre = Lettrage,

		/// <summary>
		/// Modification de lettrage
		/// </summary>
		ModificationLettrage = Lettrage,

		/// <summary>
		/// Mouvement vérifié
		/// </summary>
		MouvementVerifie = Visa,

		/// <summary>
		/// Mouvement non vérifié
		/// </summary>
		MouvementPasVerifie = Visa,

		/// <summary>
		/// Gestion des visas
		/// </summary>
		EvenementGestionVisa = Visa,

		/// <summary>
		/// Commentaire de balance modifié
		/// </summary>
		ComptaConsultationBalance_ModificationCommentaire = CommentaireBalance,

		/// <summary>
		/// Import des commentaires de compte terminé
		/// </summary>
		ImportCommentairesCompteTerminee = CommentaireBalance,

		/// <summary>
		/// Écritures modèles créées
		/// </summary>
		EcrituresModelesCreees = ModeleEcriture,

		/// <summary>
		/// Écritures modèles modifiées
		/// </summary>
		EcrituresModelesModifiees = ModeleEcriture,

		/// <summary>
		/// Aide comptable
		/// </summary>
		AideComptable = (1L << 59) | (1L << 60),

		/// <summary>
		/// Annulation de la clôture provisoire
		/// </summary>
		AnnulerClotureProvisoire = (1L << 59) | (1L << 61),

		/// <summary>
		/// Document attaché
		/// </summary>
		AttachementDocument = (1L << 59) | (1L << 62),

		/// <summary>
		/// Calcul des soldes
		/// </summary>
		CalculSoldes = (1L << 59) | (1L << 63),

		/// <summary>
		/// Fusion de clés des mouvements effectuée
		/// </summary>
		ConsultationMouvementsModifierFusionCleEffectue = (1L << 60) | (1L << 61),

		/// <summary>
		/// Document détaché
		/// </summary>
		DetachementDocument = (1L << 60) | (1L << 62),

		/// <summary>
		/// Événement modifié
		/// </summary>
		EvenementChanged = (1L << 60) | (1L << 63),

		/// <summary>
		/// Fichier
		/// </summary>
		Fichier = (1L << 61) | (1L << 62),

		/// <summary>
		/// Liste des documents attachés enregistrée
		/// </summary>
		ListeDocumentsAttachesEnregistree = (1L << 61) | (1L << 63),

		/// <summary>
		/// Messages
		/// </summary>
		Messages = (1L << 62) | (1L << 63),

		/// <summary>
		/// Mise à jour de la barre du catalogue de paramétrage
		/// </summary>
		MiseAJourBarreCatalogueParam = (1L << 59) | (1L << 60) | (1L << 61),

		/// <summary>
		/// Dossier modifié avec son programme de travail
		/// </summary>
		NotificationDossierModifieAvecProgTrv = (1L << 59) | (1L << 60) | (1L << 62),

		/// <summary>
		/// Période modifiée
		/// </summary>
		Periode = (1L << 59) | (1L << 60) | (1L << 63),

		/// <summary>
		/// Rafraîchissement du dossier
		/// </summary>
		RafraichirDossier = (1L << 59) | (1L << 61) | (1L << 62),

		/// <summary>
		/// Rechargement de la vue avant validation
		/// </summary>
		RechargerViewEntityAvantValidation = (1L << 59) | (1L << 61) | (1L << 63),

		/// <summary>
		/// Changement des tableaux de bord
		/// </summary>
		TableauxBordChangement = (1L << 59) | (1L << 62) | (1L << 63),

		/// <summary>
		/// Transaction
		/// </summary>
		Transaction = (1L << 60) | (1L << 61) | (1L << 62),

		/// <summary>
		/// Valeurs du filtre des règlements
		/// </summary>
		ValeursFiltreReglements = (1L << 60) | (1L << 61) | (1L << 63),

		/// <summary>
		/// Tous les types de message
		/// </summary>
		TousLesTypes = ~0L
	}

	/// <summary>
	/// Type d'urgence de l'envoi de notification
	/// </summary>
	public enum TypeUrgenceMessageNotification
	{
		/// <summary>
		/// Aucune urgence spécifiée
		/// </summary>
		None,

		/// <summary>
		/// Immédia d'envoyer la notification
		/// </summary>
		Immediat,

		/// <summary>
		/// Urgence moyenne
		/// </summary>
		Moyenne,
		Normal,
		UrgenceHaute,
		/// <summary>
		/// Message transversal, adressé à tous les écrans ouverts (traité avec les messages ordinaires).
		/// </summary>
		Transversal,
		/// <summary>
		/// Nécessite un traitement immédiat : même valeur que Immediat.
		/// </summary>
		NecessiteTraitementImmediat = Immediat
	}
}
