using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
	public class SaisieEcrituresPrefDossierRules : PreferenceRulesBase<TypeSaisieEcrituresPrefDossier>
	{
		/// <summary>
		/// Starts from the base configuration and overrides only the listed preferences; any other
		/// value falls to default and keeps the base settings unchanged.
		/// </summary>
		protected override PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(TypeSaisieEcrituresPrefDossier preferenceEnum)
		{
			PreferenceConfigAccessibilite config = base.ObtenirConfigAccessibilitePreference(preferenceEnum);
			
			switch (preferenceEnum)
			{
				// Préférence "Rappel des saisies habituelles" => doit être TOUJOURS actif en écriture
				case TypeSaisieEcrituresPrefDossier.RappelSaisieHabituelle:
				// Préférence "Constater l'antériorité de l'écriture" ==> doit être TOUJOURS actif et non modifiable
				case TypeSaisieEcrituresPrefDossier.ConstaterAnteriorite:
				// pref "Mémoriser pièce de saisie par utilisateur" => doit être TOUJOURS actif en écriture
				case TypeSaisieEcrituresPrefDossier.MemoriserPieceSaisie:
				// Pref "flux indirect : alimenter les variations par type d'écriture" ==> toujours actif
				case TypeSaisieEcrituresPrefDossier.FluxTresorerieVariationParTypeEcriture:
					// These four always get activation value true, and once inactive they fall
					// back to false rather than to the base default.
					config.ValeurActivation = true;
					// Pour toutes ces préférences :
					// - Même si elles deviennent inactives, on force la valeur à false
					config.ValeurParDefautSiNonActif = false;
					break;
				// pref pour activer la saisie des analytiques sur écritures à contreparties multiples
				case TypeSaisieEcrituresPrefDossier.ActiverSaisieAnalytiquePourEcrituresAvecContreparties:
				// pref "Activation de l'affichage de la colonne quantité pour CG"
				case TypeSaisieEcrituresPrefDossier.ActiverSaisieQuantiteSurEcrituresCGApportProjetCGP:
				// Préférence "Date de valeur automatique" ==> doit être TOUJOURS actif en écriture
				case TypeSaisieEcrituresPrefDossier.DateDeValeurAutomatique:
					// Only the activation value is forced here; the inactive default stays as the
					// base configuration set it.
					config.ValeurActivation = true;
					break;
				// Modification en saisie des dates de paiement / dates de règlement
				case TypeSaisieEcrituresPrefDossier.ModificationScenarioReglementPaiementDansSaisie:
				// Modification de dates de règlement (écriture) => doit être TOUJOURS actif en écriture
				case TypeSaisieEcrituresPrefDossier.ModificationDatesReglementEcriture:
				case TypeSaisieEcrituresPrefDossier.ModificationDatesPaiementEcriture:
					// The three date and scenario preferences share one inactive default, false,
					// so they stay on together and fall back together.
					config.ValeurActivation = true;
					config.ValeurParDefautSiNonActif = false;
					break;
				default:
					break;
			}
			return config;
		}
	}
}
