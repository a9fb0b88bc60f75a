using System;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations
{
	/// <summary>
	/// Enumération desApp de notifications
	/// </summary>
	[Flags]
	public enum TypeMessageNotification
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
		/// Tous les types de message
		/// </summary>
		TousLesTypes = int.MaxValue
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
		Moyenne
	}
}
