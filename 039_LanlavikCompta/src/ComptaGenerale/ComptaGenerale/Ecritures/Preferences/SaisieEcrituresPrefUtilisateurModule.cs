/*
 * Holds the user preferences for ledger entry input, on top of a generic preference module base
 * and its data provider. The current input mask is kept in _idMasque: ChangementMasque updates it,
 * IdMasque hands it to the base as a number, and MasquerLimitationListeCpt reads it when the
 * loaded preference list is filtered. Value changes on the shared value views are routed through
 * ControlerValeurAffichee, which range-checks NbEcriBrouillard. The DataProvider overrides map
 * each TypeDonneePreference to a cell data type and a lookup kind. Rights are refreshed after a
 * successful save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Windows.Lookups.LookupKinds;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
   /// <summary>
   /// Module des préférences de la saisie des écritures
   /// </summary>
   public class SaisieEcrituresPrefUtilisateurModule : PreferenceUtilisateurModuleBase<CO_PrefEcritureUtilisateur, SaisieEcrituresPrefUtilisateurDataProvider, SaisieEcrituresPrefUtilisateurAttribute, SaisieEcrituresPrefUtilisateur>
   {
      /// <summary>
      /// Current input mask. It keeps the enum's default value until ChangementMasque first stores
      /// a different one, and it decides whether LimitationListeCompte stays in the list.
      /// </summary>
      private MasqueSaisieEcriture _idMasque;

      public SaisieEcrituresPrefUtilisateurModule()
      {
         // The handlers are attached to the static property descriptions of both value views,
         // mandatory and optional. Only the views of this module go on to
         // ControlerValeurAffichee.
         PreferenceComptaValeurView.ValeurAfficheeProperty.Changing += ValeurAfficheeProperty_Changing;
         PreferenceComptaValeurObligatoireView.ValeurAfficheeProperty.Changing += ValeurAfficheeProperty_Changing;
      }

      public override PreferenceDataProviderBase<SaisieEcrituresPrefUtilisateurDataProvider, CO_PrefEcritureUtilisateur, SaisieEcrituresPrefUtilisateurAttribute, SaisieEcrituresPrefUtilisateur, System.Guid> DataProvider
      {
         get
         {
            // The provider is resolved through InstanceFor with the provider's static Description
            // on every get. Nothing is cached in this class.
            return InstanceFor<SaisieEcrituresPrefUtilisateurDataProvider>(PreferenceDataProviderBase<SaisieEcrituresPrefUtilisateurDataProvider, CO_PrefEcritureUtilisateur, SaisieEcrituresPrefUtilisateurAttribute, SaisieEcrituresPrefUtilisateur, System.Guid>.Description);
         }
      }

      protected override bool GererRegroupement
      {
         get
         {
            // Returning true turns on the base class's grouping handling for this module.
            return true;
         }
      }

      protected override void ApresChargementListePreferenceCompta(List<PreferenceCompta<SaisieEcrituresPrefUtilisateur>> listePreference)
      {
         // The list is filtered in place after the base has loaded it. These three identifiers are
         // removed whatever the mask is, so they never reach the list.
         var preferences = listePreference.FindAll(e => e.EnumIdentifiant == SaisieEcrituresPrefUtilisateur.TabGestionLibelle
                                                            || e.EnumIdentifiant == SaisieEcrituresPrefUtilisateur.SectionUniverselle
                                                            || e.EnumIdentifiant == SaisieEcrituresPrefUtilisateur.IndicationGeneraleEcriture);

         listePreference.RemoveRange(preferences);

         // Runs after the fixed removals. The two filters act on different identifiers, so their
         // order does not change the result.
         MasquerLimitationListeCpt(listePreference);
      }

      private void MasquerLimitationListeCpt(List<PreferenceCompta<SaisieEcrituresPrefUtilisateur>> listePreference)
      {
         var listMasque = new List<MasqueSaisieEcriture>() { MasqueSaisieEcriture.JournalSaisie, MasqueSaisieEcriture.Normal, MasqueSaisieEcriture.JournalCouranPiece, MasqueSaisieEcriture.RappelAchatVente };
         // LimitationListeCompte is kept only for these four masks. With any other mask, every
         // entry with that identifier is removed. For example, JournalSaisie keeps it, while a
         // mask outside the list drops it.
         if (!listMasque.Contains(_idMasque))
         {
            listePreference.RemoveWhere(preference => preference.EnumIdentifiant == SaisieEcrituresPrefUtilisateur.LimitationListeCompte);
         }
      }

      #region implement PreferenceUtilisateurModuleBase
      protected override int? IdMasque
      {
         get
         {
            // Converts the stored enum to its numeric value for the base class, which works with
            // plain integers.
            return (int?)EnumHelper.GetNumericValue<MasqueSaisieEcriture>(_idMasque);
         }
      }

      protected override bool ChangementMasque(Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceParametreBase parametre)
      {
         // Only a SaisieEcriPrefUtilParametre whose mask differs from the stored one counts as a
         // change. For example, with Normal stored, a parameter carrying JournalSaisie stores
         // JournalSaisie and returns true. Passing the same parameter again returns false, and so
         // does any other parameter type.
         if (parametre is SaisieEcriPrefUtilParametre param && _idMasque != param.IdMasque)
         {
            _idMasque = param.IdMasque;
            return true;
         }
         return false;
      }
      #endregion

      #region valeur_obligatoire_nbr_ecritures_brouillard
      /// <summary>
      /// Overload for the mandatory-value view. The overload below handles the optional view, and
      /// both forward the same proposed value, view and result.
      /// </summary>
      private void ValeurAfficheeProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<PreferenceComptaValeurObligatoire, PreferenceComptaValeurObligatoireView, object> e)
      {
         if (!ReferenceEquals(e.EntityView.Module, this)) return;
         ControlerValeurAffichee(e.ProposedValue, e.EntityView, e.BusinessResult);
      }

      private void ValeurAfficheeProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, object> e)
      {
         if (!ReferenceEquals(e.EntityView.Module, this)) return;
         ControlerValeurAffichee(e.ProposedValue, e.EntityView, e.BusinessResult);
      }

      private void ControlerValeurAffichee(object proposedValue, IPreferenceComptaValeurView entityView, BusinessResult businessResult)
      {
         // The preference being edited is taken from the module's current item, not from
         // entityView. A null proposal skips the check entirely.
         if (CurrentItems.CurrentItem.EnumIdentifiant == SaisieEcrituresPrefUtilisateur.NbEcriBrouillard && proposedValue != null)
         {
            int valeurMin = 0;
            int valeurMax = 5;
            int valeurSaisie;

            // The value is checked through its text form, so both numbers and strings are
            // accepted. Text that does not parse adds no error here. Bounds are inclusive: "5"
            // passes, while "7" or "-1" adds an error on Valeur with 0 and 5 as message arguments.
            if (Int32.TryParse(proposedValue.ToString(), out valeurSaisie))
               if (valeurSaisie > valeurMax || valeurSaisie < valeurMin)
                  businessResult.AddError(() => entityView.Valeur,
                     BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.Preferences.SaisieEcrituresPrefUtilisateurForm.ErreurNombreEcriDansBrouillard", valeurMin, valeurMax);
         }
      }
      #endregion

      #region implement DataProvider
      public override DynamicDataType ObtenirDataTypeDepuisTypeDonnee(TypeDonneePreference typeDonnee)
      {
         DynamicDataType dataType;
         // Entier, Liste and ListeMasqueSaisie are stored as integers, and Compte and Journal as
         // strings. Every other type falls back to the base mapping.
         switch (typeDonnee)
         {
            case TypeDonneePreference.Entier:
            case TypeDonneePreference.Liste:
            case TypeDonneePreference.ListeMasqueSaisie:
               dataType = DynamicDataType.Integer;
               break;
            case TypeDonneePreference.Compte:
            case TypeDonneePreference.Journal:
               dataType = DynamicDataType.String;
               break;
            default:
               dataType = base.ObtenirDataTypeDepuisTypeDonnee(typeDonnee);
               break;
         }
         return dataType;
      }

      public override Lanlavik.Windows.Lookups.LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, SaisieEcrituresPrefUtilisateur preferenceEnum, Lanlavik.Windows.Data.DynamicCell cellule)
      {
         Lanlavik.Windows.Lookups.LookupKindBase kind;
         switch (typeDonnee)
         {
            case TypeDonneePreference.Compte:
               // Hooks this cell's lookup initialization so the account filter gets the current
               // company and the default exercise before the lookup opens.
               CompteIntervalleLookupModule.LookupEvents[cellule].Initialize += CompteIntervalleLookupModuleInitialize;
               kind = LookupKindsManager.GetKind("CO.Comptes.CompteIntervalleLookupKind");
               break;
            case TypeDonneePreference.Liste:
               kind = LookupKindsManager.GetKind("CO.Ecritures.TypeIncrementAutoNoPieceLookupKind");
               break;
            case TypeDonneePreference.ListeMasqueSaisie:
               kind = LookupKindsManager.GetKind("CO.Ecritures.ModeAffichageJournalLookupKind");
               break;
            case TypeDonneePreference.Journal:
               kind = LookupKindsManager.GetKind("CO.Journaux.TypeJournalLookupKind");
               break;
            case TypeDonneePreference.EnumLibelle:
               // Only ValeurRecopieLibelle gets the filtered kind and its Initialize handler.
               // Other EnumLibelle preferences get the unfiltered kind with no handler attached.
               if(preferenceEnum == SaisieEcrituresPrefUtilisateur.ValeurRecopieLibelle)
               {
                  ModeAlimentationLibelleSaisieLookupModule.LookupEvents[cellule].Initialize += ModeAlimentationLookupInitialize;
                  kind = LookupKindsManager.GetKind("CO.Ecritures.ModeAlimentationLibelleSaisieFiltreLookupKind");
               }
               else
               {
                  kind = LookupKindsManager.GetKind("CO.Ecritures.ModeAlimentationLibelleSaisieLookupKind");
               }
               break;
            default:
               kind = base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
               break;
         }
         return kind;
      }

      private void CompteIntervalleLookupModuleInitialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
      {
         // Both filter values are read when the lookup initializes, not when the cell is built. A
         // later change of context is therefore picked up.
         e.Params.Filtres.FiltreCompte.DossierId = EntreeComptaUIContext.DefaultContext.IdEntreprise;
         // The exercise comes from the current dossier context's default exercise, resolved
         // through InstanceFor on each initialization.
         e.Params.Filtres.FiltreCompte.ExerciceId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
      }

      private void ModeAlimentationLookupInitialize(object sender, InitializeLookupModuleEventArgs<ModeAlimentationLibelleSaisieLookupParams> e)
      {
         // The list is replaced rather than appended to, so RecopieEnrichie ends up as the only
         // excluded value.
         e.Params.ValeursNonSouhaitees = new List<ModeAlimentationLibelleSaisie>();
         e.Params.ValeursNonSouhaitees.Add(ModeAlimentationLibelleSaisie.RecopieEnrichie);
      }
      #endregion

      #region Actualisation des droits des préférences
      protected override void ManagerSaveExecuted(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e)
      {
         // The base save handling runs first. Rights are refreshed only when the save reports
         // success and the module is not in a critical state, so a failed save leaves the rights
         // as they were.
         base.ManagerSaveExecuted(sender, e);
         if (!IsCriticalState && e.Success)
         {
            ManagerDroitsCompta.MettreAJourDroits(this);
         }
      }
      #endregion
   }
}
