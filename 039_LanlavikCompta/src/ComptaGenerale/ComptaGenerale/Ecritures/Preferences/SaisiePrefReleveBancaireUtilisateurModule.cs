/*
 * Adapts the generic user-preference module to bank statement preferences by giving it a data
 * provider, lookup kinds per data type, a decimal data type and grouping. It also adds one rule
 * linking two currency preferences: DeviseAlternativeAffichee is raised to Update when
 * DeviseAlternativeSaisieAutorisee is true at the ValeurMaitre or ValeurStandard level and no
 * lower level overrides it. The rule runs in two places. SurchargerAccessibilite applies it when
 * the base computes accessibility, and ValeurAfficheeProperty_Changed applies it again when a
 * value of the allowing preference is cleared.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Data;
using Lanlavik.Rights;
using LookupKinds = Lanlavik.Windows.Lookups.LookupKinds;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    /// <summary>
    /// Classe du module de préférence de type Utilisateur pour les relevés bancaires
    /// </summary>
    public class SaisiePrefReleveBancaireUtilisateurModule
        : PreferenceUtilisateurModuleBase<CO_PrefReleveBancaire, SaisiePrefReleveBancaireDataProvider, SaisiePrefReleveBancaireAttribute, TypeSaisiePrefReleveBancaire>
    {
        #region Constructeur de la classe

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public SaisiePrefReleveBancaireUtilisateurModule()
        {
            // The handler is attached through the type-level ValeurAfficheeProperty, not to one
            // value instance, so the handler must work out for itself which value raised the
            // change.
            PreferenceComptaValeurView.ValeurAfficheeProperty.Changed += ValeurAfficheeProperty_Changed;
        }

        #endregion

        #region Methodes publiques et protegees de la classe

        /// <inheritdoc />
        public override PreferenceDataProviderBase<SaisiePrefReleveBancaireDataProvider, CO_PrefReleveBancaire, SaisiePrefReleveBancaireAttribute, TypeSaisiePrefReleveBancaire, Guid> DataProvider
        {
            // The provider instance comes from InstanceFor, keyed by the Description of the
            // generic provider base for these type arguments.
            get { return InstanceFor<SaisiePrefReleveBancaireDataProvider>(PreferenceDataProviderBase<SaisiePrefReleveBancaireDataProvider, CO_PrefReleveBancaire, SaisiePrefReleveBancaireAttribute, TypeSaisiePrefReleveBancaire, Guid>.Description); }
        }

        /// <inheritdoc />
        public override LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, TypeSaisiePrefReleveBancaire preferenceEnum, DynamicCell cellule)
        {
            switch (typeDonnee)
            {
                case TypeDonneePreference.ModeAlimentationLibelleSaisie:
                    // Every preference with this data type gets the filtered lookup kind. Only
                    // TendanceLibelleSaisie also gets the Initialize hook below.
                    var lookupKind = LookupKinds.LookupKindsManager.GetKind("CO.Ecritures.ModeAlimentationLibelleSaisieFiltreLookupKind");
                    if (preferenceEnum == TypeSaisiePrefReleveBancaire.TendanceLibelleSaisie)
                    {
                        // The hook is registered on the lookup events of this exact cell, so only
                        // this cell's lookup loses the excluded mode.
                        ModeAlimentationLibelleSaisieLookupModule.LookupEvents[cellule].Initialize += SaisiePrefReleveBancaireUtilisateurModule_Initialize;
                    }
                    return lookupKind;
                case TypeDonneePreference.PresentationMontantsDebitCredit:
                    return LookupKinds.LookupKindsManager.GetKind("CO.Ecritures.PresentationMontantsDebitCreditLookupKind");
                case TypeDonneePreference.TypeIncrementAutoNoPiece:
                    return LookupKinds.LookupKindsManager.GetKind("CO.Ecritures.TypeIncrementAutoNoPieceLookupKind");
                case TypeDonneePreference.TypeLibelleRecoAuto:
                    return LookupKinds.LookupKindsManager.GetKind("CO.Ecritures.TypeLibelleRecoAuto");
                default:
                    // Any data type not listed here falls back to the base module's mapping.
                    return base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
            }
        }

        private void SaisiePrefReleveBancaireUtilisateurModule_Initialize(object sender, InitializeLookupModuleEventArgs<ModeAlimentationLibelleSaisieLookupParams> e)
        {
            // A new list replaces any earlier one, so exactly one mode is excluded:
            // SaisiePermanenteSilencieux.
            e.Params.ValeursNonSouhaitees = new List<ModeAlimentationLibelleSaisie>();
            e.Params.ValeursNonSouhaitees.Add(ModeAlimentationLibelleSaisie.SaisiePermanenteSilencieux);
        }

        /// <summary>
        /// Permet d'obtenir un <see cref="DynamicDataType"/> associé a un type de donné
        /// </summary>
        /// <param name="typeDonnee">Le type de donnée</param>
        /// <returns>Le <see cref="DynamicDataType"/> associé</returns>
        public override DynamicDataType ObtenirDataTypeDepuisTypeDonnee(TypeDonneePreference typeDonnee)
        {
            switch (typeDonnee)
            {
                case TypeDonneePreference.PresentationMontantsDebitCredit:
                    // This preference is stored as a decimal even though its choices come from the
                    // PresentationMontantsDebitCreditLookupKind lookup above.
                    return DynamicDataType.Decimal;
                default:
                    return base.ObtenirDataTypeDepuisTypeDonnee(typeDonnee);
            }
        }

        /// <inheritdoc />
        protected override void SurchargerAccessibilite(PreferenceComptaView<TypeSaisiePrefReleveBancaire> preference)
        {
            //Example : Si le dossier est propre et que le Dossier sait uniquement déclarer des Ecritures en monnaie de Gestion, Alors je bloque la préférence SaisiePrefU.DeviseAlternativeAffichee
            if (preference.EnumIdentifiant == TypeSaisiePrefReleveBancaire.DeviseAlternativeAffichee)
            {
                // Only DeviseAlternativeAffichee is adjusted here. If
                // DeviseAlternativeSaisieAutorisee is not among CurrentItems, nothing changes.
                var prefDevise = CurrentItems.FirstOrDefault(pref => pref.EnumIdentifiant == TypeSaisiePrefReleveBancaire.DeviseAlternativeSaisieAutorisee);
                if (prefDevise != null)
                {
                    // Example: on a dossier that is not EstDossierCourantEtalon, with
                    // ValeurEsclave null and ValeurMaitre true, the displayed-currency preference
                    // becomes Update. If ValeurEsclave held any value, this branch would be
                    // skipped.
                    if (!Contexte.EstDossierCourantEtalon && prefDevise.ValeurEsclave.Valeur == null && Equals(prefDevise.ValeurMaitre.Valeur, true))
                    {
                        AffecterAccessibilite(preference, RightType.Update);
                    }
                    else if (!Contexte.EstDossierCourantEtalonStandard && prefDevise.ValeurMaitre.Valeur == null && Equals(prefDevise.ValeurStandard.Valeur, true))
                    {
                        // Reached, for example, when ValeurEsclave and ValeurMaitre are both null,
                        // ValeurStandard is true and the dossier is not
                        // EstDossierCourantEtalonStandard. Neither branch lowers the right. When
                        // both fail, the preference keeps whatever accessibility the base gave it.
                        AffecterAccessibilite(preference, RightType.Update);
                    }
                }
            }
        }

        #endregion

        #region Methodes privee de la classe

        private void ValeurAfficheeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, object> e)
        {
            //Example : Si le dossier est propre et que le Dossier sait uniquement déclarer des Ecritures en monnaie de Gestion, Alors je bloque la préférence SaisiePrefU.DeviseAlternativeAffichee
            var prefCourante = CurrentItems?.CurrentItem;
            // Only a change coming from one of the three values of the selected item counts, and
            // only when that item is DeviseAlternativeSaisieAutorisee. Changes to any other value
            // view are ignored.
            if (prefCourante != null
                && (ReferenceEquals(sender, prefCourante.ValeurEsclave) || ReferenceEquals(sender, prefCourante.ValeurMaitre) || ReferenceEquals(sender, prefCourante.ValeurStandard))
                && prefCourante.EnumIdentifiant == TypeSaisiePrefReleveBancaire.DeviseAlternativeSaisieAutorisee)
            {
                var prefMonaie = CurrentItems.FirstOrDefault(pref => pref.EnumIdentifiant == TypeSaisiePrefReleveBancaire.DeviseAlternativeAffichee);
                // The rule acts only when the changed value became null; setting a value changes
                // nothing here.
                if (prefMonaie != null && e.CurrentValue == null)
                {
                    // This reads the levels of the current item directly rather than
                    // ValeurEsclave. Example: clearing ValeurEsclave while ValeurMaitre is true on
                    // a dossier that is not EstDossierCourantEtalon makes
                    // DeviseAlternativeAffichee updatable.
                    if (!Contexte.EstDossierCourantEtalon && Equals(CurrentItems.CurrentItem.ValeurMaitre.Valeur, true))
                    {
                        AffecterAccessibilite(prefMonaie, RightType.Update);
                    }
                    else if (!Contexte.EstDossierCourantEtalonStandard && Equals(CurrentItems.CurrentItem.ValeurStandard.Valeur, true))
                    {
                        AffecterAccessibilite(prefMonaie, RightType.Update);
                    }
                }
            }
        }

        #endregion

        #region Propriétés de la classe

        #region GererRegroupement

        /// <summary>Récupère si la gestion des regroupements est activée</summary>
        protected override bool GererRegroupement => true;

        #endregion GererRegroupement

        #endregion
    }
}
