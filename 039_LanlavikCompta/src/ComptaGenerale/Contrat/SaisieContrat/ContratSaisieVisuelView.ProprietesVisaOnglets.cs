/*
 * Handles the contract-entry view's field checks, derived display state, visa state and
 * step-by-step tab navigation. The changing handlers run a ContratRules check on a non-empty
 * proposed value and merge any violations into the event's BusinessResult against that property's
 * descriptor. Computed properties read TypeBien, GestionImmo, VisaPose and the tab-step flags, and
 * their DependOn attributes name the inputs whose changes refresh them. Assigning
 * DernierVisaEntite sets VisaPose, and the visa properties read that flag. ChangerOnglet checks
 * the current tab, marks its step valid and then moves SelectedTab, which unlocks later tabs
 * through the visibility properties that the global Validating handler also passes to the adapter.
 */
using System;
using System.Globalization;
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Compta.MoteurComptable.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Liste.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using System.Windows.Input;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Data.Framework;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
   /// <summary>
    /// Represents an entity view that refers to the "Contrat" entity.
    /// </summary>
    public partial class ContratSaisieVisuelView : Lanlavik.Windows.Data.EntityViewBase<ContratSaisieVisuel>, IGedInterop
    {
      #region Events
      /// <summary>
      /// A null or empty proposal skips the check, so clearing the field raises nothing here.
      /// Otherwise VerifierDenominationCommerciale fills a local result, which MergeViolations adds
      /// to e.BusinessResult under this property's input descriptor.
      /// </summary>
      private static void DenominationCommercialeProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, ContratSaisieVisuelView, string> e)
      {
          ContratSaisieVisuelView view = e.EntityView;

          if (!String.IsNullOrEmpty(e.ProposedValue))
          {
              BusinessResult result = null;
              ContratRules.VerifierDenominationCommerciale(e.ProposedValue, ref result);
              ViewHelper.MergeViolations(e.BusinessResult, result, view, DenominationCommercialeProperty as Lanlavik.Data.PropertyDescription.IInputPropertyDescriptor);
          }
      }
      /// <summary>
      /// The genre check also gets the view's current TypeBien and AssujettiTVTS. The same proposed
      /// genre can therefore be accepted or rejected depending on those two values at the time of
      /// entry.
      /// </summary>
      private static void GenreProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, ContratSaisieVisuelView, string> e)
      {
          ContratSaisieVisuelView view = e.EntityView;

          if (!String.IsNullOrEmpty(e.ProposedValue))
          {
              BusinessResult result = null;
              ContratRules.VerifierGenre(e.ProposedValue, view.TypeBien, view.AssujettiTVTS, ref result);
              ViewHelper.MergeViolations(e.BusinessResult, result, view, GenreProperty as Lanlavik.Data.PropertyDescription.IInputPropertyDescriptor);
          }
      }
      /// <summary>
      /// The value is a nullable enum, so only a proposal with a value is checked. The check also
      /// depends on the view's current TypeBien and AssujettiTVTS.
      /// </summary>
      private static void SourceEnergieProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, ContratSaisieVisuelView, EnumSourceEnergieVehicule?> e)
      {
          ContratSaisieVisuelView view = e.EntityView;

          if (e.ProposedValue.HasValue)
          {
              BusinessResult result = null;
              ContratRules.VerifierSourceEnergie(e.ProposedValue, view.TypeBien, view.AssujettiTVTS, ref result);
              ViewHelper.MergeViolations(e.BusinessResult, result, view, SourceEnergieProperty as Lanlavik.Data.PropertyDescription.IInputPropertyDescriptor);
          }
      }
      /// <summary>
      /// A null or empty brand is not checked. Otherwise VerifierMarque's violations are merged
      /// against MarqueProperty.
      /// </summary>
      private static void MarqueProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, ContratSaisieVisuelView, string> e)
      {
          ContratSaisieVisuelView view = e.EntityView;

          if (!String.IsNullOrEmpty(e.ProposedValue))
          {
              BusinessResult result = null;
              ContratRules.VerifierMarque(e.ProposedValue, ref result);
              ViewHelper.MergeViolations(e.BusinessResult, result, view, MarqueProperty as Lanlavik.Data.PropertyDescription.IInputPropertyDescriptor);
          }
      }
      /// <summary>
      /// Like the genre check, the body type is checked against the current TypeBien and
      /// AssujettiTVTS, and only when the proposal is non-empty.
      /// </summary>
      private static void TypeCarrosserieProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, ContratSaisieVisuelView, string> e)
      {
          ContratSaisieVisuelView view = e.EntityView;

          if (!String.IsNullOrEmpty(e.ProposedValue))
          {
              BusinessResult result = null;
              ContratRules.VerifierTypeCarrosserie(e.ProposedValue, view.TypeBien, view.AssujettiTVTS, ref result);
              ViewHelper.MergeViolations(e.BusinessResult, result, view, TypeCarrosserieProperty as Lanlavik.Data.PropertyDescription.IInputPropertyDescriptor);
          }
      }
      #endregion

      #region Properties
      /// <summary>
      /// Date de cession du bien, calculée à partir de la date de résiliationet de la date de rachat
      /// </summary>
      [DependOn("TypeBien")]
      [DependOn("DateRachat")]
      [DependOn("DateResiliation")]
      public DateTime? DateCession
      {
          // When PossibleSaisirZoneTVTS rejects the current TypeBien, the result is null whatever
          // DateRachat and DateResiliation hold. Only an eligible asset type gets a date computed
          // from those two dates.
          get
          {
              if (ContratRules.PossibleSaisirZoneTVTS(TypeBien))
              {
                  return ContratRules.CalculerDateCession(DateRachat, DateResiliation);
              }
              return null;
          }
      }

      /// <summary>
      /// Evènement d'initialisationdu module lookup de la propriété VehiculeRemplaceId
      /// </summary>
      private static void LookupEventsVehiculeRemplaceIdProperty_Initialize(object sender, InitializeLookupModuleEventArgs<ListeVehiculesParams> e)
      {
          // Fills the parameters of the replaced-vehicle lookup before it opens: the cession date
          // derived above, the realisation date as acquisition date, the AcquisEnRemplacementDe
          // filter, and this contract's Id so the contract cannot pick itself.
          ContratSaisieVisuelView view = sender as ContratSaisieVisuelView;

          e.Params.DateCession = view.DateCession;
          e.Params.DateAcquisition = view.DateRealisation;
          e.Params.TypeFiltrage = EnumFiltrageListeVehicule.AcquisEnRemplacementDe;
          e.Params.VehiculeAExclure = view.Id;
      }

      /// <summary>
      /// Evènement d'initialisationdu module lookup de la propriété VehiculeRemplacementId
      /// </summary>
      private static void LookupEventsVehiculeRemplacementIdProperty_Initialize(object sender, InitializeLookupModuleEventArgs<ListeVehiculesParams> e)
      {
          // Same parameters as the VehiculeRemplaceId lookup; only the filter differs
          // (RemplacePar), so the two lookups list vehicles from opposite sides of the replacement
          // link.
          ContratSaisieVisuelView view = sender as ContratSaisieVisuelView;

          e.Params.DateCession = view.DateCession;
          e.Params.DateAcquisition = view.DateRealisation;
          e.Params.TypeFiltrage = EnumFiltrageListeVehicule.RemplacePar;
          e.Params.VehiculeAExclure = view.Id;
      }
      #endregion


      #region Partie  Identification
      /// <summary>
      /// Evènement lancé avant la modification de la valeur locative du bien pour la taxe foncière.
      /// </summary>
      private static void MontantValeurLocativeTaxeFonciereProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, ContratSaisieVisuelView, decimal?> e)
      {
          // The rental value is checked only when a value is proposed. Clearing it to null raises
          // no violation from this handler.
          ContratSaisieVisuelView view = e.EntityView;

          if (e.ProposedValue.HasValue)
          {
              BusinessResult result = null;
              ContratRules.VerifierMontantValeurLocative(e.ProposedValue, ref result);
              ViewHelper.MergeViolations(e.BusinessResult, result, view, MontantValeurLocativeTaxeFonciereProperty as Lanlavik.Data.PropertyDescription.IInputPropertyDescriptor);
          }
      }

      #endregion

      #region ListWindow gestion lignes dans grid
      // gestion du label de la confirmation de suppression des échéance
      private static void EcheancesProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<EcheanceContratVisuelView> e)
      {
          // The text is chosen by the number of rows being deleted. More than one row uses the
          // plural resource, and one row (or none) uses the singular one; for example, deleting
          // three due dates picks the plural message.
          string message;

          // on redéfinit le message qui est en paramètre sur la ligne en message qui est en paramètre de la grid
          if (e.DeleteItems.Count > 1)
          {
              message = ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.SaisieContratControl.MessageConfirmationSuppressionPlusieursEcheancesContrat");
          }
          else
          {
              message = ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.SaisieContratControl.MessageConfirmationSuppression1EcheanceContrat");
          }

          // The event's message is replaced only when the resource lookup returns text. A missing
          // or empty resource leaves the default confirmation untouched.
          if (!String.IsNullOrEmpty(message))
          {
              e.Message = message;
          }
      }

      //gestion du label de la confirmation de suppression d'une modalité
      private static void ModalitesPaiementLoyersProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<ModalitePaiementLoyerVisuelView> e)
      {
          // A single resource is used whatever the number of payment terms selected. As with the
          // due dates, an empty resource keeps the default message.
          string message = ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.SaisieContratControl.MessageConfirmationSuppressionModalitePaiementContrat");

          if (!String.IsNullOrEmpty(message))
          {
              e.Message = message;
          }
      }
      #endregion


      #region implementation Ged

      /// <summary>
      /// Modifiable
      /// </summary>
      [DependOn("Simulation")]
      [DependOn("Provenance")]
      [DependOn("ExerciceCreationOuvert")]
      [DependOn("VisaPose")]
      public bool ContratModifiable
      {
          // Builds the editable flag from the rule check and uses only its boolean return; the
          // BusinessResult filled by the check is discarded. Note the negation: the rule receives
          // whether the creation exercise is closed, not whether it is open. Provenance is read
          // through .Value, so it must hold a value here.
          get
          {
              BusinessResult result = null;

              return ContratRules.VerifierContratModifiable(ModuleSaisie.EstCreation, Simulation, Provenance.Value, !ExerciceCreationOuvert,
                                                            ModuleSaisie.ExerciceMoulinetteClos,
                                                            VisaPose, ModuleSaisie.DateFinExerciceVisaModule.HasValue, ref result);
          }
      }

      /// <summary>
      /// Fonction de retour Titre associé à la G.E.D.
      /// </summary>
      [DependOn("Libelle")]
      [DependOn("Numero")]
      public String Titre
      {
          // Joins Libelle and Numero with " - " only when both are non-empty. For example, "Bail"
          // and "C12" give "Bail - C12", Numero alone gives "C12", Libelle alone gives "Bail", and
          // neither gives an empty string.
          get
          {
              String titre = String.Empty;

              if (!String.IsNullOrEmpty(Libelle))
              {
                  titre = Libelle;

                  if (!String.IsNullOrEmpty(Numero))
                  {
                      // s'il n'y a pas de libelle on ne veut pas de signe '-'
                      titre += " - ";
                  }
              }

              if (!String.IsNullOrEmpty(Numero))
              {
                  titre += Numero;
              }

              return titre;
          }
      }
     #endregion

      #region CompteContrat de ITiersView

      ///// <summary>
      ///// Fonction de récupération de l'objet CompteContrat elle même
      ///// </summary>
      public CompteContrat GetCompteContrat()
      {
          // Without a CompteContratId there is nothing to look up and null is returned. Otherwise
          // the module's ObtirCompteContrat call supplies the entity.
          if (CompteContratId != null)
          {
              //appel du déclencheur de lookup pour renvoyer seulement le compte contrat
              return this.ModuleSaisie.ObtenirCompteContrat(CompteContratId);
          }

          return null;

      }

      ///// <summary>
      ///// Obtient le taux d'amortissement d'un ContratSaisieVisuel.
      ///// </summary>
      [DependOn("NombreAnneeAmortissement")]
      [DependOn("NombreMoisAmortissement")]
      public decimal? TauxAmortissement
      {
          get
          {
              if (NombreAnneeAmortissement != null || NombreMoisAmortissement != null)
              {
                  return Lanlavik.Compta.MoteurComptable.Immobilisation.CaracteristiquesImmoExterneRules.CalculerTauxAmortLineaire(NombreAnneeAmortissement, NombreMoisAmortissement);
              }
              return null;
          }

      }

      /// <summary>
      /// Loads the contract account by key on every read. A null result or one without violations
      /// counts as success and yields the characteristic's label. Violations are shown through
      /// ThrowBusinessResult, and the getter then falls through to an empty string, as it does when
      /// no account id is set.
      /// </summary>
      [DependOn("CompteContratId")]
      public string LibelleCompteContrat
      {
          get
          {
              if (CompteContratId != null)
              {
                  BusinessResult result = null;

                  CompteContrat compteContrat = this.ModuleSaisie.CompteContratDataProvider
                                                                  .KeyToEntity(CompteContratId.Value, out result);

                  if (result == null || !result.HasViolations())
                  {
                      return compteContrat.CaracteristiqueCompteContrat.Libelle;
                  }
                  else
                  {
                      //appel à la fenetre de message
                      ThrowBusinessResult(result);
                  }
              }
              return string.Empty;
          }
      }

      ///// <summary>
      ///// Obtient le numéro du compte de contrepartie qui a été réservé par le module à l'infocode
      ///// </summary>
      [DependOn("CompteContratId")]
      public string NumeroCompteRattachement
      {
          // Resolves the linked account number in two stages. The account's own
          // CompteContratComptable wins when it is non-empty. Otherwise the number is rebuilt from
          // the characteristic's account and the dossier's account-number length via the radical
          // provider.
          get
          {
              if (CompteContratId != null)
              {
                  BusinessResult result = null;

                  //appel du déclencheur de lookup pour renvoyer seulement le compte contrat
                  CompteContrat compteContrat = this.ModuleSaisie.CompteContratDataProvider.KeyToEntity(CompteContratId.Value, out result);

                  if (result == null || !result.HasViolations())
                  {
                      string retour = compteContrat.CompteContratComptable;

                      if (!string.IsNullOrEmpty(retour))
                      {
                          return retour;
                      }

                      // cas de la provenance Bureau
                      //ou cas de la migration et cas du changement d'exercice (FI 28156 : provenance = bureau dans ces 2 cas)
                      retour = this.ModuleSaisie.RadicalContratDataProvider.GetCompteContratComptable(compteContrat.CaracteristiqueCompteContrat.Compte,
                                                      this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, out result);
                      if (result != null && !result.IsSuccess)
                      {
                          return null;
                      }
                      return retour;

                  }
                  else
                  {
                      //appel à la fenetre de message
                      ThrowBusinessResult(result);
                  }
              }
              return string.Empty;
          }
      }

      ///// <summary>
      ///// Obtient le libellé du compte de contrepartie qui a été réservé par le module à l'infocode
      ///// </summary>
      [DependOn("NumeroCompteRattachement")]
      public string LibelleCompteRattachement
      {
          // Needs both a contract account and a creation exercise, and reads
          // NumeroCompteRattachement, so each read repeats that getter's account loading. The
          // account is searched by number within the creation exercise's dossier and exercise. Any
          // failed check, missing account or empty label gives an empty string.
          get
          {
              if (CompteContratId != null && ExerciceCreation != null)
              {
                  BusinessResult<Compte> result = ModuleSaisie.CompteDataProvider.ChargerCompteParNumero(ExerciceCreation.DossierId, ExerciceCreation.Id,
                                                      NumeroCompteRattachement);

                  if (Module.CheckBusinessResult(result)
                      && result.Value != null && !EnumerableHelper.IsNullOrEmpty(result.Value.CompteInfosExercice.Libelle))
                  {
                      return result.Value.CompteInfosExercice.Libelle;
                  }
              }
              return string.Empty;
          }
      }
      

      /// <summary>
      /// Obtient le taux de la TVA applicable à l'opération 
      /// </summary>
      public decimal? TauxTVA
      {
          // No VAT entity means no rate (null). Otherwise the rate comes from the VAT entity, the
          // creation exercise and DateRealisation, so ExerciceCreation must be set whenever
          // EntiteTVA is.
          get
          {
              decimal? tauxTVA=null;

              if (EntiteTVA != null)
              {
                  tauxTVA = GenerationEcritureRules.ObtenirTauxTva(EntiteTVA, ExerciceCreation.Id, DateRealisation);
              }

              return tauxTVA;
          }
      }

      /// <summary>
      /// Obtient le droit de faire l'action Calcul TVA
      /// </summary>
      [DependOn("TVANonRecuperable")]
      [DependOn("TypeBien")]
      public RightType CalculerTVA
      {
          // Combines the current dossier's GereTVA setting, the inverse of TVANonRecuperable (that
          // is, VAT is recoverable) and TypeBien into a right value for the VAT calculation
          // action.
          get
          {
              return ContratRules.CalculerTVA(Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).GereTVA, !TVANonRecuperable, TypeBien);
          }
      }

      /// <summary>
      /// Pairs with GroupeTaxesVehiculeParticulierHeight: when the asset type cannot carry TVTS
      /// data, the group is collapsed to zero height and keyboard navigation into it is turned off,
      /// so a hidden group cannot be reached with Tab.
      /// </summary>
      [DependOn("TypeBien")]
      public KeyboardNavigationMode ModeNavigationGroupeTaxesVehiculeParticulier
      {
          get
          {
              if (ContratRules.PossibleSaisirZoneTVTS(TypeBien))
              {
                  return KeyboardNavigationMode.Continue;
              }

              return KeyboardNavigationMode.None;
          }
      }

      [DependOn("TypeBien")]
      public GridLength GroupeTaxesVehiculeParticulierHeight
      {
          get
          {
              // 170 is a fixed pixel height for the vehicle tax group when it is shown.
              if (ContratRules.PossibleSaisirZoneTVTS(TypeBien))
              {
                  return new GridLength(170);
              }

              return new GridLength(0);
          }
      }

      [DependOn("GestionImmo")]
      public GridLength GroupeImmobilisationHeight
      {
          // With asset management on, the group takes the remaining space (star sizing); otherwise
          // it is given a zero pixel height.
          get
          {
              if (GestionImmo)
              {
                  return new GridLength(1, GridUnitType.Star);
              }

              return new GridLength(0, GridUnitType.Pixel);
          }
      }

      [DependOn("GestionImmo")]
      public GridLength GroupeImmobilisationMinHeight
      {
          get
          {
              // 173 keeps the asset group from shrinking below that height when shown. It is zero
              // when hidden so it takes no room.
              if (GestionImmo)
              {
                  return new GridLength(173);
              }

              return new GridLength(0);
          }
      }

      /// <summary>
      /// Same show/hide pairing as the vehicle group, but driven by PossibleSaisirTaxeFonciere; the
      /// height below (48 or 0) follows the same rule.
      /// </summary>
      [DependOn("TypeBien")]
      public KeyboardNavigationMode GroupeTaxeFonciereKeyboardNavigationMode
      {
          get
          {
              if (ContratRules.PossibleSaisirTaxeFonciere(TypeBien))
              {
                  return KeyboardNavigationMode.Continue;
              }

              return KeyboardNavigationMode.None;
          }
      }

      [DependOn("TypeBien")]
      public GridLength GroupeTaxeFonciereHeight
      {
          get
          {
              if (ContratRules.PossibleSaisirTaxeFonciere(TypeBien))
              {
                  return new GridLength(48);
              }

              return new GridLength(0);
          }
      }


      /// <summary>
      /// Always true; no input changes this flag.
      /// </summary>
      public bool EstPossibleSimulation
      {
          get
          {
              return true;
          }
      }

      [DependOn("CompteImmobilisation")]
      [DependOn("GestionImmo")]
      public bool CreationImmo
      {
          // Whether the asset part of the contract is instantiated depends on asset management
          // being on and on the immobilisation account, per InstancierPartieImmoContrat.
          get
          {
              return ContratRules.InstancierPartieImmoContrat(GestionImmo, CompteImmobilisation);
          }
      }

      [DependOn("ContratModifiable")]
      [DependOn("CompteImmobilisation")]
      [DependOn("DateDebutAmortissement")]
      [DependOn("EstNonAmortissable")]
      [DependOn("GestionImmo")]
      public bool EstAmortissementAnterieur
      {
          get
          {
              // Passes the inverse of EstNonAmortissable (that is, depreciable) and the start of
              // the first open exercise, so the rule can compare DateDebutAmortissement with that
              // start.
              return ContratRules.PossibleSaisirAnterieur(GestionImmo, CompteImmobilisation,
                                                          DateDebutAmortissement, ModuleSaisie.DateDebutPremierExerciceOuvert, !EstNonAmortissable);
          }
      }

      [DependOn("CategorieVehicule")]
      public string CategorieVehiculeTooltip
      {
          get
          {
              // Tooltip text is the resource string of the current vehicle category.
              return CategorieVehicule.GetResourceString();
          }
      }


     #endregion


      #region Visa

      /// <summary>
      /// Indicateur de pose de visa de l'entité.
      /// </summary>
      public bool VisaPose
      {
          // Stored flag. Assigning DernierVisaEntite sets it through its setter; assigning this
          // flag does not change DernierVisaEntite.
          get
          {
              return GetValue(VisaPoseProperty);
          }
          set
          {
              SetValue(VisaPoseProperty, value);
          }
      }

      /// <summary>
      /// Dernier visa de l'entité.
      /// </summary>
      public VisaEntite DernierVisaEntite
      {
          get
          {
              return _dernierVisaEntite;
          }
          // Acts only when the reference changes. It keeps VisaPose true for a non-null visa and
          // false for null, and that flag refreshes the visa-dependent properties.
          set
          {
              if (_dernierVisaEntite != value)
              {
                  _dernierVisaEntite = value;
                  VisaPose = (_dernierVisaEntite != null);
              }
          }
      }

      /// <summary>
      /// Chaîne d'informations du visa d'entité éventuellement posé sur le contrat en cours.
      /// </summary>
      [DependOn("VisaPose")]
      public String InformationsVisa
      {
          get
          {
              // Fills the resource format with the poser's initials (empty when none are recorded)
              // and the pose date in short form, both formatted with the current UI culture.
              // Without a visa the text is empty.
              if (DernierVisaEntite != null)
              {
                  String formatInformationsVisa = ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.SaisieContratControl.InformationsVisa");
                  String initialesPoseur = DernierVisaEntite.CollaborateurPoseVisa == null ? String.Empty : DernierVisaEntite.CollaborateurPoseVisa;
                  return String.Format(CultureInfo.CurrentUICulture, formatInformationsVisa, initialesPoseur, DernierVisaEntite.DatePoseVisa.ToShortDateString());
              }
              else
              {
                  return String.Empty;
              }
          }
      }

      /// <summary>
      /// Date de fin de l'exercice d'application du visa de l'entité.
      /// </summary>
      [DependOn("VisaPose")]
      public DateTime? DateFinExerciceVisa
      {
          get
          {
              // Reads the reference date of the last visa only while VisaPose is true, so the flag
              // and DernierVisaEntite are expected to agree.
              if (VisaPose)
              {
                  return DernierVisaEntite.DateReference;
              }
              else
              {
                  return null;
              }
          }
      }

      [DependOn("VisaPose")]
      public Visibility VisibiliteIndicateurVisa
      {
          get
          {
              // The indicator is shown only in Modification mode with a visa posed, visa
              // management on, and a visa reference date on or after the end of the consultation
              // exercise, comparing dates only. For example, a visa referenced on the consultation
              // exercise's last day is shown, while one dated a year earlier is collapsed. Every
              // other case is collapsed.
              if (ModuleSaisie.ModeSaisie == EnumSaisieContratModesSaisie.Modification && VisaPose)
              {
                  bool visible = VisaPose && ModuleSaisie.GererVisas && DateHelper.IsGreaterThanOrEqualTo(this.DernierVisaEntite.DateReference, ModuleSaisie.DateFinExerciceConsultation.Value, DateComparisonType.DateOnly);
                  return BoolToVisibility(visible);
              }
              return Visibility.Collapsed;
          }
      }

      /// <summary>
      /// Possibilité de poser le visa de l'entité.
      /// </summary>
      public bool EstPossiblePoserVisaEntite
      {
          get
          {
              // Delegates to the rule with visa management, current visa state, simulation flag,
              // the visa's exercise end and the consultation exercise end.
              return ContratRules.VerifierPossiblePoseVisaEntite(ModuleSaisie.GererVisas, VisaPose, Simulation, DateFinExerciceVisa, ModuleSaisie.DateFinExerciceConsultation);
          }
      }

      /// <summary>
      /// Possibilité de déposer le visa de l'entité.
      /// </summary>
      public bool EstPossibleDeposerVisaEntite
      {
          get
          {
              // Ticket 123000 : pour pouvoir supprimer le visa d'une entité il faut que son exercice soit 
              // identique à la date de clôture de l'exercice de consultation.
              return ModuleSaisie.GererVisas && DernierVisaEntite != null && DateHelper.IsEqualTo(DateFinExerciceVisa, ModuleSaisie.DateFinExerciceConsultation, DateComparisonType.DateOnly);
          }
      }


      /// <summary>
      /// Détermine si le contrat en cours de visualisation est visé au niveau du Module.
      /// </summary>
      [DependOn("DateRealisation")]
      public bool EstViseModule
      {
          get
          {
              // Compares DateRealisation with the module-level visa exercise end through
              // EstViseEntite.
              return ContratRules.EstViseEntite(DateRealisation, ModuleSaisie.DateFinExerciceVisaModule);
          }
      } 

      #endregion

      #region Partie Wizard

      /// <summary>
      /// Valide l'onglet 
      /// </summary>
      /// <param name="nouvelOnglet">Onglet sur lequel il faut repositionner l'onglet en cours</param>
      public void ValiderOnglet(EnumSaisieContratSelectedTab nouvelOnglet)
      {
          // Marks the step of the given tab as valid. Tabs outside the three handled cases change
          // nothing. No code here sets these flags back to false.
          switch (nouvelOnglet)
          {
              case EnumSaisieContratSelectedTab.Identification:
                  EstEtapeIdentificationValide = true;
                  break;

              case EnumSaisieContratSelectedTab.Financements:
                  EstEtapeFinancementsValide = true;
                  break;

              case EnumSaisieContratSelectedTab.Amortissements:
                  EstEtapeAmortissementsValide = true;
                  break;
          }
      }

      /// <summary>
      /// Indique si le nouvel onglet est un onglet suivant
      /// </summary>
      /// <param name="indexNouvelOnglet">Index du nouvel onglet actif</param>
      /// <returns>true si l'onglet est un onglet suivant, false sinon</returns>
      public bool EstOngletSuivant(int indexNouvelOnglet)
      {
          // Compares the raw index with the current tab's numeric value, which assumes the enum
          // values follow tab order. For example, with the current tab at 1, index 2 is next, 0 is
          // previous, and 1 is neither.
          return indexNouvelOnglet > (int)SelectedTab;
      }

      /// <summary>
      /// Indique si le nouvel onglet est un onglet précédent
      /// </summary>
      /// <param name="indexNouvelOnglet">Index du nouvel onglet actif</param>
      /// <returns>true si l'onglet est un onglet précédent, false sinon</returns>
      public bool EstOngletPrecedent(int indexNouvelOnglet)
      {
          return indexNouvelOnglet < (int)SelectedTab;
      }

      /// <summary>
      /// Change d'onglet sélectionné
      /// </summary>
      /// <param name="nouvelOnglet">Onglet à sélectionner</param>
      /// <param name="validerOngletCourant">Vrai si l'onglet courant doit être validé, false sinon</param>
      public void ChangerOnglet(EnumSaisieContratSelectedTab nouvelOnglet, bool validerOngletCourant)
      {
          // IsTabChanging stays true for the whole switch and is reset in finally, even if an
          // exception escapes validation. The current tab is validated before SelectedTab is
          // reassigned, because ValiderOnglet reads the old tab; swapping the order would mark the
          // destination step valid instead.
          IsTabChanging = true;
          try
          {
              if (VerifierPossibleChangerOnglet(validerOngletCourant))
              {
                  if (validerOngletCourant)
                  {
                      ValiderOnglet(SelectedTab);
                  }
                  SelectedTab = nouvelOnglet;
              }
          }
          finally
          {
              IsTabChanging = false;
          }
      }

      /// <summary>
      /// Indique si le changement d'onglet est possible
      /// </summary>
      /// <param name="validerOngletCourant">Vrai si l'onglet courant doit être validé, false sinon</param>
      /// <returns>Vrai le changement est possible, false sinon</returns>
      public bool VerifierPossibleChangerOnglet(bool validerOngletCourant)
      {
          // Without validation, any move is allowed. With validation, only the checks of the tab
          // being left are run.
          if (validerOngletCourant)
          {
              BusinessResult result = null;

              //l'onglet identification est valide si les etapes de validation en cours et suivantes ne renvoient pas d'erreurs
              switch (SelectedTab)
              {
                  case EnumSaisieContratSelectedTab.Identification:
                      VerifierIdentification(out result);
                      break;

                  case EnumSaisieContratSelectedTab.Financements:
                      VerifierFinancement(out result);
                      break;

                  case EnumSaisieContratSelectedTab.Amortissements:
                      VerifierAmortissement(out result);
                      break;
              }

              // On violations, earlier results are cleared before the new ones are shown, so stale
              // messages do not mix in. The false return keeps the current tab.
              if (BusinessResultHelperCompta.HasViolations(result))
              {
                  ClearBusinessResult();
                  ThrowBusinessResult(result);
                  return false;
              }
          }

          return true;
      }

      /// <summary>
      /// Onglet sélectionné par l'utilisateur
      /// </summary>
      public EnumSaisieContratSelectedTab SelectedTab
      {
          get
          {
              // SelectedTab has no storage of its own; it is the IndexOngletActif int cast to and
              // from the tab enum.
              return (EnumSaisieContratSelectedTab)this.IndexOngletActif;
          }
          set
          {
              this.IndexOngletActif = (int)value;
          }
      }

      /// <summary>
      /// Etape identification valide?
      /// </summary>
      public bool EstEtapeIdentificationValide
      {
          get
          {
              // Set to true by ValiderOnglet when identification passes; this opens the financing
              // tab through VisibiliteOngletFinancement.
              return GetValue(EstEtapeIdentificationValideProperty);
          }
          set
          {
              SetValue(EstEtapeIdentificationValideProperty, value);
          }
      }

      /// <summary>
      /// Etape suivante valide?
      /// </summary>
      public bool EstEtapeFinancementsValide
      {
          get
          {
              // Set to true once the financing tab is validated. Together with the identification
              // flag, it opens the depreciation tab.
              return GetValue(EstEtapeFinancementsValideProperty);
          }
          set
          {
              SetValue(EstEtapeFinancementsValideProperty, value);
          }
      }

      /// <summary>
      /// Etape suivante valide?
      /// </summary>
      public bool EstEtapeAmortissementsValide
      {
          get
          {
              // Set to true once the depreciation tab is validated. No visibility property here
              // reads it.
              return GetValue(EstEtapeAmortissementsValideProperty);
          }
          set
          {
              SetValue(EstEtapeAmortissementsValideProperty, value);
          }
      }


      public bool VisibiliteOngletIdentification
      {
          get
          {
              // The first tab is always available.
              return true;
          }
      }

      [DependOn("EstEtapeIdentificationValide")]
      public bool VisibiliteOngletFinancement
      {
          get
          {
              // Financing becomes reachable once identification has been validated.
              return EstEtapeIdentificationValide;
          }
      }

      [DependOn("EstEtapeIdentificationValide")]
      [DependOn("EstEtapeFinancementsValide")]
      public bool VisibiliteOngletAmortissements
      {
          get
          {
              // Depreciation needs both earlier steps validated, in the wizard's order.
              return EstEtapeIdentificationValide && EstEtapeFinancementsValide;
          }
      }

      /// <summary>
      /// Active le changement d'onglet via l'évenement onglet changé
      /// </summary>
      public int IndexOngletActif
      {
          get
          {
              // Backing value for SelectedTab; binding to it changes the active tab.
              return GetValue(IndexOngletActifProperty);
          }
          set
          {
              SetValue(IndexOngletActifProperty, value);
          }
      }
      #endregion

      private static void ContratSaisieVisuelViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel, ContratSaisieVisuelView> e)
      {
          // Removes invalid payment terms and due dates first, so the adapter's global check only
          // sees rows kept in the entity. The check receives the default context's dossier, the
          // entity being updated, the module and entity visa exercise ends, the last closed
          // exercise end, and whether the financing and depreciation tabs are reachable. Its
          // violations go into the result taken from the event.
          ContratSaisieVisuelView view = e.EntityView;
          BusinessResult result = e.BusinessResult;

          //Purge des écheances non valides
          view.NettoyerModalites();

          view.NettoyerEcheances();

          //Appel de la validation globale de la couche adaptateur
          view.ModuleSaisie.Adaptateur.Verifier(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                                e.EntityView.UpdatingEntity,
                                                e.EntityView.ModuleSaisie.DateFinExerciceVisaModule,
                                                e.EntityView.DateFinExerciceVisa,
                                                e.EntityView.ModuleSaisie.DateFinDernierExerciceClos,
                                                view.VisibiliteOngletFinancement,
                                                view.VisibiliteOngletAmortissements,
                                                ref result);
      }

   }
}
