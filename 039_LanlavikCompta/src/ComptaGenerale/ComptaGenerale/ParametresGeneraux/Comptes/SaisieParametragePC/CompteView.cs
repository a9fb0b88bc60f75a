using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    public class CompteView : EntityViewBase<Compte>
    {
        private List<CptReleveBancaire> _listeCptReleveBancaire;

        public CompteView()
        {
            var ecourterEvent = ((UpdatablePropertyDescriptor<CompteInfosBase, CompteInfosBaseView, string>)CompteInfosBaseView.CompteProperty);
            ecourterEvent.Changed += CompteProperty_Changed;

            var ecourterEvent1 = ((UpdatablePropertyDescriptor<CompteInfosBase, CompteInfosBaseView, TypeCompte>)CompteInfosBaseView.TypeCompteProperty);
            ecourterEvent1.Changed += TypeCompteProperty_Changed;

            CodeTVALookupModule.LookupEvents[CompteParamSaisieView.TVADefautIdProperty].Initialize += CompteView_Initialize;

            var ecourterEvent2 = ((UpdatablePropertyDescriptor<CompteParamSaisie, CompteParamSaisieView, Guid?>)CompteParamSaisieView.TVADefautIdProperty);
            ecourterEvent2.Changing += TVADefautIdProperty_Changing;
        }

        #region PropEtValidation
        #region Validate TVA Id

        private void TVADefautIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteParamSaisie, CompteParamSaisieView, Guid?> e)
        {
            TVA tvaDefaut = null;
            if (!GuidHelper.IsNullOrEmpty(e.ProposedValue))
            {
                var result = e.EntityView.Module.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVA(DossierId, e.ProposedValue.GetValueOrDefault());

                if (e.EntityView.CheckBusinessResult(result) && result.Value != null)
                {
                    tvaDefaut = result.Value;
                }
            }

            if (tvaDefaut != null)
            {
                if (tvaDefaut.TypeCodeTVA != TypeCodeTVA.Immobilisations && CompteUIRules.CompteAppartientIntervalle(this.UpdatingEntity, 3, e.EntityView.Module))
                {
                    e.BusinessResult.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.TvaTypeImmobilisation");
                }
                else if (tvaDefaut.TypeCodeTVA != TypeCodeTVA.Achats && CompteUIRules.CompteAppartientIntervalle(this.UpdatingEntity, 7, e.EntityView.Module))
                {
                    e.BusinessResult.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.TvaTypeAchat");
                }
                else if (tvaDefaut.TypeCodeTVA != TypeCodeTVA.Ventes && CompteUIRules.CompteAppartientIntervalle(this.UpdatingEntity, 8, e.EntityView.Module))
                {
                    e.BusinessResult.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.TvaTypeVente");
                }
            }
        }
        #endregion

        #region CompteLieLibelle

        [DependOn("CompteInfosCompl.CompteLieId")]
        public string CompteLieLibelle
        {
            get
            {
                string result = string.Empty;

                if (!GuidHelper.IsNullOrEmpty(this.CompteInfosCompl.CompteLieId))
                {
                    var businessResult = this.Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(DossierId, this.ExerciceId, this.CompteInfosCompl.CompteLieId.GetValueOrDefault());

                    if (CheckBusinessResult(businessResult) && businessResult.Value != null)
                    {
                        result = businessResult.Value.CompteInfosExercice.Libelle;
                    }
                }

                return result;
            }
        }
        #endregion

        #region CompteView_Initialize
        void CompteView_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            e.Params.DossierId = this.DossierId;
            e.Params.ExerciceId = this.ExerciceId;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }
        #endregion

        #region ListeCptReleveBancaire

        /// <summary>
        /// Liste des relevés bancaires par compte
        /// </summary>
        public List<CptReleveBancaire> ListeCptReleveBancaire
        {
            get
            {
                if (this._listeCptReleveBancaire == null)
                {
                    var businessResult = ServiceProviderHelper<ICptReleveBancaireService>.Instance.ChargerListeCompteRBParCompte(this.Id, this.DossierId);

                    this._listeCptReleveBancaire = this.CheckBusinessResult(businessResult) ? businessResult.Value : new List<CptReleveBancaire>();
                }

                return this._listeCptReleveBancaire;
            }
        }
        #endregion

        #region CompteCentralisateurAccessible
        [DependOn("CompteInfosBase.TypeCompte")]
        public RightType CompteCentralisateurAccessible
        {
            get
            {
                return CompteUIRules.EstAccessibleCompteCentralisateur(this.CompteInfosBase.TypeCompte);
            }
        }
        #endregion

        #region ArretColonneTVADisponible
        [DependOn("CompteInfosBase.Compte")]
        public RightType ArretColonneTVARightType
        {
            get
            {
                return CompteUIRules.EstAccessibleArretColonneTVA(this, this.UpdatingEntity, this.Module);
            }
        }
        #endregion

        #region CodeTVADefautRightType
        [DependOn("CompteInfosBase.Compte")]
        [DependOn("CompteParamSaisie.EstArretColonneTVA")]
        [DependOn("CompteParamSaisie.EstAccesColonneTVA")]
        public RightType CodeTVADefautRightType
        {
            get
            {
                return CompteUIRules.EstAccessibleCodeTVADefaut(this, this.UpdatingEntity, this.Module);
            }
        }
        #endregion

        #region AccesZoneCodeTVARightType
        [DependOn("CompteInfosBase.Compte")]
        [DependOn("CompteParamSaisie.EstAccesColonneTVA")]
        public RightType AccesZoneCodeTVARightType
        {
            get
            {
                return CompteUIRules.EstAccessibleAccesZoneCodeTVA(this, this.UpdatingEntity, this.Module);
            }
        }
        #endregion

        #region EstLettrableRightType
        [DependOn("CompteInfosBase.Compte")]
        public RightType EstLettrableRightType
        {
            get
            {
                return CompteUIRules.EstAccessibleEstLettrable(this, this.UpdatingEntity, this.Module);
            }
        }
        #endregion

        #region EstLettrableAutoRightType
        [DependOn("CompteInfosBase.Compte")]
        public RightType EstLettrableAutoRightType
        {
            get
            {
                return CompteUIRules.EstAccessibleEstLettrableAuto(this, this.UpdatingEntity, this.Module);
            }
        }
        #endregion

        #region EstDetailANNonLettresRightType
        [DependOn("CompteInfosBase.Compte")]
        public RightType EstDetailANNonLettresRightType
        {
            get
            {
                return CompteUIRules.EstAccessibleEstDetailANNonLettres(this, this.UpdatingEntity, this.Module);
            }
        }
        #endregion

        #region EstTVADebitRightType
        [DependOn("CompteInfosBase.Compte")]
        public RightType EstTVADebitRightType
        {
            get
            {
                return CompteUIRules.EstAccessibleEstTVADebit(this, this.UpdatingEntity, this.Module);
            }
        }
        #endregion

        #region CoordonneesBancairesRightType
        [DependOn("CompteInfosBase.Compte")]
        public RightType CoordonneesBancairesRightType
        {
            get
            {
                return CompteUIRules.EstAccessibleCoordonneesBancaires(this, this.UpdatingEntity, this.Module);
            }
        }
        #endregion

        #region CycleParDefautRightType
        public static RightType CycleParDefautRightType
        {
            get
            {
                return CompteUIRules.EstAccessibleCycleParDefaut();
            }
        }
        #endregion

        #region EstReglementGCRightType
        [DependOn("CompteInfosBase.Compte")]
        public RightType EstReglementGCRightType
        {
            get
            {
                return CompteUIRules.EstAccessibleEstReglementGC(this);
            }
        }
        #endregion

        #region EstReglementRightType

        [DependOn("CompteInfosBase.Compte")]
        public RightType EstReglementRightType
        {
            get
            {
                RightType rightType = Rights.RightType.Hidden;
                if (!string.IsNullOrEmpty(this.CompteInfosBase.Compte))
                {
                    var compte = this.UpdatingEntity;

                    var businessresult = this.Module.InstanceFor<SaisieEcrituresPrefDossierDataProvider>(SaisieEcrituresPrefDossierDataProvider.Description).ChargerSynthese(compte.DossierId);
                    if (CheckBusinessResult(businessresult) && businessresult.Value != null)
                    {
                        var result = SaisieEcrituresMvtRulesBase.EstSaisieEcheancePossibleInterne(compte, businessresult.Value.EcheancesFournisseurs.GetValueOrDefault(), businessresult.Value.EcheancesClients.GetValueOrDefault(), businessresult.Value.ComptesFournisseurs, businessresult.Value.ComptesClients);
                        if (CheckBusinessResult(result) && !result.Value)
                        {
                            if (!CompteUIRules.CompteAppartientIntervalle(compte, IntervalleRules.CodeInterv_15_ComptesFournisseurs, this.Module) && !CompteUIRules.CompteAppartientIntervalle(compte, IntervalleRules.CodeInterv_16_ComptesClients, this.Module))
                            {
                                rightType = RightType.Update;
                            }
                        }
                    }
                }

                return rightType;
            }
        }
        #endregion

        #region EstCompteEligibleDas2RightType

        [DependOn("CompteInfosBase.Compte")]
        public RightType EstCompteEligibleDas2RightType
        {
            get
            {
                if (CompteUIRules.CompteAppartientIntervalle(this.UpdatingEntity, IntervalleRules.CodeInterv_15_ComptesFournisseurs, this.Module))
                {
                    return RightType.Hidden;
                }

                return RightType.Update;
            }
        }
        #endregion

        #region OngletAnalytiqueRightType

        [DependOn("CompteInfosBase.Compte")]
        public RightType OngletAnalytiqueRightType
        {
            get
            {
                return CompteUIRules.EstAccessibleOngletAnalytiqueRightType(this.UpdatingEntity, this.Module);
            }
        }
        #endregion

        #region LibelleRightType
        [DependOn("CompteInfosExercice.Libelle")]
        public RightType LibelleRightType
        {
            get
            {
                var objectContext = new ObjectContext(null);

                return CompteRules.EvaluerDroitLibelleCompte(objectContext.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut, UpdatingEntity.CompteInfosExercice.Libelle);
            }
        }
        #endregion

        #region DateEcheanceLibelle
        [DependOn("CompteParamSaisie.TypeDelaiRgltId")]
        [DependOn("CompteParamSaisie.DelaiApresDtFacture")]
        [DependOn("CompteParamSaisie.DelaiApresFinDecade")]
        [DependOn("CompteParamSaisie.UniteDelaiApresDtFactureId")]
        [DependOn("CompteParamSaisie.UniteDelaiApresFinDecadeId")]
        public string DateEcheanceLibelle
        {
            get
            {
                string libelle = string.Empty;

                if (!string.IsNullOrEmpty(this.CompteInfosBase.Compte) && EstReglementRightType == RightType.Hidden)
                {
                    var result = EcheanceRules.CalculerDateEcheance(DateTime.Now, this.UpdatingEntity);
                    if (result != null)
                    {
                        libelle = result.Value.ToShortDateString();
                    }
                }

                return libelle;
            }
        }
        #endregion
        #endregion

        #region Events
        /// <summary>
        /// Lorsque l'on rentre un nouveau compte dans la fiche, on efface les violations de la "CompteCentralisateurId".
        /// </summary>
        private void CompteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteInfosBase, CompteInfosBaseView, string> e)
        {
            var ecourterEvent = ((ValuePropertyDescriptor<CompteInfosCompl, CompteInfosComplView, Guid?>)CompteInfosComplView.CompteCentralisateurIdProperty);
            ecourterEvent.ClearViolations(this.CompteInfosCompl);
        }

        /// <summary>
        /// Lorsque l'on modifie le "TypeCompte", on force la saisie de la "CompteCentralisateurId" à "null".
        /// </summary>
        private void TypeCompteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteInfosBase, CompteInfosBaseView, TypeCompte> e)
        {
            if (e.CurrentValue != TypeCompte.General)
            {
                this.CompteInfosCompl.BeginEdit();
                this.CompteInfosCompl.CompteCentralisateurId = null;
            }
        }
        #endregion

        #region Propriétés de l'entité
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Compte, CompteView> CompteViewInstance = new EntityInstanceProperty<Compte, CompteView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Compte, CompteView, Guid> DossierIdProperty = new EntityValueProperty<Compte, CompteView, Guid>("DossierId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Compte, CompteView, Guid> IdProperty = new EntityValueProperty<Compte, CompteView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Compte, CompteView, Guid> ExerciceIdProperty = new EntityValueProperty<Compte, CompteView, Guid>("ExerciceId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<Compte, CompteView, LibelleTraduit, LibelleTraduitView> ListeLibelleTraduitProperty = new EntityListProperty<Compte, CompteView, LibelleTraduit, LibelleTraduitView>("ListeLibelleTraduit");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<Compte, CompteView, ParamSaisieAffectation, ParamSaisieAffectationView> ListeParamSaisieAffectationProperty = new EntityListProperty<Compte, CompteView, ParamSaisieAffectation, ParamSaisieAffectationView>("ListeParamSaisieAffectation");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Compte, CompteView, CompteInfosExercice, CompteInfosExerciceView> CompteInfosExerciceProperty = new EntityReferenceProperty<Compte, CompteView, CompteInfosExercice, CompteInfosExerciceView>("CompteInfosExercice");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Compte, CompteView, CompteCommentaire, CompteCommentaireView> CompteCommentaireProperty = new EntityReferenceProperty<Compte, CompteView, CompteCommentaire, CompteCommentaireView>("CompteCommentaire");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Compte, CompteView, CompteInfosCompl, CompteInfosComplView> CompteInfosComplProperty = new EntityReferenceProperty<Compte, CompteView, CompteInfosCompl, CompteInfosComplView>("CompteInfosCompl");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Compte, CompteView, CompteInfosBase, CompteInfosBaseView> CompteInfosBaseProperty = new EntityReferenceProperty<Compte, CompteView, CompteInfosBase, CompteInfosBaseView>("CompteInfosBase");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Compte, CompteView, CompteZonesLibres, CompteZonesLibresView> CompteZonesLibresProperty = new EntityReferenceProperty<Compte, CompteView, CompteZonesLibres, CompteZonesLibresView>("CompteZonesLibres");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Compte, CompteView, CompteInfosExerciceCompl, CompteInfosExerciceComplView> CompteInfosExerciceComplProperty = new EntityReferenceProperty<Compte, CompteView, CompteInfosExerciceCompl, CompteInfosExerciceComplView>("CompteInfosExerciceCompl");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<Compte, CompteView, CompteDonneeExtraCompta, CompteDonneeExtraComptaView> ListeDonneeExtraComptaProperty = new EntityListProperty<Compte, CompteView, CompteDonneeExtraCompta, CompteDonneeExtraComptaView>("ListeDonneeExtraCompta");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Compte, CompteView, CompteParamSaisie, CompteParamSaisieView> CompteParamSaisieProperty = new EntityReferenceProperty<Compte, CompteView, CompteParamSaisie, CompteParamSaisieView>("CompteParamSaisie");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get { return GetValue<Guid>(DossierIdProperty); }
            set { SetValue<Guid>(DossierIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ExerciceId
        {
            get { return GetValue<Guid>(ExerciceIdProperty); }
            set { SetValue<Guid>(ExerciceIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<LibelleTraduitView> ListeLibelleTraduit
        {
            get { return GetValue<ListView<LibelleTraduitView>>(ListeLibelleTraduitProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ParamSaisieAffectationView> ListeParamSaisieAffectation
        {
            get { return GetValue<ListView<ParamSaisieAffectationView>>(ListeParamSaisieAffectationProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteInfosExerciceView CompteInfosExercice
        {
            get { return GetValue<CompteInfosExerciceView>(CompteInfosExerciceProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteCommentaireView CompteCommentaire
        {
            get { return GetValue<CompteCommentaireView>(CompteCommentaireProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteInfosComplView CompteInfosCompl
        {
            get { return GetValue<CompteInfosComplView>(CompteInfosComplProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteInfosBaseView CompteInfosBase
        {
            get { return GetValue<CompteInfosBaseView>(CompteInfosBaseProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteZonesLibresView CompteZonesLibres
        {
            get { return GetValue<CompteZonesLibresView>(CompteZonesLibresProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteInfosExerciceComplView CompteInfosExerciceCompl
        {
            get { return GetValue<CompteInfosExerciceComplView>(CompteInfosExerciceComplProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<CompteDonneeExtraComptaView> ListeDonneeExtraCompta
        {
            get { return GetValue<ListView<CompteDonneeExtraComptaView>>(ListeDonneeExtraComptaProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteParamSaisieView CompteParamSaisie
        {
            get { return GetValue<CompteParamSaisieView>(CompteParamSaisieProperty); }
        }
        #endregion
    }
}
