using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    /// <summary>
    /// Rules for the collaborative-mode preferences: cash-float settings get extra accessibility
    /// settings, rounding on load, and a check that an enabled float has a non-negative amount.
    /// </summary>
    public class ComptaCollaboratifPrefRules : PreferenceRulesBase<TypeParametrageComptaCollaboratif>
    {
        /// <summary>
        /// For the two cash-float preferences, enabling means the value true, and a null value
        /// counts as a valid disabled state; every other preference keeps the base configuration.
        /// </summary>
        protected override PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(TypeParametrageComptaCollaboratif preferenceEnum)
        {
            PreferenceConfigAccessibilite preferenceConfigAccessibilite = base.ObtenirConfigAccessibilitePreference(preferenceEnum);

            switch (preferenceEnum)
            {
                case TypeParametrageComptaCollaboratif.VALEURCAISSEACTIF:
                case TypeParametrageComptaCollaboratif.COMPTECAISSEACTIF:
                    preferenceConfigAccessibilite.ValeurActivation = true;
                    preferenceConfigAccessibilite.EstValeurDesactivationNullValide = true;
                    break;
            }

            return preferenceConfigAccessibilite;
        }

        /// <summary>
        /// Actions à réaliser après le chargement de la liste des préférences comptability
        /// </summary>
        /// <param name="listePreference">Liste des préférences chargées</param>
        public static void ApresChargementListePreferenceCompta(IEnumerable<PreferenceCompta<TypeParametrageComptaCollaboratif>> listePreference)
        {
            Requires.NotNull(listePreference, "listePreference");

            // SingleOrDefault throws if the list holds two VALEURCAISSEACTIF entries, so
            // duplicates fail here instead of one being silently picked.
            PreferenceCompta<TypeParametrageComptaCollaboratif> preferenceFondCaisse = listePreference.Where(p => p.EnumIdentifiant == TypeParametrageComptaCollaboratif.VALEURCAISSEACTIF).SingleOrDefault();
            if (preferenceFondCaisse != null)
            {
                // Arrondir à deux chiffres après la virgule
                ObtenirValeurPreferenceEnDecimal(preferenceFondCaisse, TypeNiveauPreference.Esclave);
                ObtenirValeurPreferenceEnDecimal(preferenceFondCaisse, TypeNiveauPreference.Maitre);
                ObtenirValeurPreferenceEnDecimal(preferenceFondCaisse, TypeNiveauPreference.Standard);
            }
        }

        /// <summary>
        /// Effectuer les controles sur les préférences paramétrées pour le mode collaboratif
        /// </summary>
        /// <param name="listePreference">liste des préférences collaboratives</param>
        /// <param name="niveauPreference">Niveau de la préférence</param>
        /// <returns>Liste des erreurs éventuelles</returns>
        public static BusinessResult Controler(IEnumerable<PreferenceCompta<TypeParametrageComptaCollaboratif>> listePreference, TypeNiveauPreference niveauPreference)
        {
            Requires.NotNull(listePreference, "listePreference");

            BusinessResult businessResult = new BusinessResult();

            PreferenceCompta<TypeParametrageComptaCollaboratif> preferenceValeurFondCaisse = null;
            // Stays null when no FONDCAISSEACTIF entry or no value exists at the given level;
            // GetValueOrDefault then treats that as disabled and skips the amount check.
            bool? pEstFondCaisseActive = null;

            foreach (PreferenceCompta<TypeParametrageComptaCollaboratif> prefCompta in listePreference)
            {
                switch (prefCompta.EnumIdentifiant)
                {
                    case TypeParametrageComptaCollaboratif.FONDCAISSEACTIF:
                        pEstFondCaisseActive = ObtenirValeurPreferenceEnBooleen(prefCompta, niveauPreference);
                        break;

                    case TypeParametrageComptaCollaboratif.VALEURCAISSEACTIF:
                        preferenceValeurFondCaisse = prefCompta;
                        break;
                }
            }

            // Si le fonds de caisse est activé, il ne peut y avoir de valeur nulle ou négative
            if (pEstFondCaisseActive.GetValueOrDefault())
            {
                // If the float is enabled but VALEURCAISSEACTIF is absent,
                // preferenceValeurFondCaisse is null and RecupererPreferenceValeurParNiveau fails
                // its Requires.NotNull check.
                BusinessResult resultat = ControlerValeurFondCaisse(ObtenirValeurPreferenceEnDecimal(preferenceValeurFondCaisse, niveauPreference));
                businessResult.Merge(resultat);
            }

            return businessResult;
        }

        /// <summary>
        /// Effectuer les contrôles sur les préférences du mode collaboratif concernant le fonds de caisse
        /// </summary>
        /// <param name="valeur">Valeur du fonds de caisse</param>
        /// <returns>Résultat des controles</returns>
        public static BusinessResult ControlerValeurFondCaisse(Decimal? valeur)
        {
            BusinessResult resultat = new BusinessResult();

            // A missing amount is reported as mandatory data; zero passes, because only values
            // below 0 are rejected, despite the "strictly positive" message key.
            if (valeur == null)
            {
                resultat.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Common.PreferenceErrors.ValeurFondCaisseObligatoire");
            }
            else if (valeur < 0)
            {
                resultat.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Common.PreferenceErrors.ValeurFondCaisseStrictementPositif");
            }

            return resultat;
        }

        /// <summary>
        /// Obtenir la valeur au format bool?
        /// </summary>
        /// <param name="preference">La preference</param>
        /// <param name="niveauPreference">Le niveau de préférence où rechercher la valeur</param>
        /// <returns>valeur en boolean</returns>
        private static bool? ObtenirValeurPreferenceEnBooleen(PreferenceCompta<TypeParametrageComptaCollaboratif> preference, TypeNiveauPreference niveauPreference)
        {
            bool? valeur = null;
            PreferenceComptaValeur preferenceValeur = RecupererPreferenceValeurParNiveau(preference, niveauPreference);

            // Convert.ToBoolean throws for strings other than "True"/"False" (case-insensitive),
            // so a badly stored value surfaces as an exception rather than null.
            if (preferenceValeur != null && preferenceValeur.Valeur != null)
            {
                valeur = Convert.ToBoolean(preferenceValeur.Valeur);
            }

            return valeur;
        }

        /// <summary>
        /// Obtenir la valeur au format decimal?
        /// </summary>
        /// <param name="preference">La preference</param>
        /// <param name="niveauPreference">Le niveau de préférence où rechercher la valeur</param>
        /// <returns>valeur en décimal</returns>
        private static Decimal? ObtenirValeurPreferenceEnDecimal(PreferenceCompta<TypeParametrageComptaCollaboratif> preference, TypeNiveauPreference niveauPreference)
        {
            Decimal? valeur = null;
            PreferenceComptaValeur preferenceValeur = RecupererPreferenceValeurParNiveau(preference, niveauPreference);

            if (preferenceValeur != null && preferenceValeur.Valeur != null)
            {
                // Side effect: the rounded decimal replaces the stored value, so after this call
                // Valeur holds a decimal whatever type it had before.
                valeur = Convert.ToDecimal(preferenceValeur.Valeur).ArrondirMontant();
                preferenceValeur.Valeur = valeur;
            }

            return valeur;
        }

        /// <summary>
        /// Utilise la PreferenceComptaValeur associée au niveau de préférence
        /// </summary>
        /// <param name="preference">La preference</param>
        /// <param name="niveauPreference">Le niveau de préférence où rechercher la valeur</param>
        /// <returns>La PreferenceComptaValeur souhaitée</returns>

        private static PreferenceComptaValeur RecupererPreferenceValeurParNiveau(PreferenceCompta<TypeParametrageComptaCollaboratif> preference, TypeNiveauPreference niveauPreference)
        {
            Requires.NotNull(preference, "preference");

            PreferenceComptaValeur preferenceValeur = null;

            // Any level other than the three handled returns null, which callers treat as "no
            // value".
            switch (niveauPreference)
            {
                case TypeNiveauPreference.Esclave:
                    preferenceValeur = preference.ValeurEsclave;
                    break;

                case TypeNiveauPreference.Maitre:
                    preferenceValeur = preference.ValeurMaitre;
                    break;

                case TypeNiveauPreference.Standard:
                    preferenceValeur = preference.ValeurStandard;
                    break;
            }

            return preferenceValeur;
        }
    }
}
