/*
 * Backs the screen for the carry-forward (report à nouveau) options of an exercise. It registers
 * property descriptors once in the static constructor, then the instance constructor wires entity
 * lifecycle events, lookup setup and property change handlers to them. When defaults are set, it
 * keeps the entity's journal code if that journal exists on the exercise or on the étalon dossier,
 * and otherwise picks the first Normale-class FA journal from the provider. On initialization it
 * shows a notice text when complementary journals exist. Several RightType properties, recomputed
 * through DependOn, show or hide options from EstReportAN, EstDetailMvtNonLettres and
 * EstSelectionTousComptesAN. Validation and the account lookup keep ListeCompteAN consistent with
 * the all-accounts flag.
 */
using Lanlavik.Rights;
using System;
using System.Globalization;
using System.Linq;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.MoteurComptable;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views
{
   /// <summary>
   /// MVVM - Vue de l'entité ReportANouveaux.
   /// </summary>
   public class ReportANouveauxUIView : EntityViewBase<ReportANouveauxUI>
   {
      #region Descripteurs de propriétés

      /// <summary>
      /// The first three descriptors are view-level values with no entity counterpart. The others
      /// are entity descriptors built with the name string passed in the static constructor, and
      /// the wrapper properties at the end of the class read and write through them.
      /// </summary>
      public static readonly ViewBase<ReportANouveauxUI>.ViewValueProperty<ReportANouveauxUIView, string> JournalEcritureANComplementVVPProperty;
      public static readonly ViewBase<ReportANouveauxUI>.ViewValueProperty<ReportANouveauxUIView, string> LibelleJournalANVVPProperty;
      public static readonly ViewBase<ReportANouveauxUI>.ViewValueProperty<ReportANouveauxUIView, bool> EstSelectionTousComptesANProperty;
      /// <summary>
      /// Instance descriptor whose Initialized, Validating and SetDefaultValues events the instance
      /// constructor subscribes to.
      /// </summary>
      public static readonly EntityInstanceProperty<ReportANouveauxUI, ReportANouveauxUIView> ReportANouveauxUIViewInstance;
      public static readonly EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, Guid> DossierIdProperty;
      public static readonly EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, Guid> ExerciceIdProperty;
      public static readonly EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, bool?> EstReportANProperty;
      public static readonly EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, bool?> EstReportQtesProperty;
      public static readonly EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, bool?> EstDetailMvtNonLettresProperty;
      public static readonly EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, bool?> EstDetailMvtNonPointesProperty;
      public static readonly EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, bool?> EstSupprCptesNonUtilisesProperty;
      public static readonly EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, bool?> EstSupprActisNonUtiliseesProperty;
      public static readonly EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, string> CodeJournalANProperty;
      public static readonly EntityListPrimitiveProperty<ReportANouveauxUI, ReportANouveauxUIView, string> ListeCompteANProperty;
      public static readonly EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, Guid> ExerciceListeJournalIdProperty;

      #endregion Descripteurs de propriétés

      #region Constructeur statique

      /// <summary>
      /// Each descriptor is created once for the type and shared by all instances; the property
      /// wrappers below pass these same objects to GetValue and SetValue.
      /// </summary>
      static ReportANouveauxUIView()
      {
         JournalEcritureANComplementVVPProperty = new ViewBase<ReportANouveauxUI>.ViewValueProperty<ReportANouveauxUIView, string>("JournalEcritureANComplementVVP");
         LibelleJournalANVVPProperty = new ViewBase<ReportANouveauxUI>.ViewValueProperty<ReportANouveauxUIView, string>("LibelleJournalANVVP");
         EstSelectionTousComptesANProperty = new ViewBase<ReportANouveauxUI>.ViewValueProperty<ReportANouveauxUIView, bool>("EstSelectionTousComptesAN", true, ViewPropertyOptions.None);
         ReportANouveauxUIViewInstance = new EntityInstanceProperty<ReportANouveauxUI, ReportANouveauxUIView>();
         DossierIdProperty = new EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, Guid>("DossierId");
         ExerciceIdProperty = new EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, Guid>("ExerciceId");
         EstReportANProperty = new EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, bool?>("EstReportAN");
         EstReportQtesProperty = new EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, bool?>("EstReportQtes");
         EstDetailMvtNonLettresProperty = new EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, bool?>("EstDetailMvtNonLettres");
         EstDetailMvtNonPointesProperty = new EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, bool?>("EstDetailMvtNonPointes");
         EstSupprCptesNonUtilisesProperty = new EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, bool?>("EstSupprCptesNonUtilises");
         EstSupprActisNonUtiliseesProperty = new EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, bool?>("EstSupprActisNonUtilisees");
         CodeJournalANProperty = new EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, string>("CodeJournalAN");
         ListeCompteANProperty = new EntityListPrimitiveProperty<ReportANouveauxUI, ReportANouveauxUIView, string>("ListeCompteAN");
         ExerciceListeJournalIdProperty = new EntityValueProperty<ReportANouveauxUI, ReportANouveauxUIView, Guid>("ExerciceListeJournalId");
      }

      #endregion Constructeur statique

      #region Constructeur.

      /// <summary>
      /// Constructeur par défaut.
      /// </summary>
      public ReportANouveauxUIView()
      {
         // SetDefaultValues chooses the default journal code, Initialized refreshes the
         // complementary-journal notice, and Validating checks the account selection.
         ReportANouveauxUIViewInstance.Initialized += ReportANouveauxUIViewInstance_Initialized;
         ReportANouveauxUIViewInstance.Validating += ReportANouveauxUIViewInstance_Validating;
         ReportANouveauxUIViewInstance.SetDefaultValues += ReportANouveauxUIViewInstance_SetDefaultValues;

         // Lookup events are looked up by descriptor. The journal lookup is tied to CodeJournalAN
         // and the account lookup to ListeCompteAN, which also reacts when its window closes.
         JournalIntervalleLookupModule.LookupEvents[CodeJournalANProperty].Initialize += JournalLookup_Initialize;
         CompteIntervalleLookupModule.LookupEvents[ListeCompteANProperty].Initialize += CompteLookup_Initialize;
         CompteIntervalleLookupModule.LookupEvents[ListeCompteANProperty].Close += CompteLookup_Close;

         EstDetailMvtNonLettresProperty.Changed += EstDetailMvtNonLettresProperty_Changed;
         EstSelectionTousComptesANProperty.Changed += EstSelectionTousComptesANProperty_Changed;
      }

      /// <summary>
      /// Limits the account lookup to accounts that already exist in DossierId and ExerciceId. Note
      /// that this is ExerciceId, not ExerciceListeJournalId as used for journals. Typing unknown
      /// codes, any kind of creation and étalon handling are all disabled.
      /// </summary>
      private void CompteLookup_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
      {
         e.Params.AutoriseSaisieInexistant = false;
         e.Params.AutoriseCreationManuelle = false;
         e.Params.ActiverGestionEtalon = false;
         e.Params.AutoriseCreationAutomatique = false;
         e.Params.Filtres.FiltreCompte.DossierId = DossierId;
         e.Params.Filtres.FiltreCompte.ExerciceId = ExerciceId;

         // Only accounts whose complementary exercise info has EstDetailANNonLettres set are
         // offered for detailed carry-forward.
         e.Params.FiltrePersoLookup = compte => compte.CompteInfosExerciceCompl.EstDetailANNonLettres;
      }

      /// <summary>
      /// Clears earlier validation messages so a previous account-selection error does not remain
      /// after the user picks. If no key is selected (null or zero count), the flag is set back to
      /// true, so EstSelectionneDetailCompteAN becomes Hidden and the Changed handler clears any
      /// leftover list.
      /// </summary>
      private void CompteLookup_Close(object sender, CloseLookupModuleEventArgs<CompteLookupParams> e)
      {
         ClearBusinessResult();

         if (e.Manager.SelectedKeys == null ||
             e.Manager.SelectedKeys.Count == 0)
            EstSelectionTousComptesAN = true;
      }

      /// <summary>
      /// The journal lookup filters on ExerciceListeJournalId, the same exercise id used by
      /// SetDefaultValues and LibelleJournalANVVP. The NonBloquant flags are false, so the class
      /// filter (Normale) and type filter (FA) are enforced. These are the same criteria as the
      /// default query, so a journal offered here can also be the default.
      /// </summary>
      private void JournalLookup_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
      {
         e.Params.Filtres.ExerciceId = ExerciceListeJournalId;
         e.Params.Filtres.DossierId = DossierId;
         e.Params.ActiverGestionEtalon = true;
         e.Params.AutoriseCreationAutomatique = true;
         e.Params.AutoriseSaisieInexistant = false;
         e.Params.EstFiltreTypeJournalNonBloquant = false;
         e.Params.EstFiltreClasseJournalNonBloquant = false;
         e.Params.Filtres.ListeClassesEcriture = new List<ClasseEcriture>() { ClasseEcriture.Normale };
         e.Params.Filtres.ListeTypesJournaux = new List<TypeJournal>() { TypeJournal.FA };      
      }

      /// <summary>
      /// Short-circuit order matters. An empty code goes straight to the default search with no
      /// existence call. The étalon check runs only when the exercise check fails. Example: code
      /// "X" is absent from the exercise but present on the étalon, so "X" is kept. Each existence
      /// check also passes its result to CheckBusinessResult.
      /// </summary>
      private void ReportANouveauxUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ReportANouveauxUI, ReportANouveauxUIView> e)
      {
         //Si il n'y a pas de journal ou si le journal n'existe pas sur le dossier, alors on positione un journal de type fin d'année par défaut (à ADD dans le paramétrage du dossier ou de l'étalon)
         if (string.IsNullOrEmpty(e.NewEntity.CodeJournalAN) ||
            (!ExisteJournalSurExercice(e.NewEntity.DossierId, e.NewEntity.ExerciceListeJournalId, e.NewEntity.CodeJournalAN) && !ExisteJournalSurEtalon(e.NewEntity.DossierId, e.NewEntity.CodeJournalAN)))
         {
            // The code is cleared before querying, so a failed query or a list with no FA journal
            // leaves an empty code rather than the rejected one.
            e.NewEntity.CodeJournalAN = string.Empty;

            BusinessResult<IEnumerable<Journal>> resultJournaux =
                    ((IObjectProvider)Module).InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ObtenirListeJournauxFiltree(new JournalQueryFilter()
                    {
                       DossierId = e.NewEntity.DossierId,
                       ExerciceId = e.NewEntity.ExerciceListeJournalId,
                       ListeClassesEcriture = new List<ClasseEcriture>() { ClasseEcriture.Normale },
                       ListeTypesJournaux = new List<TypeJournal>() { TypeJournal.FA }
                    });

            // When the provider call fails or returns no list, the code stays empty.
            if (CheckBusinessResult(resultJournaux) && resultJournaux.Value != null)
            {
               // Takes the first matching journal in the order the provider returns them; the type
               // test repeats the query's own FA filter.
               var journal = resultJournaux.Value.FirstOrDefault(j => j.TypeJournal == TypeJournal.FA);
               if (journal != null)
                  e.NewEntity.CodeJournalAN = journal.Code;
            }
         }
      }

      private void ReportANouveauxUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ReportANouveauxUI, ReportANouveauxUIView> e)
      {
         // A SetValues re-initialisation skips the complementary-journal lookup; only other
         // triggers query the provider again.
         if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            return;

         InitialiserJournalEcritureANComplementVVP();
      }

      #endregion Constructeur.

      #region Méthodes privées.

      /// <summary>
      /// Looks up Complementaire-class journals for DossierId and ExerciceListeJournalId, with no
      /// type filter. It sets the notice to a localized resource text when at least one is found. A
      /// failed result or no journal gives an empty string, which leaves the notice blank.
      /// </summary>
      private void InitialiserJournalEcritureANComplementVVP()
      {
         JournalQueryFilter filtre = new JournalQueryFilter() { DossierId = DossierId, ExerciceId = ExerciceListeJournalId, ListeClassesEcriture = new List<ClasseEcriture>() { ClasseEcriture.Complementaire } };

         BusinessResult<IEnumerable<Journal>> resultJournaux = ((IObjectProvider)Module).InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ObtenirListeJournauxFiltree(filtre);

         if (CheckBusinessResult(resultJournaux) && !resultJournaux.Value.IsNullOrEmpty())
            JournalEcritureANComplementVVP = string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.ReportANouveauxUIControl.JournalEcritureANComplement"));
         else
            JournalEcritureANComplementVVP = string.Empty;
      }

      /// <summary>
      /// An error is raised only when four things hold together: EstReportAN is true,
      /// EstDetailMvtNonLettres is true, EstSelectionTousComptesAN is false, and ListeCompteAN is
      /// null or empty. A null bool counts as false. Example: true, true, false, [] gives an error;
      /// with ["401"] it passes. The error is attached to EstSelectionTousComptesAN with kind
      /// DonneeObligatoire.
      /// </summary>
      private void ReportANouveauxUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ReportANouveauxUI, ReportANouveauxUIView> e)
      {
         if (e.EntityView.EstReportAN.GetValueOrDefault())
         {
            if (e.EntityView.EstDetailMvtNonLettres.GetValueOrDefault())
            {
               if (!e.EntityView.EstSelectionTousComptesAN)
               {
                  if (e.EntityView.ListeCompteAN == null ||
                      e.EntityView.ListeCompteAN.Count == 0)
                  {
                     e.BusinessResult.AddError(() => e.EntityView.EstSelectionTousComptesAN, COBusinessErrorKinds.DonneeObligatoire, ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.ReportANouveauxUIControl.ErreurSelectionCompte"));
                  }
               }
            }
         }
      }

      /// <summary>
      /// Turning "all accounts" on empties the specific list in place, so the stored selection
      /// cannot contradict the flag. Turning it off leaves the list untouched for the user to fill
      /// through the lookup.
      /// </summary>
      private void EstSelectionTousComptesANProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ReportANouveauxUI, ReportANouveauxUIView, bool> e)
      {
         if (e.CurrentValue && e.EntityView.ListeCompteAN != null)
            e.EntityView.ListeCompteAN.Clear();
      }

      /// <summary>
      /// Toggling detailed carry-forward clears validation messages, since the account-selection
      /// error applies only while detail is on.
      /// </summary>
      private void EstDetailMvtNonLettresProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ReportANouveauxUI, ReportANouveauxUIView, bool?> e)
      {
         e.EntityView.ClearBusinessResult();
      }

      #endregion Méthodes privées.

      #region Propriétés

      /// <summary>
      /// View-only text filled by InitialiserJournalEcritureANComplementVVP; it is empty when no
      /// complementary journal exists.
      /// </summary>
      public string JournalEcritureANComplementVVP
      {
         get
         {
            return GetValue(JournalEcritureANComplementVVPProperty);
         }
         set
         {
            SetValue(JournalEcritureANComplementVVPProperty, value);
         }
      }

      /// <summary>
      /// Flag Report A Nouveau.
      /// </summary>
      [DependOn("EstReportAN")]
      public RightType EstSelectionneReportAN
      {
         // Returns Update only when EstReportAN is true; both null and false give Hidden. DependOn
         // makes the value recompute when EstReportAN changes.
         get
         {
            if (EstReportAN.HasValue)
               if (EstReportAN.Value)
                  return RightType.Update;

            return RightType.Hidden;
         }
      }

      /// <summary>
      /// Flag Dossier GC Supress Cptes Non utilisés
      /// </summary>
      [DependOn("EstReportAN")]
      public RightType EstSelectionneSupprCptesNonUtilises
      {
         // Returns ReadOnly only when three conditions all hold: DossierRules sees the current
         // dossier as GCGI, DroitsRules finds auxiliary accounting among the licence modules, and
         // EstReportAN is true. Every other case gives Update. The dossier context and licence are
         // read again on each evaluation, while only EstReportAN is declared as a dependency.
         get
         {
            if (DossierRules.EstDossierGCGI(new ObjectContext(null).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant) && DroitsRules.EstComptaAuxiliaire(ClientContext.Current.InstalledLicence.Modules))
               if (EstReportAN.HasValue)
                  if (EstReportAN.Value)
                     return RightType.ReadOnly;

            return RightType.Update;
         }
      }

      /// <summary>
      /// Flag Detail AN.
      /// </summary>
      [DependOn("EstReportAN")]
      [DependOn("EstDetailMvtNonLettres")]
      public RightType EstSelectionneDetailAN
      {
         // Update only when both EstReportAN and EstDetailMvtNonLettres are true, with null
         // counting as false; otherwise Hidden.
         get
         {
            if (EstReportAN.GetValueOrDefault())
               if (EstDetailMvtNonLettres.GetValueOrDefault())
                  return RightType.Update;

            return RightType.Hidden;
         }
      }

      /// <summary>
      /// Flag Detail AN des comptes.
      /// </summary>
      [DependOn("EstReportAN")]
      [DependOn("EstDetailMvtNonLettres")]
      [DependOn("EstSelectionTousComptesAN")]
      public RightType EstSelectionneDetailCompteAN
      {
         // Adds the condition that "all accounts" is off. The account list is then visible in
         // exactly the case where Validating can demand at least one account.
         get
         {
            if (EstReportAN.GetValueOrDefault())
               if (EstDetailMvtNonLettres.GetValueOrDefault())
                  if (!EstSelectionTousComptesAN)
                     return RightType.Update;

            return RightType.Hidden;
         }
      }

      /// <summary>
      /// Libellé du Journal des écritures de reports à nouveau.
      /// </summary>
      [DependOn("CodeJournalAN")]
      public string LibelleJournalANVVP
      {
         // The label is loaded from the provider on every read, using DossierId,
         // ExerciceListeJournalId and CodeJournalAN. A failed or empty result returns an empty
         // string, and DependOn on CodeJournalAN triggers a reload when the code changes.
         get
         {
            var resultat = ((IObjectProvider)Module).InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerJournal(DossierId, ExerciceListeJournalId, CodeJournalAN);
            if (resultat.IsSuccess && resultat.Value != null)
               return resultat.Value.Libelle;
            else
               return string.Empty;
         }
         set
         {
            SetValue(LibelleJournalANVVPProperty, value);
         }
      }

      // On autorise l'utilisateur à sélectionner tous les comptes pour le report à nouveau des comptes de détail
      public bool EstSelectionTousComptesAN
      {
         get
         {
            return GetValue(EstSelectionTousComptesANProperty);
         }

         set
         {
            SetValue(EstSelectionTousComptesANProperty, value);
         }
      }

      #endregion Propriétés.

      #region Méthodes privées.

      /// <summary>
      /// Vérifie si le journal existe sur l'exercice du dossier.
      /// </summary>
      /// <param name="dossierId">Id du dossier</param>
      /// <param name="exerciceId">Id de l'exercice</param>
      /// <param name="codeJournalAN">Code du journal de fin d'année</param>
      /// <returns>True si le journal existe</returns>
      private bool ExisteJournalSurExercice(Guid dossierId, Guid exerciceId, string codeJournalAN)
      {
         // The service takes the code before the exercise id, unlike this method's parameter
         // order. A journal counts as existing only when the call succeeds and returns a value.
         var resultatJournal = ServiceProviderHelper<IJournalService>.Instance.ChargerJournalParCode(dossierId, codeJournalAN, exerciceId);
         CheckBusinessResult(resultatJournal);
         if (resultatJournal.IsSuccess && resultatJournal.Value != null)
         {
            return true;
         }
         return false;
      }

      /// <summary>
      /// Vérifie si le journal existe sur le dossier etalon.
      /// </summary>
      /// <param name="dossierId">Id du dossier</param>
      /// <param name="codeJournalAN">Code du journal de fin d'année</param>
      /// <returns>True si le journal existe</returns>
      private bool ExisteJournalSurEtalon(Guid dossierId, string codeJournalAN)
      {
         // Searches the étalon journals reached through the current dossier's étalon links; no
         // exercise is involved.
         var resultatJournal = ServiceProviderHelper<IJournalService>.Instance.ChargerJournalEtalonDepuisLiensEtalonsDossierCourant(dossierId, codeJournalAN);
         CheckBusinessResult(resultatJournal);
         if (resultatJournal.IsSuccess && resultatJournal.Value != null)
         {
            return true;
         }
         return false;
      }
      #endregion Méthodes privées.

      #region Propriétés de l'entité

      /// <summary>
      /// DossierId feeds every journal and account query made by this view.
      /// </summary>
      public Guid DossierId
      {
         get
         {
            return GetValue(DossierIdProperty);
         }
         set
         {
            SetValue(DossierIdProperty, value);
         }
      }

      /// <summary>
      /// ExerciceId filters only the account lookup; the journal queries and the label use
      /// ExerciceListeJournalId instead.
      /// </summary>
      public Guid ExerciceId
      {
         get
         {
            return GetValue(ExerciceIdProperty);
         }
         set
         {
            SetValue(ExerciceIdProperty, value);
         }
      }

      /// <summary>
      /// EstReportAN gates validation and three of the RightType properties, and a null value
      /// behaves as false.
      /// </summary>
      public bool? EstReportAN
      {
         get
         {
            return GetValue(EstReportANProperty);
         }
         set
         {
            SetValue(EstReportANProperty, value);
         }
      }

      public bool? EstReportQtes
      {
         get
         {
            return GetValue(EstReportQtesProperty);
         }
         set
         {
            SetValue(EstReportQtesProperty, value);
         }
      }

      /// <summary>
      /// A change here clears business results and re-evaluates EstSelectionneDetailAN and
      /// EstSelectionneDetailCompteAN.
      /// </summary>
      public bool? EstDetailMvtNonLettres
      {
         get
         {
            return GetValue(EstDetailMvtNonLettresProperty);
         }
         set
         {
            SetValue(EstDetailMvtNonLettresProperty, value);
         }
      }

      public bool? EstDetailMvtNonPointes
      {
         get
         {
            return GetValue(EstDetailMvtNonPointesProperty);
         }
         set
         {
            SetValue(EstDetailMvtNonPointesProperty, value);
         }
      }

      public bool? EstSupprCptesNonUtilises
      {
         get
         {
            return GetValue(EstSupprCptesNonUtilisesProperty);
         }
         set
         {
            SetValue(EstSupprCptesNonUtilisesProperty, value);
         }
      }

      public bool? EstSupprActisNonUtilisees
      {
         get
         {
            return GetValue(EstSupprActisNonUtiliseesProperty);
         }
         set
         {
            SetValue(EstSupprActisNonUtiliseesProperty, value);
         }
      }

      /// <summary>
      /// Set by SetDefaultValues or through the journal lookup; each change re-evaluates
      /// LibelleJournalANVVP.
      /// </summary>
      public string CodeJournalAN
      {
         get
         {
            return GetValue(CodeJournalANProperty);
         }
         set
         {
            SetValue(CodeJournalANProperty, value);
         }
      }

      /// <summary>
      /// Account codes bound to the account lookup. The handlers here test for null before using
      /// the list, since it may be absent.
      /// </summary>
      public IList<string> ListeCompteAN
      {
         get
         {
            return GetValue<IList<string>>(ListeCompteANProperty);
         }
         set
         {
            SetValue<IList<string>>(ListeCompteANProperty, value);
         }
      }

      /// <summary>
      /// Exercise id used for every journal query: the lookup, the default search, the
      /// complementary check and the label.
      /// </summary>
      public Guid ExerciceListeJournalId
      {
         get
         {
            return GetValue(ExerciceListeJournalIdProperty);
         }
         set
         {
            SetValue(ExerciceListeJournalIdProperty, value);
         }
      }

      #endregion Propriétés de l'entité
   }
}
