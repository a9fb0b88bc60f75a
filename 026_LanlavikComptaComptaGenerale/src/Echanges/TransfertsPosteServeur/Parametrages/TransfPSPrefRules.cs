/*
 * Supplies the accessibility configuration and the validation rules for the poste/serveur transfer
 * preferences, plus conversions between the two shapes of the collaborative parameters. Controler
 * walks a list of preferences read at one level (Esclave, Maitre or Standard). For three of them
 * it reads a sibling preference from the same list to decide whether a name is required, and it
 * collects every error in one result. The accessibility override reuses the base configuration and
 * depends on the current station type given to the constructor.
 * TransfererParamCollaboratifV1VersParamCollaboratif and TransformerParamCollaboratif copy field
 * by field and translate the proposal modes through the two DonnerCorrespondanceModePropostion
 * overloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Règles métiers associées à l'ensemble des préférences de l'enum <code>PrefTransfertsPosteServeur</code>
    /// </summary>
    public class TransfPSPrefRules : PreferenceRulesBase<PrefTransfertsPosteServeur>
    {
        /// <summary>
        /// Identifiant des préférences du type poste
        /// </summary>
        public static readonly string IdentifiantPrefPoste = "$PP$";

        /// <summary>
        /// Identifiant des préférences du poste commun
        /// </summary>
        public static readonly string IdentifiantPrefPosteCommun = "$PPC$";

        /// <summary>
        /// Identifiant des préférences du serveur commun
        /// </summary>
        public static readonly string IdentifiantPrefServeurCommun = "$PSC$";

        /// <summary>
        /// Current station type, set once by the constructor and possibly null; only the
        /// NomPosteTravail case of the accessibility override reads it.
        /// </summary>
        private TypePoste? _typePosteCourant;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="typePosteCourant"></param>
        public TransfPSPrefRules(TypePoste? typePosteCourant)
        {
            _typePosteCourant = typePosteCourant;
        }

        /// <inheritdoc />
        protected override PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(PrefTransfertsPosteServeur preferenceEnum)
        {
            // The base configuration is the starting point: only the preferences listed below get
            // their activation value and fallback overwritten, and every other member of the enum
            // keeps what the base returned.
            PreferenceConfigAccessibilite configTemp = base.ObtenirConfigAccessibilitePreference(preferenceEnum);
            switch (preferenceEnum)
            {                
                case PrefTransfertsPosteServeur.NomPosteTravail:                                        
                        // A null current type is read as the enum's default value, so
                        // ValeurActivation is replaced only when the type is exactly Serveur or
                        // Poste; otherwise it keeps the base value, while the empty-string
                        // fallback below is set in every case.
                        if (_typePosteCourant.GetValueOrDefault() == TypePoste.Serveur || _typePosteCourant.GetValueOrDefault() == TypePoste.Poste)
                        {
                            configTemp.ValeurActivation = _typePosteCourant;
                        }
                    configTemp.ValeurParDefautSiNonActif = string.Empty;
                    break;
                case PrefTransfertsPosteServeur.ModeCommun:
                case PrefTransfertsPosteServeur.ModeCommunMAJ:
                    // Both common-mode preferences are tied to the Commun server type and fall
                    // back to null when not active.
                    configTemp.ValeurActivation = TypeServeur.Commun; 
                    configTemp.ValeurParDefautSiNonActif = null;
                    break;
                case PrefTransfertsPosteServeur.PosteCommunServeur:
                    configTemp.ValeurActivation = true;
                    configTemp.ValeurParDefautSiNonActif = null;
                    break;
                case PrefTransfertsPosteServeur.NomPosteCommunTravail:
                case PrefTransfertsPosteServeur.NomPosteCommunTravailMAJ:
                    // The two common-station name preferences are tied to the Serveur station
                    // type, with an empty name as fallback.
                    configTemp.ValeurActivation = TypePoste.Serveur;
                    configTemp.ValeurParDefautSiNonActif = string.Empty;
                    break;
                case PrefTransfertsPosteServeur.DemandeTransfertFichier:
                case PrefTransfertsPosteServeur.DemanderTransfertParam:
                    // The two transfer-request prompts are tied to TypePoste.Aucun and read as
                    // false when not active.
                    configTemp.ValeurActivation = TypePoste.Aucun;
                    configTemp.ValeurParDefautSiNonActif = false;
                    break;
            }
            return configTemp;
        }

        /// <inheritdoc />
        public static BusinessResult Controler(IEnumerable<PreferenceCompta<PrefTransfertsPosteServeur>> listePreferencesCompta, TypeNiveauPreference niveauPreference, int? idMasque)
        {
            // Errors accumulate across the whole list, so one call can report several missing
            // names at once.
            BusinessResult resultControleTemp = new BusinessResult();
            foreach (PreferenceCompta<PrefTransfertsPosteServeur> preferenceTemp in listePreferencesCompta)
            {
                // The value at the requested level is read for every preference, even those that
                // no rule below checks.
                object preferenceValeurNiveau = RecupererPreferenceValeurParNiveau(preferenceTemp, niveauPreference);
                object masqueValeurNiveau = null;
                switch (preferenceTemp.EnumIdentifiant)
                {
                    case PrefTransfertsPosteServeur.NomPosteTravail:
                        // The controlling TypePoste preference is the first one in the list with
                        // that identifier, read at the same level as the preference being checked.
                        masqueValeurNiveau = RecupererPreferenceValeurParNiveau(listePreferencesCompta.Where(p => p.EnumIdentifiant == PrefTransfertsPosteServeur.TypePoste).FirstOrDefault(), niveauPreference);
                        // HasFlag makes combined values count too: a type carrying Poste or
                        // Serveur among its flags makes the station name required.
                        if (masqueValeurNiveau != null && (((TypePoste)masqueValeurNiveau).HasFlag(TypePoste.Poste) || ((TypePoste)masqueValeurNiveau).HasFlag(TypePoste.Serveur)))
                        {
                            // The name is only enforced when idMasque is exactly 0; a null or
                            // non-zero idMasque skips the check. Example: TypePoste Poste, name "
                            // " and idMasque 0 give NomPosteObligatoire, while the same values
                            // with idMasque 5 give no error.
                            if (string.IsNullOrWhiteSpace(preferenceValeurNiveau as string) && idMasque.HasValue && idMasque.Value == 0)
                            {
                                resultControleTemp.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Common.PreferenceErrors.NomPosteObligatoire");
                            }
                        }
                        break;
                    case PrefTransfertsPosteServeur.ModeCommun:
                        // ModeCommun is checked against TypePosteCommun, and ModeCommunMAJ below
                        // against TypePosteCommunMAJ, each through the Commun flag of TypeServeur.
                        masqueValeurNiveau = RecupererPreferenceValeurParNiveau(listePreferencesCompta.Where(p => p.EnumIdentifiant == PrefTransfertsPosteServeur.TypePosteCommun).FirstOrDefault(), niveauPreference);

                        // The as cast turns any non-string value into null, so such a value is
                        // treated as missing, just like an empty or blank text.
                        if (masqueValeurNiveau != null && ((TypeServeur)masqueValeurNiveau).HasFlag(TypeServeur.Commun) &&
                            string.IsNullOrWhiteSpace(preferenceValeurNiveau as string))
                        {                
                                resultControleTemp.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Common.PreferenceErrors.NomServeurObligatoire");
                        }
                        break;
                    case PrefTransfertsPosteServeur.ModeCommunMAJ:
                        masqueValeurNiveau = RecupererPreferenceValeurParNiveau(listePreferencesCompta.Where(p => p.EnumIdentifiant == PrefTransfertsPosteServeur.TypePosteCommunMAJ).FirstOrDefault(), niveauPreference);

                        if (masqueValeurNiveau != null && ((TypeServeur)masqueValeurNiveau).HasFlag(TypeServeur.Commun) &&
                            string.IsNullOrWhiteSpace(preferenceValeurNiveau as string))
                        {
                            resultControleTemp.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Common.PreferenceErrors.NomServeurMajObligatoire");
                        }
                        break;
                }
            }
            return resultControleTemp;
        }
        
        /// <summary>
        /// Returns the Valeur of the wrapper that matches the level. A level other than Esclave,
        /// Maitre or Standard yields null, and then no rule in Controler reports an error.
        /// </summary>
        private static object RecupererPreferenceValeurParNiveau(PreferenceCompta<PrefTransfertsPosteServeur> preference, TypeNiveauPreference niveauPreference)
        {
            object valeurNiveau = null;
            switch (niveauPreference)
            {
                case TypeNiveauPreference.Esclave:
                    valeurNiveau = preference.ValeurEsclave.Valeur;
                    break;
                case TypeNiveauPreference.Maitre:
                    valeurNiveau = preference.ValeurMaitre.Valeur;
                    break;
                case TypeNiveauPreference.Standard:
                    valeurNiveau = preference.ValeurStandard.Valeur;
                    break;
            }
            return valeurNiveau;
        }

        /// <summary>
        /// Vérifie si les paramètres pour le patch setup poste travail sont actifs
        /// </summary>
        /// <param name="prefTransfPS">Les préférences associées aux tranferts poste serveur</param>
        /// <returns></returns>
        public static bool EstTransfertPatchSetupPosteTravailActif(CO_PrefTransfPS prefTransfPS)
        {
            // A missing preference set counts as inactive.
            if (prefTransfPS == null)
            {
                return false;
            }

            // The transfer is active when the flag is true or unset, and inactive only when it is
            // explicitly false.
            if ((prefTransfPS.TransfertPatchSetupPosteTravail != null && prefTransfPS.TransfertPatchSetupPosteTravail == true)
                 || prefTransfPS.TransfertPatchSetupPosteTravail == null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Transfert les paramètres de la v1 à la v2
        /// </summary>
        /// <param name="transPSParamCollaboratif">Les paramètres de la v1</param>
        /// <param name="paramCollaboratif">Les paramètres de la v2</param>
        public static void TransfererParamCollaboratifV1VersParamCollaboratif(Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.TransPSParamCollaboratif transPSParamCollaboratif,ParamCollaboratif paramCollaboratif)
        {
            // Nothing is copied unless both objects exist; paramCollaboratif is updated in place
            // rather than replaced.
            if (transPSParamCollaboratif  != null && paramCollaboratif != null)
            {
                paramCollaboratif.EstBaseDediee = transPSParamCollaboratif.EstBaseDediee;
                paramCollaboratif.Url = transPSParamCollaboratif.Url;
                paramCollaboratif.UrlInterfaceWindows = transPSParamCollaboratif.UrlInterfaceWindows;
                // The current v2 mode is passed as the fallback, so an unrecognised v1 text leaves
                // the v2 mode unchanged, while "avecconfirmation" still becomes AvecConfirmation.
                paramCollaboratif.ModePropositionFermetureDossier = DonnerCorrespondanceModePropostion(transPSParamCollaboratif.ModePropositionFermetureDossier, paramCollaboratif.ModePropositionFermetureDossier);
                paramCollaboratif.ModePropositionOuvertureDossier = DonnerCorrespondanceModePropostion(transPSParamCollaboratif.ModePropositionOuvertureDossier, paramCollaboratif.ModePropositionOuvertureDossier);
            }
        }        

        /// <summary>
        /// Transforme les paramètres de la v2 en v1
        /// </summary>
        /// <param name="paramColla">Les paramètres à vérifier</param>
        /// <returns></returns>
        public static TransPSParamCollaboratif TransformerParamCollaboratif(ParamCollaboratif paramColla)
        {
            // Builds a new v1 object from the v2 values and writes the modes back as text. A round
            // trip keeps each mode: Non becomes "Non", which is not matched on the way back, so it
            // falls to the Non default.
            return new Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.TransPSParamCollaboratif()
            {
                EstBaseDediee = paramColla.EstBaseDediee,
                Url = paramColla.Url,
                UrlInterfaceWindows = paramColla.UrlInterfaceWindows,
                ModePropositionFermetureDossier = DonnerCorrespondanceModePropostion(paramColla.ModePropositionFermetureDossier),
                ModePropositionOuvertureDossier = DonnerCorrespondanceModePropostion(paramColla.ModePropositionOuvertureDossier)
            };
        }        

        /// <summary>
        /// Every mode other than the two confirmation modes is written as "Non".
        /// </summary>
        private static string DonnerCorrespondanceModePropostion(ModePropositionEchange modeProposition)
        {
            switch (modeProposition)
            {
                case ModePropositionEchange.SansConfirmation:
                    return "SansConfirmation";
                case ModePropositionEchange.AvecConfirmation:
                    return "AvecConfirmation";
                default:
                    return "Non";
            }
        }

        private static ModePropositionEchange DonnerCorrespondanceModePropostion(string modeProposition, ModePropositionEchange? valeurParDefault = null)
        {
            // The match is case-insensitive under the current culture; a null mode text is not
            // recognised.
            if (string.Equals(modeProposition, "SansConfirmation", StringComparison.CurrentCultureIgnoreCase))
            {
                return ModePropositionEchange.SansConfirmation;
            }
            else if (string.Equals(modeProposition, "AvecConfirmation", StringComparison.CurrentCultureIgnoreCase))
            {
                return ModePropositionEchange.AvecConfirmation;
            }
            // When the text is not recognised the caller's fallback is used, and without a
            // fallback the result is Non.
            return valeurParDefault ?? ModePropositionEchange.Non;
        }
    }
}
