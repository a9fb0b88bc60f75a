using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
	public class SaisieEcrituresPrefUtilisateurRules : PreferenceRulesBase<SaisieEcrituresPrefUtilisateur>
	{
		/// <summary>
		/// Starts from the base configuration and overrides only the listed preferences; any other
		/// value falls to default and keeps the base settings unchanged.
		/// </summary>
		protected override PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(SaisieEcrituresPrefUtilisateur preferenceEnum)
		{
			PreferenceConfigAccessibilite config = base.ObtenirConfigAccessibilitePreference(preferenceEnum);

			switch (preferenceEnum)
			{
				// Saisie totaux de contrôle (nb d'écritures et montant total) pour le tableau d'écritures => doit être TOUJOURS inactif par défaut
				case SaisieEcrituresPrefUtilisateur.SaisieTotauxControle:
					// Only the deactivation value changes here, set to
					// SaisieInactifPourRepriseDonnees; the inactive default keeps the base value.
					config.ValeurDesactivation = InactifSaisieTotauxControlePourRepriseDonnees.SaisieInactifPourRepriseDonnees;
					break;
				// toujours activé
				case SaisieEcrituresPrefUtilisateur.CreationPieceAutoSaisieEcritures:
				// Modification de la ventilation des écritures existantes sans modifier le montant ==> doit être TOUJOURS actif et non modifiable
				case SaisieEcrituresPrefUtilisateur.ModificationVentilationSansModifMontant:
				case SaisieEcrituresPrefUtilisateur.ModificationVentilationSansModifMontantParameterized:
				// Préférence "Affecter les écritures au groupe" ==> doit être TOUJOURS actif et non modifiable
				case SaisieEcrituresPrefUtilisateur.AffecterEcrituresAuGroupe:
				// Préférence "Vérification de la validité des comptes saisis" ==> doit être TOUJOURS actif en écriture
				case SaisieEcrituresPrefUtilisateur.VerificationValiditeComptesSaisis:
					// These five share the same overrides: deactivation value false and, once
					// inactive, value false rather than the base default.
					config.ValeurDesactivation = false;
					// Pour toutes ces préférences :
					// - Même si elles deviennent inactives, on force la valeur à false
					config.ValeurParDefautSiNonActif = false;
					break;
				// toujours désactivé
				case SaisieEcrituresPrefUtilisateur.CouleurEcrituresSuspectes:
				// Libellés libres ==> désactivé définitvement
				case SaisieEcrituresPrefUtilisateur.LibellesLibres:
					// Only the deactivation value is set; unlike the group above, the inactive
					// default keeps the base value.
					config.ValeurDesactivation = false;
					break;
				default:
					break;
			}
			return config;
		}
	}
}
