using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Contient des méthodes utilitaires pour les préférences compta.
    /// </summary>
    public class PreferenceRules
    {
        /// <summary>
        /// Format de propriété de value object des préférences compta sur l'obligation de modification.
        /// </summary>
        public static readonly string NomProprieteVO = "Est{0}Obligatoire";

        /// <summary>
        /// Format de propriété de value object des préférences compta sur l'obligation de modification pour les expressions régulières.
        /// </summary>
        public static readonly string RegexProprieteVO = "^Est.+Obligatoire$";

        /// <summary>
        /// Masque de saisie des montants de 2 décimales
        /// </summary>
        public static readonly string MasqueSaisieMontant2Decimales = "###,###,###,###,##0.00";

        /// <summary>
        /// Masque de saisie des montants de 4 décimales
        /// </summary>
        public static readonly string MasqueSaisieMontant4Decimales = "###,###,###,###,##0.0000";

        /// <summary>
        /// Masque de saisie des Taux de 5 décimales
        /// </summary>
        public static readonly string MasqueSaisieTaux5Decimales = "##0.00000";

        /// <summary>
        /// Affecte la valeur à une propriété d'un objet préférence compta valeur.
        /// </summary>
        /// <typeparam name="TPreferenceValeur">Le type de préférence compta valeur.</typeparam>
        /// <param name="preferenceValeur">La préférence compta valeur où l'ont doit affecter la valeur.</param>
        /// <param name="propertyInfo">La propriété où l'ont doit affecter la valeur.</param>
        /// <param name="valeur">La valeur à affecter.</param>
        public static void AffecteValeur<TPreferenceValeur>(TPreferenceValeur preferenceValeur, PropertyInfo propertyInfo,
            object valeur) where TPreferenceValeur : class
        {
            // Conversion uses the underlying type of a nullable property, since ChangeType cannot
            // target Nullable<T>. For example, the string "12" becomes 12 for an int? property.
            object valueConvertie = valeur == null
                                        ? null
                                        : Convert.ChangeType(
                                            valeur, Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType,
                                            CultureInfo.InvariantCulture);

            // A value that cannot be converted to the property type makes ChangeType throw before
            // anything is set.
            propertyInfo.SetValue(preferenceValeur, valueConvertie, null);
        }

        #region Agrégat Synthèse

        /// <summary>
        /// Obtenir la préférences valeur synthèse à partir d'un aggregat de préferences valeur de différent niveaux.
        /// </summary>
        /// <typeparam name="TPreferenceValeur">Type de préferences valeur.</typeparam>
        /// <param name="aggregat">L'aggregat.</param>
        /// <returns>Un préférences valeur de synthèse</returns>
        public static TPreferenceValeur ObtenirSynthese<TPreferenceValeur>(AggregatPreferenceValeur<TPreferenceValeur> aggregat) 
                                                                                            where TPreferenceValeur : class, new()
        {
            // Each value property is paired with its Est{Name}Obligatoire flag by name; the flags
            // are skipped as values and stay false in the result.
            var reflexion = new ReflexionHelper<TPreferenceValeur>();

            TPreferenceValeur preferenceValeurSynthese = new TPreferenceValeur();

            Regex regex = new Regex(RegexProprieteVO, RegexOptions.None, Constants.RegexDefaultMatchTimeout);
            object valeurPrefARecuperer = null;
            foreach (PropertyInfo propertyInfo in reflexion.InfoSurProprietes)
            {
                if (!regex.IsMatch(propertyInfo.Name))
                {
                    // A required standard value wins over everything, then a required master
                    // value; the local level is not checked for obligation.
                    if (EstValeurObligatoire(aggregat.PreferenceValeurStandard, propertyInfo, reflexion))
                    {
                        valeurPrefARecuperer = ObtenirValeur(aggregat.PreferenceValeurStandard, propertyInfo);
                    }
                    else if (EstValeurObligatoire(aggregat.PreferenceValeurMaitre, propertyInfo, reflexion))
                    {
                        valeurPrefARecuperer = ObtenirValeur(aggregat.PreferenceValeurMaitre, propertyInfo);
                    }
                    else
                    {
                        // Par défaut pas d'obligation le plus faible prend le pas sur le plus fort.
                        valeurPrefARecuperer = ObtenirValeur(aggregat.PreferenceValeurEsclave, propertyInfo);
                                                                        
                        // Null or an empty ToString falls through to the next level, so an empty
                        // local string takes the master value.
                        if (valeurPrefARecuperer == null
                            || string.IsNullOrEmpty(valeurPrefARecuperer.ToString()))
                        {
                            valeurPrefARecuperer = ObtenirValeur(aggregat.PreferenceValeurMaitre, propertyInfo);
                        }

                        if (valeurPrefARecuperer == null
                            || string.IsNullOrEmpty(valeurPrefARecuperer.ToString()))
                        {
                            valeurPrefARecuperer = ObtenirValeur(aggregat.PreferenceValeurStandard, propertyInfo);
                        }
                    }

                    propertyInfo.SetValue(preferenceValeurSynthese, valeurPrefARecuperer, null);

                    // Reset so a value from this property cannot leak into the next one.
                    valeurPrefARecuperer = null;
                }
            }

            return preferenceValeurSynthese;
        }
        #endregion

        #region Liste de préférence valeurs à Synthèse

        /// <summary>
        /// Obtenir la préférences valeur synthèse à partir d'une liste de préférences valeur de différents niveaux.
        /// </summary>
        /// <typeparam name="TPreferenceValeur">Type de préférences valeur.</typeparam>
        /// <param name="preferenceValeurs">Liste des préférences valeur à synthèser.</param>
        /// <returns>Un préférences valeur de synthèse</returns>
        public static TPreferenceValeur ObtenirSynthese<TPreferenceValeur>(List<TPreferenceValeur> preferenceValeurs)
                                                                                            where TPreferenceValeur : class, new()
        {
            // An empty list returns null.
            TPreferenceValeur preferenceValeurSynthese = default(TPreferenceValeur);

            if (preferenceValeurs.Count > 0)
            {
                if (preferenceValeurs.Count == 1)
                {
                    // A single item is deep copied, so the caller may change the result without
                    // touching the source.
                    preferenceValeurSynthese = CloneableManager.DeepCopy(preferenceValeurs[0]);
                }
                else
                {
                    preferenceValeurSynthese = ObtenirValeurSynthese(preferenceValeurs);
                }                
            }

            return preferenceValeurSynthese;
        }

        /// <summary>
        /// Obtenir la préférences valeur synthèse à partir d'une liste de préférences valeur de différents niveaux.
        /// </summary>
        /// <typeparam name="TPreferenceValeur">Type de préférences valeur.</typeparam>
        /// <param name="preferenceValeurs">Liste des préférences valeur à synthèser.</param>
        /// <returns>Un préférences valeur de synthèse</returns>
        private static TPreferenceValeur ObtenirValeurSynthese<TPreferenceValeur>(List<TPreferenceValeur> preferenceValeurs)
            where TPreferenceValeur : class, new()
        {
            ReflexionHelper<TPreferenceValeur> reflexion = new ReflexionHelper<TPreferenceValeur>();
            TPreferenceValeur preferenceValeurSynthese = new TPreferenceValeur();
            Regex regex = new Regex(RegexProprieteVO, RegexOptions.None, Constants.RegexDefaultMatchTimeout);

            object valeurPrefARecuperer = null;
            foreach (PropertyInfo propertyInfo in reflexion.InfoSurProprietes)
            {
                if (!regex.IsMatch(propertyInfo.Name))
                {
                    // The list is walked from last to first. The first item met whose flag is set
                    // stops the walk, so that item's value wins over every earlier one.
                    for (int i = preferenceValeurs.Count - 1; i >= 0; --i)
                    {
                        bool valeurObligatoire = EstValeurObligatoire(preferenceValeurs[i], propertyInfo, reflexion);
                        // An empty string does not replace a value already taken unless it is
                        // required.
                        valeurPrefARecuperer = ValeurPrefARecuperer(preferenceValeurs[i], propertyInfo, valeurPrefARecuperer,
                                                                    valeurObligatoire);

                        if (valeurObligatoire)
                        {
                            // The required flag is carried into the result; this assumes every
                            // value property has an Est{Name}Obligatoire partner, or the call
                            // fails on a null property.
                            reflexion
                                .DonneInfoDePropriete(string.Format(CultureInfo.InvariantCulture, NomProprieteVO,
                                                                    propertyInfo.Name)).SetValue(preferenceValeurSynthese, true, null);

                            break;
                        }
                    }

                    // If no item has a value, null is set, which throws for a non-nullable
                    // value-type property.
                    propertyInfo.SetValue(preferenceValeurSynthese, valeurPrefARecuperer, null);

                    valeurPrefARecuperer = null;
                }
            }

            return preferenceValeurSynthese;
        }
        #endregion

        private static object ValeurPrefARecuperer<TPreferenceValeur>(TPreferenceValeur preferenceValeur,
            PropertyInfo propertyInfo, object valeurSynthese, bool estValeurObligatoire) where TPreferenceValeur : class, new()
        {
            object valeur = ObtenirValeur(preferenceValeur, propertyInfo);
            if (valeur != null)
            {
                bool? valeurString;
                if (valeur is string)
                {
                    valeurString = string.IsNullOrEmpty((string)valeur);
                }
                else
                { valeurString = null; }
                // Null valeurString means a non-string value, which is always kept. A string is
                // kept only if it is not empty, unless it is required.
                if ((!valeurString ?? true) || estValeurObligatoire)
                {
                    valeurSynthese = valeur;
                }
            }
            return valeurSynthese;
        }

        /// <summary>
        /// Retourne l'identifiant de la préférence qui sera utilisé pour la sauvegarde ou la récupération de données
        /// </summary>
        /// <param name="contexte">Contexte de l'ouverture de la préférence (Dossier en cours est un étalon ? mode de fonctionnement)</param>
        /// <param name="idConcept">Identifiant du concept cible (Aggregat, dossier, chainage ...)</param>
        /// <returns></returns>
        public static Guid ObtenirIdEffectif(ContextePreference contexte, Guid idConcept)
        {
            Guid effectif = idConcept;
            // The file's own id is used only in hierarchy mode when the current file is a
            // template; in every other case the concept id is used.
            if (contexte.ModeFonctionnement == ModeFonctionnementPreference.Dossier
                && contexte.EstDossierCourantEtalon)
            {
                // le parent est le dossier étalon donc on prend le dossier comme agrégat.
                effectif = contexte.IdDossierCourant;
            }
            return effectif;
        }

        /// <summary>
        /// Obtient le contexte de préférence à partir d'un dossier et d'un mode de fonctionnement.
        /// </summary>
        /// <param name="dossier">Le dossier.</param>
        /// <param name="mode">Le mode de fonctionnement.</param>
        /// <returns>Le contexte de préférence.</returns>
        public static ContextePreference ObtenirContexte(Dossier dossier, ModeFonctionnementPreference mode)
        {
            ContextePreference result = new ContextePreference
            {
                IdDossierCourant = dossier.Id,
                ModeFonctionnement = mode,
                EstDossierCourantEtalon = false,
                EstDossierCourantEtalonStandard = false
            };
            if (dossier.EstEtalon)
            {
                result.EstDossierCourantEtalon = true;

                // DossierEtalon must be loaded when the file is a template.
                result.EstDossierCourantEtalonStandard = EtalonRules.EstDossierStandard(dossier.DossierEtalon.Code);                
            }
            return result;

        }

        #region Private Members

        private static bool EstValeurObligatoire<TPreferenceValeur>(TPreferenceValeur preferenceValeur,
                                                                        PropertyInfo propertyInfo, ReflexionHelper<TPreferenceValeur> reflexion)
                                                                                        where TPreferenceValeur : class 
        {
            bool valeurBool = false;

            // A missing level counts as not required.
            if(preferenceValeur!= null)
            {
                bool? valeurBoolResult = reflexion
                                                .DonneValeur(preferenceValeur,
                                                            string.Format(CultureInfo.InvariantCulture, NomProprieteVO, propertyInfo.Name));

                // A null flag counts as not required.
                if (valeurBoolResult.HasValue)
                { valeurBool = valeurBoolResult.Value; }
            }
            return valeurBool;
        }

        private static object ObtenirValeur<TPreferenceValeur>(TPreferenceValeur preferenceValeur,
                                                                            PropertyInfo propertyInfo)
        {
            object valeur = null;

            if (preferenceValeur != null)
            {
                valeur = propertyInfo.GetValue(preferenceValeur, null);
            }
            return valeur;
        }

        /// <summary>
        /// Permet de savoir si une branche de categories dde menu doit etre créé définitivement en base.
        /// </summary>
        /// <param name="categorieId">la categorieId</param>
        /// <param name="param">Bundle de paramètre</param>
        /// <returns>True si elle doit etre créé.</returns>
        public static bool EstBrancheCategorieACreer(Guid categorieId, ParametreCreationCategoriePreference param)
        {
            // EDI categories are never created, whatever the other parameters say.
            return !EstCategorieIdEdi(categorieId) && EstCategorieEtatFinancierACreer(categorieId, param);
        }

        /// <summary>
        /// Permet de savoir si la categorie est une categorie EDI
        /// </summary>
        /// <param name="categorieId">la categorie</param>
        /// <returns>True si c'est une categorie EDI</returns>
        private static bool EstCategorieIdEdi(Guid categorieId)
        {
            // GUID parsing ignores case, so the mixed-case literals compare correctly.
            return GuidHelper.IsEqual(categorieId, Guid.Parse("F7FEAAF9-A727-464F-85FB-D790EE3C532D"))
                    || GuidHelper.IsEqual(categorieId, Guid.Parse("89c59534-eafa-4580-919f-08bf80073be2"))
                    || GuidHelper.IsEqual(categorieId, Guid.Parse("07fbd306-ee90-4e8f-ab12-55f993f1d6ed"));
        }

        /// <summary>
        /// Permet de savoir si la categorie etat financiers doit etre créé ou pas
        /// </summary>
        /// <param name="categorieId">la categorie</param>
        /// <param name="param">Bundle de paramètre (hors entreprise, licence état financier active)</param>
        /// <returns>True si categorie etat financier à creee</returns>
        private static bool EstCategorieEtatFinancierACreer(Guid categorieId, ParametreCreationCategoriePreference param)
        {
            // The financial statements category is created only inside a company and with an
            // active licence; any other category passes this test.
            return !EstEtatsFinanciersHorsEntreprise(categorieId, param.EstHorsEntreprise) 
                    && EstLicenceEtatsFinanciersActive(categorieId, param.EstLicenceEtatFinancierActive);
        }

        private const string EtatsFinanciersCategorieId = "5E6A586D-172E-482D-85D9-3D3D46DB82E8";

        /// <summary>
        /// Indique si la catégorie 'etat financiers' est hors entreprise
        /// </summary>
        /// <param name="categorieId">la categorie</param>
        /// <param name="estHorsEntreprise">Est hors entreprise</param>
        /// <returns>Retourne si la categorie 'Etat financiers' est hors entreprise</returns>
        private static bool EstEtatsFinanciersHorsEntreprise(Guid categorieId, bool estHorsEntreprise)
        {
            return GuidHelper.IsEqual(categorieId
                                        , Guid.Parse(EtatsFinanciersCategorieId))
                                                                        && estHorsEntreprise;
        }

        /// <summary>
        /// Indique si la licence Etat financier est active.
        /// </summary>
        /// <param name="categorieId">la categorie</param>
        /// <param name="estLicenceActive">Est-ce que la licence est active ?</param>
        /// <returns>Retourne si l'etat financier est licence active OU categorie d'etat financiers differente de 'etatFinancierGuid'</returns>
        private static bool EstLicenceEtatsFinanciersActive(Guid categorieId, bool estLicenceActive)
        {
            // Any category other than financial statements counts as licensed.
            return !GuidHelper.IsEqual(categorieId, Guid.Parse(EtatsFinanciersCategorieId)) || estLicenceActive;
        }
        #endregion
    }
}
