using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary> Contient des méthodes communes pour les règle de préférences compta.</summary>
    /// <typeparam name="TPreferenceEnum">Type de l'enuméré d'identification de la préférence compta.</typeparam>
    public class PreferenceRulesBase<TPreferenceEnum> : PreferenceRules where TPreferenceEnum : struct
    {
        #region Private methods

        /// <summary>
        /// Instancier les propriétés qui contiennent les valeurs de préférences compta.
        /// </summary>
        /// <param name="preferenceCompta">La préférence compta.</param>
        /// <param name="typeNiveauPreference">Les différents niveaux de préférences demandés.</param>
        private static void InstancierPreferenceComptaValeurs(PreferenceCompta<TPreferenceEnum> preferenceCompta,
            TypeNiveauPreference typeNiveauPreference)
        {
            // The flags are tested with a mask, so a combined level value creates every matching
            // holder.
            if ((typeNiveauPreference & TypeNiveauPreference.Esclave) == TypeNiveauPreference.Esclave)
            {
                preferenceCompta.ValeurEsclave = new PreferenceComptaValeur();
            }
            if ((typeNiveauPreference & TypeNiveauPreference.Maitre) == TypeNiveauPreference.Maitre)
            {
                preferenceCompta.ValeurMaitre = new PreferenceComptaValeurObligatoire();
            }
            if ((typeNiveauPreference & TypeNiveauPreference.Standard) == TypeNiveauPreference.Standard)
            {
                preferenceCompta.ValeurStandard = new PreferenceComptaValeurObligatoire();
            }
        }
        #endregion

        #region Public methods

        /// <summary> Obtenir la configuration d'accessibilité d'une préférence. Par défaut on ne modifie rien de l'état standard.</summary>
        /// <param name="preferenceEnum">EnumIdentifiant de la préférence.</param>
        /// <returns>La configuration d'accessibilité d'une préférence</returns>
        protected virtual PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(TPreferenceEnum preferenceEnum)
        {
            return new PreferenceConfigAccessibilite
            {
                EstValeurDesactivationNullValide = false,
                EstValeurActivationNullValide = false
            };
        }

        /// <summary>
        /// Affecter aux préférenceCompta les valeurs que contiennent les différents objets de PreferenceValeur correspondant aux niveaux.
        /// </summary>
        /// <typeparam name="TPreferenceValeur">Le type de préférence compta valeur.</typeparam>
        /// <typeparam name="TPreferenceAttribut">Type de l'attribut de préférence.</typeparam>
        /// <param name="listPreferenceCompta">Liste des préférenceCompta à renseigner.</param>
        /// <param name="preferenceValeurEsclave">{Option} Les préférences compta escalve.</param>
        /// <param name="preferenceValeurMaitre">{Option} Les préférences compta maître.</param>
        /// <param name="preferenceValeurStandard">{Option} Les préférences compta standard.</param>
        public void AffecterValeurAPreferencesCompta<TPreferenceValeur, TPreferenceAttribut>(
            List<PreferenceCompta<TPreferenceEnum>> listPreferenceCompta, TPreferenceValeur preferenceValeurEsclave,
            TPreferenceValeur preferenceValeurMaitre, TPreferenceValeur preferenceValeurStandard)
            where TPreferenceValeur : class
            where TPreferenceAttribut : PreferenceBaseAttribute, IPreferenceAttribut<TPreferenceEnum>
        {
            if (listPreferenceCompta == null)
            {
                throw new ArgumentNullException("listPreferenceCompta");
            }

            if (listPreferenceCompta.Count > 0)
            {
                // Levels given as null are left out of the mask, and their holders stay unset on
                // each preference.
                TypeNiveauPreference typeNiveauPreference = 0;

                if (preferenceValeurEsclave != null)
                {
                    typeNiveauPreference = TypeNiveauPreference.Esclave;
                }

                if (preferenceValeurMaitre != null)
                {
                    typeNiveauPreference = typeNiveauPreference | TypeNiveauPreference.Maitre;
                }

                if (preferenceValeurStandard != null)
                {
                    typeNiveauPreference = typeNiveauPreference | TypeNiveauPreference.Standard;
                }

                ReflexionPreferenceHelper<TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum> reflexion = new ReflexionPreferenceHelper<TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>();
                foreach (PreferenceCompta<TPreferenceEnum> preferenceCompta in listPreferenceCompta)
                {
                    // Derived rules may override the accessibility settings for each identifier;
                    // the default changes nothing.
                    preferenceCompta.ConfigAccessibilite = ObtenirConfigAccessibilitePreference(preferenceCompta.EnumIdentifiant);

                    InstancierPreferenceComptaValeurs(preferenceCompta, typeNiveauPreference);

                    // A null result here, for an identifier with no matching property, throws on
                    // the next line.
                    PropertyInfo propertyInfo = reflexion.DonneInfoDePropriete(preferenceCompta.EnumIdentifiant);
                    string isObligatoireProprieteName = string.Format(CultureInfo.InvariantCulture, NomProprieteVO,
                                                                    propertyInfo.Name);

                    // On charge les informations de préférence esclave si demandé.
                    if (EstNiveauPreferenceGere(typeNiveauPreference, TypeNiveauPreference.Esclave))
                    {
                        preferenceCompta.ValeurEsclave.Valeur = propertyInfo.GetValue(preferenceValeurEsclave, null);
                    }

                    if (EstNiveauPreferenceGere(typeNiveauPreference, TypeNiveauPreference.Maitre))
                    {
                        preferenceCompta.ValeurMaitre.Valeur = propertyInfo.GetValue(preferenceValeurMaitre, null);
                        // The master object must have a non-null Est{Name}Obligatoire value, or
                        // .Value throws.
                        preferenceCompta.ValeurMaitre.ValeurObligatoire =
                            reflexion.DonneValeur(preferenceValeurMaitre, isObligatoireProprieteName).Value;
                    }

                    if (EstNiveauPreferenceGere(typeNiveauPreference, TypeNiveauPreference.Standard))
                    {
                        preferenceCompta.ValeurStandard.Valeur = propertyInfo.GetValue(preferenceValeurStandard, null);
                        preferenceCompta.ValeurStandard.ValeurObligatoire =
                            reflexion.DonneValeur(preferenceValeurStandard, isObligatoireProprieteName).Value;
                    }
                }
            }
        }

        /// <summary>
        /// Permet de vérifier si un des niveaux attendu est dans la liste des niveaux existants.
        /// </summary>
        /// <param name="niveauxExistants">La liste des niveaux existants.</param>
        /// <param name="niveauDemande">Le niveau demandé.</param>
        /// <returns>Vrai si le niveau de préférences est demandé et existe.</returns>
        private static bool EstNiveauPreferenceGere(TypeNiveauPreference niveauxExistants,
                                                    TypeNiveauPreference niveauDemande)
        {
            return (niveauxExistants & niveauDemande) == niveauDemande;
        }

        /// <summary>
        /// Affecter aux valeurs que contiennent les attributs de préférence correspondant aux enumIdentifants passés en paramètre. 
        /// A Un type de préférences valeur.
        /// </summary>
        /// <typeparam name="TPreferenceValeur">Le type de préférence compta valeur.</typeparam>
        /// <typeparam name="TPreferenceAttribut">Type de l'attribut de préférence.</typeparam>
       /// <param name="listePreferenceCompta">Liste des préférenceCompta à renseigner.</param>
        /// <param name="preferenceValeur">La préférence compta valeur où les informations doivent être ajoutées</param>
        /// <param name="typeNiveauPreference">Le niveau des préférences attendu en retour</param>
        public static void AffecterValeurAPreferenceValeur<TPreferenceValeur, TPreferenceAttribut>(IEnumerable<PreferenceCompta<TPreferenceEnum>> listePreferenceCompta, TPreferenceValeur preferenceValeur, TypeNiveauPreference typeNiveauPreference)
            where TPreferenceValeur : class
            where TPreferenceAttribut : PreferenceBaseAttribute, IPreferenceAttribut<TPreferenceEnum>
        {
            if (listePreferenceCompta == null)
            {
                throw new ArgumentNullException("listePreferenceCompta");
            }
            if (preferenceValeur == null)
            {
                throw new ArgumentNullException("preferenceValeur");
            }
            if (listePreferenceCompta.Any())
            {
                bool? isObligatoire = null;
                ReflexionPreferenceHelper<TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum> reflexion = new ReflexionPreferenceHelper<TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>();

                // choix de la propriété clef de la donnée
                object valeur = null;
                foreach (PreferenceCompta<TPreferenceEnum> preferenceCompta in listePreferenceCompta)
                {
                    PropertyInfo propertyInfo = reflexion.DonneInfoDePropriete(preferenceCompta.EnumIdentifiant);

                    // Sélection de la valeur en fonction de la demande
                    switch (typeNiveauPreference)
                    {
                        // The local level has no required flag, so the flag property is left
                        // untouched.
                        case TypeNiveauPreference.Esclave:
                            valeur = preferenceCompta.ValeurEsclave.Valeur;
                            isObligatoire = null;
                            break;
                        case TypeNiveauPreference.Maitre:
                            valeur = preferenceCompta.ValeurMaitre.Valeur;
                            isObligatoire = preferenceCompta.ValeurMaitre.ValeurObligatoire;
                            break;
                        case TypeNiveauPreference.Standard:
                            valeur = preferenceCompta.ValeurStandard.Valeur;
                            isObligatoire = preferenceCompta.ValeurStandard.ValeurObligatoire;
                            break;
                        default:
                            throw new InvalidOperationException();
                    }

                    // The holder for the level asked for must have been set up by
                    // AffecterValeurAPreferencesCompta, or this throws on null.
                    PreferenceRules.AffecteValeur(preferenceValeur, propertyInfo, valeur);

                    if (isObligatoire.HasValue)
                    {
                        // The cast picks the base overload that looks up a property by name rather
                        // than by enum.
                        propertyInfo =
                            (reflexion as ReflexionHelper<TPreferenceValeur>).DonneInfoDePropriete(string.Format(
                                                                                                     CultureInfo.
                                                                                                         InvariantCulture,
                                                                                                     NomProprieteVO,
                                                                                                     propertyInfo.
                                                                                                         Name));
                        propertyInfo.SetValue(preferenceValeur, isObligatoire.Value, null);
                    }
                }                
            }
        }
        #endregion
    }
}
