using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheAnalytique;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.Lookups;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.ComptaGenerale.Contrat.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieCompteContrat
{
    /// <summary>
    /// Classe des informations de contrat.
    /// </summary>
    public class CompteContratSaisieVisuelView : EntityViewBase<CompteContratSaisieVisuel>, ISortedEntityView
    {
        /// <summary>
        /// Propriété permettant de spécifier la TVA non récupérable sous forme d'énumération.
        /// </summary>
        public static readonly ViewValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, EnumBooleen?> EnumTvaNonRecuperableProperty = new ViewValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, EnumBooleen?>("EnumTvaNonRecuperable");

        /// <summary>
        /// Propriété permettant de récupérer le numéro du tri du compte
        /// </summary>
        public static readonly ViewValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, int> NumeroTriProperty = new ViewValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, int>("NumeroTri");
        #region Variables

        /// <summary>
        /// Instance de la vue CompteContratSaisieVisuelView.
        /// </summary>
        public static readonly EntityInstanceProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView> CompteContratSaisieVisuelViewInstance = new
            EntityInstanceProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView>();

        #endregion

        #region Propriétés

        /// <summary>
        /// Libellé de l'encart des caractéristiques
        /// </summary>
        private string resourceLibelleEncartCaracteristiques = ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.SaisieCompteContratForm.Caracteristiques");

        /// <summary>
        /// Propriété permettant de spécifier l'identifiant unique du compte contrat.
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, Guid> IdProperty = new
            EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, Guid>("Id");

        /// <summary>
        /// Propriété permettant de spécifier le code du compte.
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string> CodeProperty = new
            EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>("Code");

        /// <summary>
        /// Propriété permettant de spécifier le libelle long du compte
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string> LibelleProperty = new
            EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>("Libelle");

        /// <summary>
        /// Propriété permettant de spécifier le niveau d'appartenance du compte
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, EnumNiveauCompte> NiveauCompteProperty =
          new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, EnumNiveauCompte>("NiveauCompte");

        /// <summary>
        /// Propriété permettant de spécifier la provenance du compte
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, EnumProvenance> ProvenanceProperty =
          new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, EnumProvenance>("Provenance");

        /// <summary>
        /// Propriété permettant de spécifier si la TVA est non récupérable
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, bool?> TVANonRecuperableProperty =
            new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, bool?>("TVANonRecuperable");

        /// <summary>
        /// Propriété permettant de spécifier le type de bien
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, EnumTypeBienContrat?> TypeBienProperty =
            new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, EnumTypeBienContrat?>("TypeBien");

        /// <summary>
        /// Propriété permettant de spécifier le type du contrat
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, EnumTypeContrat?> TypeContratProperty =
            new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, EnumTypeContrat?>("TypeContrat");

        /// <summary>
        /// Propriété permettant de récupérer l'analytique de compte de contrat
        /// </summary>
        public static readonly EntityListProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView
            , ParamSaisieAffectation, ParamSaisieAffectationView> AnalytiqueCompteContratProperty =
            new EntityListProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView
                , ParamSaisieAffectation, ParamSaisieAffectationView>("AnalytiqueCompteContrat");

        /// <summary>
        /// Propriété permettant de récupérer l'analytique de compte de contrat sous forme objet UI
        /// </summary>
        public static readonly EntityReferenceProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, ParamSaisieAffectationUI
            , ParamSaisieAffectationUIView> ParamSaisieAffectationUIProperty =
            new EntityReferenceProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, ParamSaisieAffectationUI
                , ParamSaisieAffectationUIView>("ParamSaisieAffectationUI");

        /// <summary>
        /// Propriété permettant de spécifier le Numéro de compte plan du contrat.
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string> CompteContratComptableProperty =
            new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>("CompteContratComptable");

        /// <summary>
        /// Propriété permettant de spécifier le numéro de compte fournisseur.
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string> CompteFournisseurProperty =
            new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>("CompteFournisseur");

        /// <summary>
        /// Propriété permettant de spécifier le numéro de compte de charges constatées d'avance pour les prestations annexes du contrat.
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>
            CompteChgeCAPrestationAnnexeProperty = new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>
                ("CompteChgeCAPrestationAnnexe");

        /// <summary>
        /// Propriété permettant de spécifier le numéro de compte de charges à payer pour les prestations annexes du contrat.
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>
            CompteChgeAPPrestationAnnexeProperty = new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>
                ("CompteChgeAPPrestationAnnexe");

        /// <summary>
        /// Propriété permettant de spécifier le numéro de compte de charges pour les prestations annexes du contrat.
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>
            CompteChgePrestationAnnexeProperty = new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>
                ("CompteChgePrestationAnnexe");

        /// <summary>
        /// Propriété permettant de spécifier le numéro de compte de charges à payer pour le loyer du contrat.
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>
            CompteChgeAPLoyerProperty = new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>
                ("CompteChgeAPLoyer");

        /// <summary>
        /// Propriété permettant de spécifier le numéro de compte de charges constatées d'avance pour le loyer du contrat.
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>
            CompteChgeCALoyerProperty = new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>
                ("CompteChgeCALoyer");

        /// <summary>
        /// Propriété permettant de spécifier le numéro de compte de charges constatées d'avance pour l'assurance.
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>
            CompteChgeCAAssuranceProperty = new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>
                ("CompteChgeCAAssurance");

        /// <summary>
        /// Propriété permettant de spécifier le numéro de compte de charges à payer pour l'assurance.
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>
            CompteChgeAPAssuranceProperty = new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>
                ("CompteChgeAPAssurance");

        /// <summary>
        /// Propriété permettant de spécifier le numéro de compte de charges pour l'assurance.
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>
            CompteChgeAssuranceProperty = new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>
                ("CompteChgeAssurance");

        /// <summary>
        /// Propriété permettant de l'identifiant du TVA associé a la régularisation du TVA pour prestations annexes
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, Guid?> TVAARegulariserIdProperty =
            new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, Guid?>("TVAARegulariserId");

        /// <summary>
        /// Propriété permettant de l'identifiant du TVA associé au compte de contrat
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, Guid?> TVAIdProperty =
            new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, Guid?>("TVAId");

        /// <summary>
        /// Propriété permettant de spécifier le radical associé au compte de contrat
        /// </summary>
        public static readonly EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string> RadicalAssocieProperty =
            new EntityValueProperty<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string>("RadicalAssocie");
        #endregion

        /// <summary>
        /// Lien sur le radical
        /// </summary>
        private CompteContratSaisieVisuel _lienRadical;

        #region Constructeurs

        /// <summary>
        /// Constructeur de la vue de saisie.
        /// </summary>
        public CompteContratSaisieVisuelView()
        {
            // The handlers below are attached to static property descriptors shared by every view
            // of this type, so most handlers work on e.EntityView rather than on this.
            InitialiserRulesSaisie();
            // Defaults are filled only when a new entity is created through this instance
            // property.
            CompteContratSaisieVisuelViewInstance.SetDefaultValues += this.CompteContratSaisieVisuelViewInstance_SetDefaultValues;
            CodeProperty.Changing += this.CodeProperty_Changing;
            CodeProperty.Changed += this.CodeProperty_Changed;
            LibelleProperty.Changed += this.LibelleProperty_Changed;
            //Comptes de Contrat
            CompteContratComptableProperty.Changing += this.CompteContratComptableProperty_Changing;

            // Validation de l'objet.
            CompteContratSaisieVisuelViewInstance.Validating += this.CompteContratSaisieVisuelViewInstance_Validating;
            #region Comptes

            // All account lookups share one initializer, which picks the allowed account interval
            // from the name of the source property.
            CompteIntervalleLookupModule.LookupEvents[CompteContratComptableProperty].Initialize += this.CompteContratSaisieVisuelView_Lookup_Cpte_Initialize;

            //Lookup sur le compte de Charges constatées d'avance pour les loyers
            CompteIntervalleLookupModule.LookupEvents[CompteChgeCALoyerProperty].Initialize += this.CompteContratSaisieVisuelView_Lookup_Cpte_Initialize;

            //Lookup sur le compte de Charges à payer pour les loyers
            CompteIntervalleLookupModule.LookupEvents[CompteChgeAPLoyerProperty].Initialize += this.CompteContratSaisieVisuelView_Lookup_Cpte_Initialize;

            //Lookup sur le compte de Charges pour les assurances
            CompteIntervalleLookupModule.LookupEvents[CompteChgeAssuranceProperty].Initialize += this.CompteContratSaisieVisuelView_Lookup_Cpte_Initialize;

            //Lookup sur le compte de Charges constatées d'avance pour les assurances
            CompteIntervalleLookupModule.LookupEvents[CompteChgeCAAssuranceProperty].Initialize += this.CompteContratSaisieVisuelView_Lookup_Cpte_Initialize;

            //Lookup sur le compte de Charges à payer pour les assurances
            CompteIntervalleLookupModule.LookupEvents[CompteChgeAPAssuranceProperty].Initialize += this.CompteContratSaisieVisuelView_Lookup_Cpte_Initialize;

            //Lookup sur le compte de Charges de prestations annexes
            CompteIntervalleLookupModule.LookupEvents[CompteChgePrestationAnnexeProperty].Initialize += this.CompteContratSaisieVisuelView_Lookup_Cpte_Initialize;

            //Lookup sur le compte de Charges Constatées d'Avance pour les prestations annexes
            CompteIntervalleLookupModule.LookupEvents[CompteChgeCAPrestationAnnexeProperty].Initialize += this.CompteContratSaisieVisuelView_Lookup_Cpte_Initialize;

            //Lookup sur le compte de Charges à Payer pour les prestations annexes
            CompteIntervalleLookupModule.LookupEvents[CompteChgeAPPrestationAnnexeProperty].Initialize += this.CompteContratSaisieVisuelView_Lookup_Cpte_Initialize;

            //Lookup sur le numéro de compte fournisseur
            CompteIntervalleLookupModule.LookupEvents[CompteFournisseurProperty].Initialize += this.CompteContratSaisieVisuelView_Lookup_Cpte_Initialize;
            
            #endregion

            //Lookup sur le type de contrat
            TypeContratNullableLookupModule.LookupEvents[TypeContratProperty].Initialize += this.CompteContratSaisieVisuelView_Initialize;

            //Lookup sur les TVAs
            CodeTVALookupModule.LookupEvents[TVAIdProperty].Initialize += this.CompteContratSaisieVisuelView_LookupTVAId_Initialize;
            // Both VAT fields use the same lookup setup: current dossier, default exercise, no
            // free entry of unknown codes.
            CodeTVALookupModule.LookupEvents[TVAARegulariserIdProperty].Initialize += this.CompteContratSaisieVisuelView_LookupTVAId_Initialize;

            // Vérification de la présence du code à la saisie des comptes
            CompteChgeCALoyerProperty.Changing += CompteCorrespondance_Changing;
            // Every linked account is blocked until the contract code is filled, because labels,
            // defaults and the nearest root account all depend on the code.
            CompteChgeAPLoyerProperty.Changing += CompteCorrespondance_Changing;
            CompteChgeAssuranceProperty.Changing += CompteCorrespondance_Changing;
            CompteChgeAPAssuranceProperty.Changing += CompteCorrespondance_Changing;
            CompteChgeCAAssuranceProperty.Changing += CompteCorrespondance_Changing;
            CompteChgePrestationAnnexeProperty.Changing += CompteCorrespondance_Changing;
            CompteChgeAPPrestationAnnexeProperty.Changing += CompteCorrespondance_Changing;
            CompteChgeCAPrestationAnnexeProperty.Changing += CompteCorrespondance_Changing;
            CompteFournisseurProperty.Changing += CompteCorrespondance_Changing;
        }
        #endregion

        /// <summary>
        /// Initialise les contraintes de saisie côté UI pour les formes simples de saisie pour les VisualProperties
        /// </summary>
        private static void InitialiserRulesSaisie()
        {
            // The label limit is fixed by the rules, unlike the account number limits, which
            // depend on the dossier and are set in MiseAJourTailleMaxiComptesDeCorrespondances.
            LibelleProperty.MaxLength = CompteContratRules.LibelleLongueurMaximale;
        }

        /// <summary>
        /// Mettre à jour les longueurs maximales des numéros de comptes.
        /// </summary>
        public static void MiseAJourTailleMaxiComptesDeCorrespondances()
        {
            // The contract code length follows the current dossier's account number size, so this
            // must run again whenever the current dossier changes.
            CodeProperty.MaxLength = (int)ContextDossierCourantHelper.Instance.TailleNumeroCompte;
            // Linked account numbers use the general account limit, not the dossier size, so they
            // may be longer than the contract code.
            CompteContratComptableProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgeCALoyerProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgeAPLoyerProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgeAssuranceProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgeAPAssuranceProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgeCAAssuranceProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgePrestationAnnexeProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgeAPPrestationAnnexeProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgeCAPrestationAnnexeProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteFournisseurProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
        }

        /// <summary>
        /// Méthode appelée avant l'update de l'objet de saisie.
        /// </summary>
        /// <param name="sender">Le before event handler.</param>
        /// <param name="e">L'<see cref="Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs{CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string}"/> instance containing the event data.</param>
        private void CompteContratComptableProperty_Changing(
            object sender,
            UpdatablePropertyChangingEventArgs<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string> e)
        {
            // Read the entity before any check, because the validation rule works on the current
            // stored values while the new value is still only proposed.
            CompteContratSaisieVisuel compteCourant = e.EntityView.Entity;
            // Without a code, the proposed account is refused outright and no further validation
            // runs.
            if (!e.EntityView.VerifierPresenceCode())
            {
                // Cancelling keeps the previous value, so the field never holds an account with no
                // contract code.
                e.CancelValue = true;
                return;
            }

            string propositionCompteContratComptable = e.ProposedValue;
            // The parent view must be a SaisieCompteContratModule; the standard roots it holds are
            // needed to check the proposed account.
            Dictionary<string, Guid> radicauxStandard = (e.EntityView.ParentView as SaisieCompteContratModule).RadicauxStandard;
            BusinessResult resultat = null;
            // la validation uniquement nécessaire du côté UI
            CompteContratRulesVisuel.ValiderCompteComptabiliteGenerale(compteCourant, propositionCompteContratComptable, radicauxStandard, e.EntityView.Module, ref resultat);
            // On failure, the value is not cancelled; the violations are merged on the property so
            // the user sees them next to the field.
            if (!BusinessResultHelperCompta.IsSuccess(resultat))
            {
                e.BusinessResult.EntitiesRef[e.EntityView.Entity].
                    PropertiesRef[e.Property.Name].Violations.Merge(resultat.AllViolations());
            }
        }

        /// <summary>
        /// The contract type lookup needs the current contract code, so the types it offers can
        /// depend on that account.
        /// </summary>
        private void CompteContratSaisieVisuelView_Initialize(
            object sender, InitializeLookupModuleEventArgs<TypeContratNullableLookupParams> e)
        {
            // The sender may not be a view of this type; in that case the lookup gets no account
            // number.
            var view = sender as CompteContratSaisieVisuelView;

            // On transmet le numéro du compte de contrat en cours.
            if (view != null)
            {
                e.Params.NumeroCompteContrat = view.Code;
            }
        }

        /// <summary>
        /// Méthode de délégate de l'initialisation du lookup sur les comptes.
        /// </summary>
        /// <param name="sender">Contient la description de l'évènement.</param>
        /// <param name="e">Paramètres de la demande du lookup.</param>
        private void CompteContratSaisieVisuelView_Lookup_Cpte_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // Account lookups are limited to the current dossier and its default exercise.
            e.Params.Filtres.FiltreCompte.DossierId = this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            e.Params.Filtres.FiltreCompte.ExerciceId = this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            // Automatic and manual creation are both allowed and the account is optional, so an
            // empty field is not rejected here; required fields are checked in
            // ValiderEnregistrement.
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.AutoriseCreationManuelle = true;
            e.Params.EstCompteObligatoire = false;
            // On sélectionne l'intervalle des numéros de compte par rapport à la propriété source du lookup.
            short codeInterv = 0;
            // Some intervals are shared: three fields use the payable charges interval, and two
            // use the prepaid charges interval.
            if (string.Equals(e.SourceProperty.Name, CompteContratComptableProperty.Name))
            {
                // 47	Comptes d'emprunt pour crédit-bail
                codeInterv = IntervalleRules.CodeInterv_47_CptesEmpruntPourCreditBail;
            }
            else if (string.Equals(e.SourceProperty.Name, CompteChgeCALoyerProperty.Name))
            {
                // 43	Comptes de charges d'intérêts constatées d'avance
                codeInterv = IntervalleRules.CodeInterv_43_CptesChgesInteretConstDAv;
            }
            else if (string.Equals(e.SourceProperty.Name, CompteChgeAPLoyerProperty.Name))
            {
                // 122	Comptes de charges à payer
                codeInterv = IntervalleRules.CodeInterv_122_CpteChgeAPayerLoyer;
            }
            else if (string.Equals(e.SourceProperty.Name, CompteChgeAssuranceProperty.Name))
            {
                // 123	Comptes de charges d'assurance du contrat
                codeInterv = IntervalleRules.CodeInterv_123_CpteChgeAssuranceContrat;
            }
            else if (string.Equals(e.SourceProperty.Name, CompteChgeCAAssuranceProperty.Name))
            {
                // 45	Comptes de charges d'assurance constatées d'avance
                codeInterv = IntervalleRules.CodeInterv_45_CptesChargesAssconstDAv;
            }
            else if (string.Equals(e.SourceProperty.Name, CompteChgeAPAssuranceProperty.Name))
            {
                // 122	Comptes de charges à payer
                codeInterv = IntervalleRules.CodeInterv_122_CpteChgeAPayerLoyer;
            }
            else if (string.Equals(e.SourceProperty.Name, CompteChgePrestationAnnexeProperty.Name))
            {
                // 124	Comptes de charges de prestations annexes du contrat
                codeInterv = IntervalleRules.CodeInterv_124_CpteChgePrestAnnexeContrat;
            }
            else if (string.Equals(e.SourceProperty.Name, CompteChgeCAPrestationAnnexeProperty.Name))
            {
                // 45	Comptes de charges d'assurance constatées d'avance
                codeInterv = IntervalleRules.CodeInterv_45_CptesChargesAssconstDAv;
            }
            else if (string.Equals(e.SourceProperty.Name, CompteChgeAPPrestationAnnexeProperty.Name))
            {
                // 122	Comptes de charges à payer
                codeInterv = IntervalleRules.CodeInterv_122_CpteChgeAPayerLoyer;
            }
            else if (string.Equals(e.SourceProperty.Name, CompteFournisseurProperty.Name))
            {
                // 15 Comptes Fournisseurs
                codeInterv = IntervalleRules.CodeInterv_15_ComptesFournisseurs;
            }
            else
            {
                // An unknown source property leaves the code at 0, which means no interval filter.
                codeInterv = 0;
            }

            // With 0, the lookup keeps its default list of intervals, so the list is set only when
            // a known field asked for the lookup.
            if (codeInterv > 0)
            {
                e.Params.Filtres.ListeIntervalleComptes = new List<short>() { codeInterv };
            }
        }

        /// <summary>
        /// Méthode de délégate de l'initialisation du lookup sur les codes TVA.
        /// </summary>
        /// <param name="sender">Contient la description de l'évènement.</param>
        /// <param name="e">Paramètres de la demande du lookup.</param>
        private void CompteContratSaisieVisuelView_LookupTVAId_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            // The dossier context is read once here and used for both the dossier and the
            // exercise.
            var contexteDossierCourant = this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            e.Params.DossierId = contexteDossierCourant.DossierCourant.Id;
            e.Params.ExerciceId = contexteDossierCourant.IdentifiantExerciceParDefaut;
            // Only existing VAT codes can be entered, but automatic creation from the standard set
            // is still allowed.
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }
        
        /// <summary>
        /// Permet avec le rôle Hidden de récupérer la valeur du champ TvaNonRecuperable.
        /// </summary>
        public EnumBooleen? EnumTvaNonRecuperable
        {
            // This converts between the nullable boolean and the three-state enum used by the
            // Hidden role, so null stays "not set" and is not read as false.
            get { return EnumBooleenHelper.BoolVersEnumBooleen(this.TVANonRecuperable); }
            set 
            {
                // The view is put in edit mode before writing, so changes made through this enum
                // property can still be committed or cancelled with the others.
                BeginEdit();
                this.SetValue(
                    TVANonRecuperableProperty, EnumBooleenHelper.EnumBooleenVersBool(value));
            }
        }

        #region Propriétés de l'UI

        /// <summary>
        /// Méthodes permettant de spécifier le libellé de l'encart des caractéristiques
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string", Justification = "Type correct.")]
        public string ResourceLibelleEncartCaracteristiques
        {
            get { return this.resourceLibelleEncartCaracteristiques; }
        }

        /// <summary>
        /// Méthode permettant de spécifier le libellé de l'encart des caractéristiques
        /// </summary>
        [DependOn("Code")]
        public string LibelleEncartCaracteristiques
        {
            get
            {
                // Without a code, the heading is only the resource text; for example, with code
                // "411A" it becomes that text, a space, then "411A".
                if (string.IsNullOrEmpty(Code))
                {
                    return ResourceLibelleEncartCaracteristiques;
                }
                else
                {
                    return string.Format(CultureInfo.CurrentCulture, "{0} {1}", ResourceLibelleEncartCaracteristiques, Code);
                }
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer l'icone associée à l'enregistrement.
        /// </summary>
        [DependOn("Provenance")]
        public DrawingImage IconeProvenance
        {
            get
            {
                // Both resource dictionaries are rebuilt on each read, so this getter also loads
                // the XAML resources each time it is called.
                ResourceDictionary RessourcesVectorials = new ResourceDictionary();
                ResourceDictionary RessourcesVectorialsCommun = new ResourceDictionary();
                RessourcesVectorialsCommun.Source = new Uri("pack://application:,,,/IW.Windows.Themes;component/Common/Resources_Vectorials.xaml");
                RessourcesVectorials.Source = new Uri("pack://application:,,,/CO.Themes;component/Common/Resources_Vectorials.xaml");
                // The icon depends only on Provenance; any other value shows no icon.
                switch (this.GetValue(ProvenanceProperty))
                {
                    case EnumProvenance.Dossier:
                        return (DrawingImage)RessourcesVectorialsCommun["IconeDossier"];
                    case EnumProvenance.Etalon:
                        return (DrawingImage)RessourcesVectorials["IconeParamLiensEtalon"];
                    case EnumProvenance.Lanlavik:
                        return (DrawingImage)RessourcesVectorials["IconeLancementTortalia"];
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer si le panneau des valeurs issues des liens doit être visible ou non
        /// </summary>
        public Visibility PanneauDetailsVisible
        {
            get
            {
                // Details inherited through links are hidden for accounts from the standard set;
                // every other provenance shows them.
                if (this.Provenance == EnumProvenance.Lanlavik)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Lien vers le radical du compte de contrat.
        /// </summary>
        public CompteContratSaisieVisuel LienRadical
        {
            get { return this._lienRadical; }
            set
            {
                this._lienRadical = value;
            }
        }

        /// <summary>
        /// Méthode qui permet de gérer dynamique l'accessibilité du code en fonction du statut de l'objet
        /// </summary>
        [DependOn("IsAdding")]
        public RightType AccessibiliteCode
        {
            get
            {
                // The code can be edited only while the account is being added; after that it is
                // read-only.
                return this.IsAdding ? RightType.Update : RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Met à jour la valeur des droits attachés à la saisie du compte de contrat.
        /// </summary>
        public RightType AccessibiliteEntite
        {
            get
            {
                // Write access needs three things: a module, the rules allowing changes in the
                // current mode, and the module allowing changes.
                SaisieCompteContratModule vue = (SaisieCompteContratModule)this.Module;
                if (vue != null && CompteContratRulesVisuel.AutoriserModification(this.Entity, vue.Mode) && vue.EstModificationPossible)
                {
                    return RightType.Update;
                }

                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Détermine si l'entité est accessible en écriture ou non.
        /// </summary>
        public bool EstEntiteAccessibleEcriture
        {
            get
            {
                return this.AccessibiliteEntite == RightType.Update;
            }
        }

        /// <summary>
        /// Libellé du compte associé.
        /// </summary>
        public string LibelleCompteContratComptable
        {
            get
            {
                // With no root link, only the account's own number is used; with a link, the
                // root's account is used when this one is empty.
                string libelleNiv1 = null;
                if (LienRadical == null)
                {
                    libelleNiv1 = RecupereLibelleCompte(this.CompteContratComptable);
                }
                else
                {
                    // The root's account is used only when this account is empty, and its label is
                    // prefixed with its number.
                    libelleNiv1 = RecupereLibelleCompte(this.CompteContratComptable, this.LienRadical.CompteContratComptable);
                }
                return libelleNiv1;
            }
        }


        /// <summary>
        /// Libellé du compte associé.
        /// </summary>
        public string LibelleCompteChargesConstateesDavanceLoyers
        {
            get
            {
                if (LienRadical == null)
                {
                    return this.RecupereLibelleCompte(this.CompteChgeCALoyer);
                }
                else
                {
                    return this.RecupereLibelleCompte(this.CompteChgeCALoyer, this.LienRadical.CompteChgeCALoyer);
                }
            }
        }

        /// <summary>
        /// Libellé du compte associé.
        /// </summary>
        public string LibelleCompteChargesAPayerLoyers
        {
            get
            {
                if (LienRadical == null)
                {
                    return this.RecupereLibelleCompte(this.CompteChgeAPLoyer);
                }
                else
                {
                    return this.RecupereLibelleCompte(this.CompteChgeAPLoyer, this.LienRadical.CompteChgeAPLoyer);
                }
            }
        }

        /// <summary>
        /// Libellé du compte associé.
        /// </summary>
        public string LibelleCompteChargesAssurances
        {
            get
            {
                if (LienRadical == null)
                {
                    return this.RecupereLibelleCompte(this.CompteChgeAssurance);
                }
                else
                {
                    return this.RecupereLibelleCompte(this.CompteChgeAssurance, this.LienRadical.CompteChgeAssurance);
                }
            }
        }

        /// <summary>
        /// Libellé du compte associé.
        /// </summary>
        public string LibelleCompteChargesConstateesDavanceAssurances
        {
            get
            {
                if (LienRadical == null)
                {
                    return this.RecupereLibelleCompte(this.CompteChgeCAAssurance);
                }
                else
                {
                    return this.RecupereLibelleCompte(this.CompteChgeCAAssurance, this.LienRadical.CompteChgeCAAssurance);
                }
            }
        }

        /// <summary>
        /// Libellé du compte associé.
        /// </summary>
        public string LibelleCompteChargesAPayerAssurances
        {
            get
            {
                if (LienRadical == null)
                {
                    return this.RecupereLibelleCompte(this.CompteChgeAPAssurance);
                }
                else
                {
                    return this.RecupereLibelleCompte(this.CompteChgeAPAssurance, this.LienRadical.CompteChgeAPAssurance);
                }
            }
        }

        /// <summary>
        /// Libellé du compte associé.
        /// </summary>
        public string LibelleCompteChargesPrestationsAnnexes
        {
            get
            {
                if (LienRadical == null)
                {
                    return this.RecupereLibelleCompte(this.CompteChgePrestationAnnexe);
                }
                else
                {
                    return this.RecupereLibelleCompte(this.CompteChgePrestationAnnexe, this.LienRadical.CompteChgePrestationAnnexe);
                }
            }
        }

        /// <summary>
        /// Libellé du compte associé.
        /// </summary>
        public string LibelleCompteChargesConstateesDavancePrestationsAnnexes
        {
            get
            {
                if (LienRadical == null)
                {
                    return this.RecupereLibelleCompte(this.CompteChgeCAPrestationAnnexe);
                }
                else
                {
                    return this.RecupereLibelleCompte(this.CompteChgeCAPrestationAnnexe, this.LienRadical.CompteChgeCAPrestationAnnexe);
                }
            }
        }


        /// <summary>
        /// Libellé du compte associé.
        /// </summary>
        public string LibelleCompteChargesAPayerPrestationsAnnexes
        {
            get
            {
                if (LienRadical == null)
                {
                    return this.RecupereLibelleCompte(this.CompteChgeAPPrestationAnnexe);
                }
                else
                {
                    return this.RecupereLibelleCompte(this.CompteChgeAPPrestationAnnexe, this.LienRadical.CompteChgeAPPrestationAnnexe);
                }
            }
        }


        /// <summary>
        /// Libellé du compte associé.
        /// </summary>
        public string LibelleCompteFournisseur
        {
            get
            {
                string libelleNiv1 = null;
                if (LienRadical == null)
                {
                    libelleNiv1 = this.RecupereLibelleCompte(this.CompteFournisseur);
                }
                else
                {
                    libelleNiv1 = this.RecupereLibelleCompte(this.CompteFournisseur, this.LienRadical.CompteFournisseur);
                }
                return libelleNiv1;
            }
        }

        /// <summary>
        /// Libellé de la TVA non récupérable
        /// </summary>
        [DependOn("LienRadical.TVANonRecuperable")]
        [DependOn("TVANonRecuperable")]
        public string LibelleTvaNonRecuperable
        {
            get
            {
                // The entity's own value comes first; when it is null, the value of the nearest
                // root is shown; null means neither is set.
                if (this.TVANonRecuperable != null)
                {
                    return EnumHelper.GetResourceString(
                        EnumBooleenHelper.BoolVersEnumBooleen(this.TVANonRecuperable));
                }
                else if (this.LienRadical != null && this.LienRadical.TVANonRecuperable != null)
                {
                    return EnumHelper.GetResourceString(
                        EnumBooleenHelper.BoolVersEnumBooleen(this.LienRadical.TVANonRecuperable));
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Libellé de type de bien
        /// </summary>
        [DependOn("LienRadical.TypeBien")]
        [DependOn("TypeBien")]
        public string LibelleTypeBienContrat
        {
            get
            {
                // Same rule as the VAT flag: own value first, then the root's value, otherwise
                // nothing.
                if (this.TypeBien != null)
                {
                    return EnumHelper.GetResourceString(this.TypeBien);
                }
                else if (this.LienRadical != null && this.LienRadical.TypeBien != null)
                {
                    return EnumHelper.GetResourceString(this.LienRadical.TypeBien);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Libellé du type de contrat
        /// </summary>
        [DependOn("LienRadical.TypeContrat")]
        [DependOn("TypeContrat")]
        public string LibelleTypeContrat
        {
            get
            {
                // Same rule: own contract type first, then the root's type.
                if (this.TypeContrat != null)
                {
                    return EnumHelper.GetResourceString(this.TypeContrat);
                }
                else if (this.LienRadical != null && this.LienRadical.TypeContrat != null)
                {
                    return EnumHelper.GetResourceString(this.LienRadical.TypeContrat);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Propriété permettant de récupérer le numéro du tri du compte
        /// </summary>
        public int NumeroTri
        {
            get { return this.GetValue(NumeroTriProperty); }
            set { this.SetValue(NumeroTriProperty, value); }
        }


        /// <summary>
        /// Compte de charges de loyer, correspondant au compte de contrat comptable
        /// </summary>
        [DependOn("CompteContratComptable")]
        public string CompteChgeLoyer
        {
            get
            {
                // Rent charges always use the contract's accounting account, so the two cannot
                // differ.
                return this.CompteContratComptable;
            }
        }
        #endregion

        #region Méthodes et événements privés

        /// <summary>
        /// Méthode de délégate de l'utilisateur qui change la valeur du code compte.
        /// </summary>
        /// <param name="sender">Le  before event handler.</param>
        /// <param name="e">Les paramètres de l'event.</param>
        private void CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string> e)
        {
            // The proposed code is checked against the items already being entered and the
            // dossier, template and standard roots, so duplicates and codes that clash with a root
            // are reported before the change is applied.
            SaisieCompteContratModule module = e.EntityView.Module as SaisieCompteContratModule;
            e.BusinessResult.Merge(
                CompteContratRulesVisuel.ValiderCode(e.ProposedValue, module.Entity.CurrentItems, module.RadicauxDossier, module.RadicauxEtalon, module.RadicauxStandard, e.EntityView.NiveauCompte, e.EntityView.Provenance, e.EntityView.Module));
        }

        /// <summary>
        /// Méthode de délégate de l'utilisateur qui change la valeur du Radicals Compte associe.
        /// </summary>
        /// <param name="sender">Le  before event handler.</param>
        /// <param name="e">Les paramètres de l'event.</param>
        private void CodeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string> e)
        {
            SaisieCompteContratModule vue = e.EntityView.ParentView as SaisieCompteContratModule;
            CompteContratSaisieVisuelView vueCompteContrat = e.EntityView;
            CompteContratSaisieVisuel lienRadicalSelectionne;
            BusinessResult result = new BusinessResult();

            // The entity code is updated first, because the initialization rules below read it
            // from the entity.
            e.EntityView.Entity.Code = e.CurrentValue;

            Guid idDossier = vue.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;

            // Only dossier and template accounts get values from their root; accounts from the
            // standard set keep their own values.
            if (e.EntityView.Provenance == EnumProvenance.Dossier || e.EntityView.Provenance == EnumProvenance.Etalon)
            {
                switch (e.EntityView.NiveauCompte)
                {
                    // A detail account takes its values from the nearest root through the account
                    // structure provider.
                    case EnumNiveauCompte.Auxiliaire:
                        CompteContratRulesVisuel.InitialiserValeursCompteContratDossier(this.CompteDataProvider, vue.RadicauxDossier, vue.RadicauxEtalon, vue.RadicauxStandard, vue.ListeCompleteRadicaux, vueCompteContrat, out lienRadicalSelectionne, out result);
                        break;
                    // A root account takes its values from the dossier or template roots, based on
                    // the dossier id.
                    case EnumNiveauCompte.CompteCentralisateur:
                        CompteContratRulesVisuel.InitialiserValeursRadicalContratDossierOuEtalon(idDossier, vue.RadicauxDossier, vue.RadicauxEtalon, vue.RadicauxStandard, vue.ListeCompleteRadicaux, vueCompteContrat, out lienRadicalSelectionne, out result);
                        break;
                }
            }

            // Analytic allocations are built for the first open exercise; if none exists, or the
            // earlier steps failed, they are left as they were.
            var resultExercice = vue.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(idDossier);
            result.Merge(resultExercice);
            if (result.IsSuccess && resultExercice.Value != null)
            {
                var resultAxes = vue.InstanceFor<AxeDataProvider>(AxeDataProvider.Description).ChargerListeAxe(null, idDossier, resultExercice.Value.Id);
                // An error while loading the axes is reported by the module and stops the
                // allocation rebuild, but not the steps that follow.
                if (vue.CheckBusinessResult(resultAxes))
                {
                    // The UI allocation object is rebuilt from the entity's stored allocations and
                    // the exercise's axes.
                    e.EntityView.Entity.ParamSaisieAffectationUI = ParamSaisieAffectationUITransformation.Transformer(idDossier, resultExercice.Value.Id, e.EntityView.Entity.Id, e.EntityView.Entity.AnalytiqueCompteContrat, resultAxes.Value);
                }
            }
            e.EntityView.ThrowBusinessResult(result);
            // Values taken from the root change many fields at once, so all properties are
            // refreshed, then the module's list of current items.
            e.EntityView.RaisePropertiesChanged();
            SaisieCompteContratModule.CurrentItemsProperty.RaiseProperty(vue);
            // The account is saved as soon as its code is set, if the label is already filled; see
            // AjoutRadicalLePlusProcheALaVolee.
            AjoutRadicalLePlusProcheALaVolee((CompteContratSaisieVisuelView)e.EntityView, e.CurrentValue, e.EntityView.Libelle);
            e.EntityView.ThrowBusinessResult(result);
        }

        /// <summary>
        /// Méthode de délégate de l'utilisateur qui change la valeur du libellé du compte.
        /// </summary>
        /// <param name="sender">Le  before event handler.</param>
        /// <param name="e">Les paramètres de l'event.</param>
        private void LibelleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string> e)
        {
            // Whichever of code or label is filled last triggers the automatic save of the new
            // account.
            AjoutRadicalLePlusProcheALaVolee((CompteContratSaisieVisuelView)e.EntityView, e.EntityView.Code, e.CurrentValue);
        }

        /// <summary>
        /// Méthode de délégate de l'utilisateur pour la vérification à la validation
        /// </summary>
        /// <param name="sender">Le  before event handler.</param>
        /// <param name="e">Les paramètres de l'event.</param>
        private void CompteContratSaisieVisuelViewInstance_Validating(
            object sender,
            EntityInstancePropertyValidatingEventArgs<CompteContratSaisieVisuel, CompteContratSaisieVisuelView> e)
        {
            // A view that is not attached to a module is not validated.
            if (this.Module == null)
            {
                return;
            }
            Dictionary<string, Guid> radicauxStandard = ((SaisieCompteContratModule)this.Module).RadicauxStandard;
            BusinessResult result = null;
            // Contract preferences are allocated only for this call and always released in
            // finally, even if validation throws.
            ManagerPreferenceContrat.AllouerFonctions();
            try
            {
                // Insurance and ancillary service accounts are checked only when the preferences
                // enable them; a missing preference counts as disabled.
                CompteContratRulesVisuel.ValiderEnregistrement(e.EntityView, radicauxStandard, ManagerPreferenceContrat.Instance.EntitePreference.GestionAss.GetValueOrDefault(), ManagerPreferenceContrat.Instance.EntitePreference.GestionPrest.GetValueOrDefault(), out result);
            }
            finally
            {
                ManagerPreferenceContrat.DesallouerFonctions();
            }
            e.BusinessResult.Merge(result);
        }

        /// <summary>
        /// Méthode qui initialise les valeurs par défaut du modèle.
        /// </summary>
        /// <param name="sender">Le  event handler.</param>
        /// <param name="e">Les paramètres de l'event.</param>
        private void CompteContratSaisieVisuelViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CompteContratSaisieVisuel, CompteContratSaisieVisuelView> e)
        {
            // The new entity is initialized only if the first open exercise and its axes load;
            // otherwise it keeps the framework defaults and the module reports the errors.
            CompteContratSaisieVisuel entity = e.NewEntity;
            SaisieCompteContratModule vue = (SaisieCompteContratModule)this.Module;
            BusinessResult resultat = new BusinessResult();
            Guid idDossier = vue.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            var resultExercice = vue.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(idDossier);
            resultat.Merge(resultExercice);
            if (resultat.IsSuccess && resultExercice.Value != null)
            {
                var resultAxes = vue.InstanceFor<AxeDataProvider>(AxeDataProvider.Description).ChargerListeAxe(null, idDossier, resultExercice.Value.Id);
                resultat.Merge(resultAxes);
                if (resultat.IsSuccess)
                {
                    // The creation mode and the account level being created decide which initial
                    // values the entity gets.
                    CompteContratRulesVisuel.InitialiseCompteContratSaisieVisuel(entity, vue.Mode, vue.NiveauCompteEnCreation, idDossier, resultExercice.Value.Id, resultAxes.Value);
                }
            }
            vue.CheckBusinessResult(resultat);
        }


        #endregion

        /// <summary>
        /// Méthode pour récupérer le libelle du compte dans le bon dossier.
        /// </summary>
        /// <param name="numeroCompteRadical"> numero De Compte Radical.</param>
        /// <returns>Le nouveau libellé du compte</returns>
        private string RecupereLibelleCompte(string numeroCompteRadical)
        {
            string libelleNouveau = null;
            // Si le numero de compte proprietaire est vide, on sort sans se poser la question.
            if (string.IsNullOrEmpty(numeroCompteRadical))
            {
                // An empty number gives a null label, so the field shows nothing.
                return libelleNouveau;
            }
            SaisieCompteContratModule module = this.Module as SaisieCompteContratModule;
            // The label is read from the source that matches the account's provenance; any other
            // provenance gives null.
            switch (this.Provenance)
            {
                case EnumProvenance.Lanlavik:
                    libelleNouveau = module.LibelleCompteStandard(numeroCompteRadical);
                    break;

                case EnumProvenance.Etalon:
                    libelleNouveau = module.ObtenirLibelleDepuisNumeroCompteEtalon(numeroCompteRadical);
                    break;

                case EnumProvenance.Dossier:
                    libelleNouveau = module.ObtenirLibelleDepuisNumeroCompteDossier(numeroCompteRadical);
                    break;
            }
            return libelleNouveau;
        }

        /// <summary>
        /// Méthode pour récupérer le libelle du compte dans le bon dossier.
        /// </summary>
        /// <param name="numeroCompte"> numeroDe Compte .</param>
        /// <param name="numeroCompteRadical"> numero De Compte Radical.</param>
        /// <returns>Le nouveau libellé du compte</returns>
        private string RecupereLibelleCompte(string numeroCompte, string numeroCompteRadical)
        {
            //Si le compte est vide et le CompteRadical est également vide, on arrête tout
            if (string.IsNullOrEmpty(numeroCompte) && string.IsNullOrEmpty(numeroCompteRadical))
            {
                // Null when neither the account nor its root account is filled.
                return null;
            }

            var vue = this.Module as SaisieCompteContratModule;
            //Si le compte est renseigné
            if (!string.IsNullOrEmpty(numeroCompte))
            {
                // An account filled on this entity is always looked up in the dossier, whatever
                // its provenance.
                return vue.ObtenirLibelleDepuisNumeroCompteDossier(numeroCompte);
            }
            else
            {
                //Sinon: Le compte Contrat est vide on utilise le compte radical
                if (!string.IsNullOrEmpty(numeroCompteRadical) && LienRadical != null)
                {
                    // An inherited account is looked up in the source of the root account, and the
                    // label is shown as "number : label", for example "6122 : label".
                    switch (LienRadical.Provenance)
                    {
                        case EnumProvenance.Lanlavik:
                            return string.Format(CultureInfo.CurrentCulture, "{0} : {1}", numeroCompteRadical, vue.LibelleCompteStandard(numeroCompteRadical));

                        case EnumProvenance.Etalon:
                            return string.Format(CultureInfo.CurrentCulture, "{0} : {1}", numeroCompteRadical, vue.ObtenirLibelleDepuisNumeroCompteEtalon(numeroCompteRadical));

                        case EnumProvenance.Dossier:
                            return string.Format(CultureInfo.CurrentCulture, "{0} : {1}", numeroCompteRadical, vue.ObtenirLibelleDepuisNumeroCompteDossier(numeroCompteRadical));
                    }
                }
            }
            // Reached when the account is empty and there is no root link, or the root has a
            // provenance not handled above.
            return null;
        }

        /// <summary>
        /// Enregistre à la volée le compte de contrat en création dès que son code et son libellé sont renseignés
        /// </summary>
        /// <param name="vueCompteContrat">vue compte de contrat</param>
        /// <param name="code">code du compte</param>
        /// <param name="libelle">libellé du compte</param>
        private static void AjoutRadicalLePlusProcheALaVolee(CompteContratSaisieVisuelView vueCompteContrat, string code, string libelle)
        {
            // Saving happens only while adding, and only when both code and label are non-empty,
            // so an account is never stored without them.
            if (vueCompteContrat.IsAdding && !string.IsNullOrEmpty(code) && !string.IsNullOrEmpty(libelle))
            {
                // EndEdit commits the pending edit before the save, so the save sees the current
                // code and label.
                SaisieCompteContratModule vue = (SaisieCompteContratModule)vueCompteContrat.Module;
                // On sauvegarde le compte pour les calculs suivants
                vueCompteContrat.EndEdit();
                // On utilise la méthode de sauvegarde par défaut car on ne veut pas sortir de la vue contrat
                vue.Manager.SaveExecutedDefault(vueCompteContrat);
            }
        }

        /// <summary>
        /// Méthode de recherche et d'affectation du radical le plus proche d'un compte de contrat
        /// </summary>
        public void AjouterRadicalLePlusProche()
        {
          
            // The search runs only for detail accounts or template accounts; other accounts keep
            // their current link.
            if (this.NiveauCompte != EnumNiveauCompte.Auxiliaire && this.Provenance != EnumProvenance.Etalon)
            {
                return;
            }

            CompteContratSaisieVisuel lienRadicalSelectionne = null;
            SaisieCompteContratModule vue = (SaisieCompteContratModule)this.Module;
            BusinessResult result = null;
            // The nearest root is searched among the dossier, template and standard roots and the
            // entities of the module.
            CompteContratRulesVisuel.AjouterRadicalPlusProche(this, vue.RadicauxDossier, vue.RadicauxEtalon, vue.RadicauxStandard, vue.ListeCompleteRadicaux, vue.Entities, out lienRadicalSelectionne, out result);
            this.ThrowBusinessResult(result);
            // The link is replaced with the search result, which can be null when no root matches.
            this.LienRadical = lienRadicalSelectionne;
        }

        /// <summary>
        /// Permet de mettre à jour le lien vers le radical du compte si besoin
        /// </summary>
        /// <param name="idAncienRadicalContrat">identifiant de l'ancien radical</param>
        public void MiseAJourLienRadicalSiNecessaire(Guid idAncienRadicalContrat)
        {
            // La vue pointe effectivement vers le radical supprimée, on re-cherche le radical plus proche
            if (this.LienRadical != null && GuidHelper.IsEqual(this.LienRadical.Id, idAncienRadicalContrat))
            {
                this.AjouterRadicalLePlusProche();
            }
        }
        /// <summary>
        /// Renvoi l'instance du provider de structure des comptes.
        /// </summary>
        private CompteDataProvider CompteDataProvider
        {
            get
            {
                // The provider is read from the module on each access, so a module must be
                // attached.
                return this.Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description);
            }
        }

        /// <summary>
        /// Méthode pour verifier la présence du champ Code
        /// </summary>
        /// <returns>vrai si present sinon faux</returns>
        public bool VerifierPresenceCode()
        {
            BusinessResult resultat = null;
            // Any violation is shown to the user, and the result tells the caller whether the code
            // is present.
            CompteContratRulesVisuel.ValiderCodePresent(this.Entity, ref resultat);
            this.ThrowBusinessResult(resultat);
            return BusinessResultHelperCompta.IsSuccess(resultat);
        }

        /// <summary>
        /// Méthode de délégate qui annule la saisie d'un compte si le code n'est pas renseigné
        /// </summary>
        /// <param name="sender">L'émetteur de l'événement.</param>
        /// <param name="e">Les arguments associés à l'événement.</param>
        private void CompteCorrespondance_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteContratSaisieVisuel, CompteContratSaisieVisuelView, string> e)
        {
            // Cancelling keeps the previous account, so linked accounts cannot be entered before
            // the contract code.
            e.CancelValue = !e.EntityView.VerifierPresenceCode();
        }

        /// <summary>
        /// Set the value of SortProperty.
        /// </summary>
        /// <param name="value">New value.</param>
        public void SetSortProperty(int value)
        {
            // The sort number is stored as a view value, not on the entity, so it only affects the
            // order on screen.
            NumeroTri = value;
        }

        #region Propriétés de l'entité

        /// <summary>
        /// Identifiant unique du compte contrat.
        /// </summary>
        public Guid Id
        {
            get { return this.GetValue(IdProperty); }
            set { this.SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Code du compte.
        /// </summary>
        public string Code
        {
            get { return this.GetValue(CodeProperty); }
            set { this.SetValue(CodeProperty, value); }
        }

        /// <summary>
        /// Libellé long du compte.
        /// </summary>
        public string Libelle
        {
            get { return this.GetValue(LibelleProperty); }
            set { this.SetValue(LibelleProperty, value); }
        }

        /// <summary>
        /// Niveau d'appartenance du compte.
        /// </summary>
        public EnumNiveauCompte NiveauCompte
        {
            get { return this.GetValue(NiveauCompteProperty); }
            set { this.SetValue(NiveauCompteProperty, value); }
        }

        /// <summary>
        /// Provenance du compte.
        /// </summary>
        public EnumProvenance Provenance
        {
            get { return this.GetValue(ProvenanceProperty); }
            set { this.SetValue(ProvenanceProperty, value); }
        }

        /// <summary>
        /// Indique si la TVA est non récupérable.
        /// </summary>
        public bool? TVANonRecuperable
        {
            get { return this.GetValue(TVANonRecuperableProperty); }
            set { this.SetValue(TVANonRecuperableProperty, value); }
        }

        /// <summary>
        /// Type de bien.
        /// </summary>
        public EnumTypeBienContrat? TypeBien
        {
            get { return this.GetValue(TypeBienProperty); }
            set { this.SetValue(TypeBienProperty, value); }
        }

        /// <summary>
        /// Type du contrat.
        /// </summary>
        public EnumTypeContrat? TypeContrat
        {
            get { return this.GetValue(TypeContratProperty); }
            set { this.SetValue(TypeContratProperty, value); }
        }

        /// <summary>
        /// Analytique du compte de contrat.
        /// </summary>
        public ListView<ParamSaisieAffectationView> AnalytiqueCompteContrat
        {
            get { return this.GetValue(AnalytiqueCompteContratProperty); }
        }

        /// <summary>
        /// Analytique du compte de contrat sous forme objet UI.
        /// </summary>
        public ParamSaisieAffectationUIView ParamSaisieAffectationUI
        {
            get { return this.GetValue(ParamSaisieAffectationUIProperty); }
        }

        /// <summary>
        /// Numéro de compte plan du contrat.
        /// </summary>
        public string CompteContratComptable
        {
            get { return this.GetValue(CompteContratComptableProperty); }
            set { this.SetValue(CompteContratComptableProperty, value); }
        }

        /// <summary>
        /// Numéro de compte fournisseur.
        /// </summary>
        public string CompteFournisseur
        {
            get { return this.GetValue(CompteFournisseurProperty); }
            set { this.SetValue(CompteFournisseurProperty, value); }
        }

        /// <summary>
        /// Numéro de compte de charges constatées d'avance pour les prestations annexes.
        /// </summary>
        public string CompteChgeCAPrestationAnnexe
        {
            get { return this.GetValue(CompteChgeCAPrestationAnnexeProperty); }
            set { this.SetValue(CompteChgeCAPrestationAnnexeProperty, value); }
        }

        /// <summary>
        /// Numéro de compte de charges à payer pour les prestations annexes.
        /// </summary>
        public string CompteChgeAPPrestationAnnexe
        {
            get { return this.GetValue(CompteChgeAPPrestationAnnexeProperty); }
            set { this.SetValue(CompteChgeAPPrestationAnnexeProperty, value); }
        }

        /// <summary>
        /// Numéro de compte de charges pour les prestations annexes.
        /// </summary>
        public string CompteChgePrestationAnnexe
        {
            get { return this.GetValue(CompteChgePrestationAnnexeProperty); }
            set { this.SetValue(CompteChgePrestationAnnexeProperty, value); }
        }

        /// <summary>
        /// Numéro de compte de charges à payer pour le loyer.
        /// </summary>
        public string CompteChgeAPLoyer
        {
            get { return this.GetValue(CompteChgeAPLoyerProperty); }
            set { this.SetValue(CompteChgeAPLoyerProperty, value); }
        }

        /// <summary>
        /// Numéro de compte de charges constatées d'avance pour le loyer.
        /// </summary>
        public string CompteChgeCALoyer
        {
            get { return this.GetValue(CompteChgeCALoyerProperty); }
            set { this.SetValue(CompteChgeCALoyerProperty, value); }
        }

        /// <summary>
        /// Numéro de compte de charges constatées d'avance pour l'assurance.
        /// </summary>
        public string CompteChgeCAAssurance
        {
            get { return this.GetValue(CompteChgeCAAssuranceProperty); }
            set { this.SetValue(CompteChgeCAAssuranceProperty, value); }
        }

        /// <summary>
        /// Numéro de compte de charges à payer pour l'assurance.
        /// </summary>
        public string CompteChgeAPAssurance
        {
            get { return this.GetValue(CompteChgeAPAssuranceProperty); }
            set { this.SetValue(CompteChgeAPAssuranceProperty, value); }
        }

        /// <summary>
        /// Numéro de compte de charges pour l'assurance.
        /// </summary>
        public string CompteChgeAssurance
        {
            get { return this.GetValue(CompteChgeAssuranceProperty); }
            set { this.SetValue(CompteChgeAssuranceProperty, value); }
        }

        /// <summary>
        /// Identifiant de la TVA à régulariser pour les prestations annexes.
        /// </summary>
        public Guid? TVAARegulariserId
        {
            get { return this.GetValue(TVAARegulariserIdProperty); }
            set { this.SetValue(TVAARegulariserIdProperty, value); }
        }

        /// <summary>
        /// Identifiant de la TVA associée au compte de contrat.
        /// </summary>
        public Guid? TVAId
        {
            get { return this.GetValue(TVAIdProperty); }
            set { this.SetValue(TVAIdProperty, value); }
        }

        /// <summary>
        /// Radical associé au compte de contrat.
        /// </summary>
        public string RadicalAssocie
        {
            get { return this.GetValue(RadicalAssocieProperty); }
            set { this.SetValue(RadicalAssocieProperty, value); }
        }

        #endregion
    }
}
