using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures {
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Lookups;
    using System.Xml.Serialization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Resources;
    using System.Globalization;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using System.Windows.Forms;
    using Lanlavik.CFGIP.General.Production.Devises;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;

    public class MouvementUIView : EntityViewBase<MouvementUI> {
        private bool _estMontantModifie = false;

        #region ViewValueProperty
        public static readonly ViewValueProperty<MouvementUIView, bool> EstMontantDebitCreditChangedProperty = new ViewValueProperty<MouvementUIView, bool>("EstMontantDebitCreditChanged");
        public static readonly ViewValueProperty<MouvementUIView, bool> EstCreationImmoRealiseeProperty = new ViewValueProperty<MouvementUIView, bool>("EstCreationImmoRealisee", false);
        public static readonly ViewValueProperty<MouvementUIView, bool> EstCessionImmoRealiseeProperty = new ViewValueProperty<MouvementUIView, bool>("EstCessionImmoRealisee", false);
        public static readonly ViewValueProperty<MouvementUIView, bool> OuvrirAffectationAnalytiqueFinLigneProperty = new ViewValueProperty<MouvementUIView, bool>("OuvrirAffectationAnalytiqueFinLigne", false);
        public static readonly ViewValueProperty<MouvementUIView, int> PrecisionMontantProperty = new ViewValueProperty<MouvementUIView, int>("PrecisionMontant");
        public static readonly ViewValueProperty<MouvementUIView, string> FormatMontantProperty = new ViewValueProperty<MouvementUIView, string>("FormatMontant");
        #endregion

        #region EntityProperty
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<MouvementUI, MouvementUIView> MouvementUIViewInstance;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Guid> IdProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Guid> PeriodeIdProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, string> NumeroProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, string> NoPieceProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<int>> NoOrdreProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>> MontantDebitProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>> MontantCreditProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Guid> ExerciceIdProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, string> LibelleProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Guid> DossierIdProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Guid> EcritureIdProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<System.DateTime>> DatePieceProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Guid> CompteIdProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> ClasseEcritureProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, string> CodeProduitProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<System.DateTime>> Date1Property;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<System.DateTime>> Date2Property;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.QualifiantMouvement>> QualifiantMouvementProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>> Quantite1Property;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>> Quantite3Property;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>> Quantite5Property;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>> Quantite2Property;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>> Quantite4Property;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<bool>> EstModifiableProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<bool>> EstVerrouilleProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>> MontantDebitDeviseProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>> MontantCreditDeviseProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>> MontantTVADebitProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>> MontantTVACreditProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<System.DateTime>> DateOrigineProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>> MontantHTProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvement> ProvenanceMouvementProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, Nullable<decimal>> TauxProrataProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, Nullable<decimal>> TauxTVAProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, Nullable<System.DateTime>> DateDeclTVAProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, Nullable<System.Guid>> TVAIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, Nullable<TypeMouvementTVA>> TypeMouvementTVAProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, Nullable<int>> JourProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<MouvementUI, MouvementUIView, MvtUiInfosReleveBancaire, MvtUiInfosReleveBancaireView> InfosReleveBancaireProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, Nullable<bool>> EstEcheanceRenseigneeProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<MouvementUI, MouvementUIView, EcheanceMouvementUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcheanceMouvement.EcheanceMouvementUIView> ListeEcheanceMouvementProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<MouvementUI, MouvementUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.AffectationAnalytiqueMvtUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.AffectationAnalytiqueMvtUIView> ListeAffectationAnalytiqueProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, Nullable<bool>> EstIgnoreEncaisProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, Nullable<decimal>> TauxChangeProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MouvementUI, MouvementUIView, string> DeviseIdProperty;
        #endregion

        public MouvementUIView() {
            CompteLookupModule.LookupEvents[CompteIdProperty].Initialize += this.MouvementUIView_Initialize;
        }

        static MouvementUIView() {

            #region Initialize Property
            MouvementUIViewInstance = new EntityInstanceProperty<MouvementUI, MouvementUIView>();
            IdProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Guid>("Id");
            PeriodeIdProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Guid>("PeriodeId");
            NumeroProperty = new EntityValueProperty<MouvementUI, MouvementUIView, string>("Numero");
            NoPieceProperty = new EntityValueProperty<MouvementUI, MouvementUIView, string>("NoPiece");
            NoOrdreProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<int>>("NoOrdre");
            MontantDebitProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>>("MontantDebit");
            MontantCreditProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>>("MontantCredit");
            ExerciceIdProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Guid>("ExerciceId");
            LibelleProperty = new EntityValueProperty<MouvementUI, MouvementUIView, string>("Libelle");
            DossierIdProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Guid>("DossierId");
            EcritureIdProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Guid>("EcritureId");
            DatePieceProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<System.DateTime>>("DatePiece");
            CompteIdProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Guid>("CompteId");
            ClasseEcritureProperty = new EntityValueProperty<MouvementUI, MouvementUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>("ClasseEcriture");
            CodeProduitProperty = new EntityValueProperty<MouvementUI, MouvementUIView, string>("CodeProduit");
            Date1Property = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<System.DateTime>>("Date1");
            Date2Property = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<System.DateTime>>("Date2");
            QualifiantMouvementProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.QualifiantMouvement>>("QualifiantMouvement");
            Quantite1Property = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>>("Quantite1");
            Quantite3Property = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>>("Quantite3");
            Quantite5Property = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>>("Quantite5");
            Quantite2Property = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>>("Quantite2");
            Quantite4Property = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>>("Quantite4");
            EstModifiableProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<bool>>("EstModifiable");
            EstVerrouilleProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<bool>>("EstVerrouille");
            MontantDebitDeviseProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>>("MontantDebitDevise");
            MontantCreditDeviseProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>>("MontantCreditDevise");
            MontantTVADebitProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>>("MontantTVADebit");
            MontantTVACreditProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>>("MontantTVACredit");
            DateOrigineProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<System.DateTime>>("DateOrigine");
            MontantHTProperty = new EntityValueProperty<MouvementUI, MouvementUIView, System.Nullable<decimal>>("MontantHT");
            ProvenanceMouvementProperty = new EntityValueProperty<MouvementUI, MouvementUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvement>("ProvenanceMouvement");
            TauxProrataProperty = new EntityValueProperty<MouvementUI, MouvementUIView, Nullable<decimal>>("TauxProrata");
            TauxTVAProperty = new EntityValueProperty<MouvementUI, MouvementUIView, Nullable<decimal>>("TauxTVA");
            DateDeclTVAProperty = new EntityValueProperty<MouvementUI, MouvementUIView, Nullable<System.DateTime>>("DateDeclTVA");
            TVAIdProperty = new EntityValueProperty<MouvementUI, MouvementUIView, Nullable<System.Guid>>("TVAId");
            TypeMouvementTVAProperty = new EntityValueProperty<MouvementUI, MouvementUIView, Nullable<TypeMouvementTVA>>("TypeMouvementTVA");
            JourProperty = new EntityValueProperty<MouvementUI, MouvementUIView, Nullable<int>>("Jour");
            InfosReleveBancaireProperty = new EntityReferenceProperty<MouvementUI, MouvementUIView, MvtUiInfosReleveBancaire, MvtUiInfosReleveBancaireView>("InfosReleveBancaire");
            EstEcheanceRenseigneeProperty = new EntityValueProperty<MouvementUI, MouvementUIView, Nullable<bool>>("EstEcheanceRenseignee");
            ListeEcheanceMouvementProperty = new EntityListProperty<MouvementUI, MouvementUIView, EcheanceMouvementUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcheanceMouvement.EcheanceMouvementUIView>("ListeEcheanceMouvement");
            ListeAffectationAnalytiqueProperty = new EntityListProperty<MouvementUI, MouvementUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.AffectationAnalytiqueMvtUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.AffectationAnalytiqueMvtUIView>("ListeAffectationAnalytique");
            EstIgnoreEncaisProperty = new EntityValueProperty<MouvementUI, MouvementUIView, Nullable<bool>>("EstIgnoreEncais");
            TauxChangeProperty = new EntityValueProperty<MouvementUI, MouvementUIView, Nullable<decimal>>("TauxChange");
            DeviseIdProperty = new EntityValueProperty<MouvementUI, MouvementUIView, string>("DeviseId");
            #endregion

            #region Events
			MouvementUIViewInstance.SetDefaultValues += new System.EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<MouvementUI, MouvementUIView>>(MouvementUIViewInstance_SetDefaultValues);
			MouvementUIViewInstance.Validating += new System.EventHandler<EntityInstancePropertyValidatingEventArgs<MouvementUI, MouvementUIView>>(MouvementUIViewInstance_Validating);
			MouvementUIViewInstance.Initialized += new System.EventHandler<EntityInstancePropertyInitializedEventArgs<MouvementUI, MouvementUIView>>(MouvementUIViewInstance_Initialized);
			MontantTVADebitProperty.Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, System.Nullable<decimal>>>(MontantTVADebitProperty_Changing);
			MontantTVACreditProperty.Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, System.Nullable<decimal>>>(MontantTVACreditProperty_Changing);
			MontantTVADebitProperty.Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, System.Nullable<decimal>>>(MontantTVADebitProperty_Changed);
			MontantTVACreditProperty.Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, System.Nullable<decimal>>>(MontantTVACreditProperty_Changed);
			MontantDebitProperty.Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, System.Nullable<decimal>>>(MontantDebitProperty_Changed);
			MontantCreditProperty.Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, System.Nullable<decimal>>>(MontantCreditProperty_Changed);
			PrecisionMontantProperty.Changing += PrecisionMontantProperty_Changing;
			#endregion

			#region Contraintes
			LibelleProperty.MaxLength = 30;
			MontantCreditProperty.MaxLength = 20;
			MontantDebitProperty.MaxLength = 20;
			MontantTVACreditProperty.MaxLength = 20;
			MontantTVADebitProperty.MaxLength = 20;
			NoOrdreProperty.MaxLength = 15;
			JourProperty.MinValue = 1;
			JourProperty.MaxValue = 31;
			JourProperty.FormatText = "00";
			JourProperty.FixedInteger = true;
			NumeroProperty.MaxLength = (int)Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureRules.TailleSaisieNumero;
            Quantite1Property.MaxLength = 20;
            Quantite2Property.MaxLength = 20;
            NoPieceProperty.MaxLength = (int)Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureRules.TailleSaisieNumeroPiece;
			FormaterNumeriques();
            #endregion
        }

        #region GestionFlags

        public bool EstMontantModifie {
            get {
                return this._estMontantModifie;
            }

            set {
                this._estMontantModifie = value;
            }
        }

        private static void MontantCreditProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, decimal?> e) {
            e.EntityView._estMontantModifie = true;
        }

        private static void MontantDebitProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, decimal?> e) {
            e.EntityView._estMontantModifie = true;
        }

        private static void MouvementUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<MouvementUI, MouvementUIView> e) {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues) return;
            e.EntityView._estMontantModifie = false;
            e.EntityView.OuvrirAffectationAnalytiqueFinLigne = false;
        }

        private static void FormaterNumeriques() {
            CompteIdProperty.ChangeNotificationOnSameValueIsSupported = true;
            TVAIdProperty.ChangeNotificationOnSameValueIsSupported = true;
            TauxTVAProperty.ChangeNotificationOnSameValueIsSupported = true;
            CompteIdProperty.IsNullable = true;
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Numerique.ParametrerPropertyTauxPositif(TauxProrataProperty, 2);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Numerique.ParametrerPropertyTauxPositif(TauxTVAProperty, 2);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Numerique.ParametrerPropertyQuantite(Quantite1Property);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Numerique.ParametrerPropertyQuantite(Quantite2Property);
        }

        private static void MouvementUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<MouvementUI, MouvementUIView> e) {
            if (!e.EntityView.Module.States.IsActive(SaisieEcrituresModuleBase.InitialisationDuplicationOuModeleEnCours)) {
                e.EntityView.MouvementStrategieBase.InitialiserMouvement(e.NewEntity);
            }
        }

        private static void MouvementUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<MouvementUI, MouvementUIView> e) {
            if (!e.EntityView.Module.States.IsActive(SaisieEcrituresModuleBase.RenumerotationMvtEnCours)) {
                if (!(e.EntityView.Module.States.IsActive(SaisieEcrituresModuleBase.InjectionModele))) {
                    Lanlavik.Data.BusinessResult bi = e.EntityView.MouvementStrategieBase.ControlerMouvement(e.EntityView.UpdatingEntity);
                    e.BusinessResult.Merge(bi);
                } else {
                    e.Handled = false;
                }
            }
        }

        private static void MontantTVADebitProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, decimal?> e) {
            ControlerCoherenceMontantTVA(e.EntityView, e.ProposedValue);
        }

        private static void MontantTVACreditProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, decimal?> e) {
            ControlerCoherenceMontantTVA(e.EntityView, e.ProposedValue);
        }

        private static void ControlerCoherenceMontantTVA(MouvementUIView vue, decimal? montantPropose) {
            Lanlavik.Data.BusinessResult bi = vue.MouvementStrategieBase.ControlerCoherenceMontantTVAMontantHT(vue.MontantDebit, vue.MontantCredit, vue.TauxTVA, montantPropose);
            vue.CheckBusinessResult(bi);
        }

        private static void MontantTVADebitProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, decimal?> e) {
            MouvementUI entity = e.EntityView.UpdatingEntity;
            e.EntityView.MouvementStrategieBase.MajChangementMontantTVA(entity, TypeMontant.MontantTVADebit);
            e.EntityView.SetValues(entity, false);
        }

        private static void MontantTVACreditProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, decimal?> e) {
            MouvementUI entity = e.EntityView.UpdatingEntity;
            e.EntityView.MouvementStrategieBase.MajChangementMontantTVA(entity, TypeMontant.MontantTVACredit);
            e.EntityView.SetValues(entity, false);
        }
        #endregion GestionFlags

        #region DefinitionFiltre

        private void MouvementUIView_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e) {
            if (sender is MouvementUIView && !ReferenceEquals(sender, this)) {
                return;
            }
            e.Params.Filtres.FiltreCompte.DossierId = this.DossierId;
            e.Params.Filtres.FiltreCompte.ExerciceId = this.ExerciceId;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.AutoriseCreationManuelle = true;
            e.Params.EstCompteObligatoire = true;
            e.Params.EstEnSaisieEcriture = true;
        }

        #endregion DefinitionFiltre


        #region Strategie

        protected MouvementStrategieBase MouvementStrategieBase {
            get {
                return Module.InstanceFor<MouvementStrategieBase>(MouvementStrategieBase.StrategieBaseDescription);
            }
        }

        protected FocusStrategieBase FocusStrategieBase {
            get {
                return Module.InstanceFor<FocusStrategieBase>(FocusStrategieBase.StrategieBaseDescription);
            }
        }

        #endregion Strategie


        #region AttributAffichage

        /// <summary>
        /// Affiche la liste des libellés compte
        /// </summary>
        [DependOn("CompteId")]
        public bool EstGestionListeLibelleCompte {
            get {
                if (Module != null && !GuidHelper.IsNullOrEmpty(DossierId) && !GuidHelper.IsNullOrEmpty(ExerciceId) && !GuidHelper.IsNullOrEmpty(CompteId) ) {
                    Lanlavik.Data.BusinessResult<bool> bo = this.MouvementStrategieBase.EstGestionListeLibelleCompte(this.DossierId, this.ExerciceId, this.CompteId);
                    CheckBusinessResult(bo);
                    return bo.Value;
                }
                return false;
            }
        }

        /// <summary>
        /// Renvoi Si le bouton enpréunt est actif fonction du compte et du montant saisi
        /// </summary>		
        [DependOn("DossierId")]
        [DependOn("ExerciceId")]
        [DependOn("CompteId")]
        [DependOn("MontantDebit")]
        [DependOn("MontantCredit")]
        public Lanlavik.Windows.Controls.ButtonKinds ComplementButtonKindsEmprunt {
            get {
                var complementButtonKindsEmprunt = Lanlavik.Windows.Controls.ButtonKinds.None;
                if (Module != null && !GuidHelper.IsNullOrEmpty(this.DossierId) && !GuidHelper.IsNullOrEmpty(this.ExerciceId) && !GuidHelper.IsNullOrEmpty(this.CompteId)) {
                    Lanlavik.Data.BusinessResult<bool> bo = this.MouvementStrategieBase.DonnerDroitsBoutonSaisieEmprunt(this.DossierId, this.ExerciceId, this.CompteId, this.Numero, this.MontantCredit, this.ObtenirDeviseIdEcriture());
                    CheckBusinessResult(bo);
                    if (bo.Value) {
                        complementButtonKindsEmprunt = Lanlavik.Windows.Controls.ButtonKinds.Complement;
                    }
                }
                return complementButtonKindsEmprunt;
            }
        }

        /// <summary>
        /// Renvoi le libelle du compte
        /// </summary>
        [DependOn("CompteId")]
        public string CompteLibelle {
            get {
                if (Module == null || GuidHelper.IsNullOrEmpty(CompteId)) {
                    return string.Empty;
                }
                Lanlavik.Data.BusinessResult<string> bo = MouvementStrategieBase.MaJLibelleCompte(DossierId, ExerciceId, CompteId);
                CheckBusinessResult(bo);
                return bo.Value;
            }
        }

        /// <summary>
        /// Renvoi le numero du compte
        /// </summary>
        [DependOn("CompteId")]
        public string CompteNumero {
            get {
                if (Module == null || GuidHelper.IsNullOrEmpty(CompteId)) {
                    return string.Empty;
                }
                Lanlavik.Data.BusinessResult<string> bo = MouvementStrategieBase.DonnerNumeroCompte(DossierId, ExerciceId, CompteId);
                CheckBusinessResult(bo);
                return bo.Value;
            }
        }

        /// <summary>
        /// Renvoi la libelle de l'activité analytique
        /// </summary>
        [DependOn("ListeAffectationAnalytique[AnyItems].ListeAffectations.Count")]
        [DependOn("ListeAffectationAnalytique[AnyItems].ListeAffectations[AnyItems].ActiviteId")]
        public string ActiviteAnalytiqueLibelle {
            get {
                if (!ListeAffectationAnalytique.IsNullOrEmpty() && ListeAffectationAnalytique[0].ListeAffectations.Count == 1) {
                    // L'axe ne peut être modifié en AA, on prend le premier de la liste des AA.
                    Lanlavik.Data.BusinessResult<string> bo = MouvementStrategieBase.DonnerLibelleActiviteAnalytique(DossierId, ExerciceId, ListeAffectationAnalytique[0].AxeId, ListeAffectationAnalytique[0].ListeAffectations[0].ActiviteId.Value);
                    CheckBusinessResult(bo);
                    if (bo.Value != null) {
                        return Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.LibelleActivite", CultureInfo.CurrentUICulture, bo.Value);
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Donne les droits d'affichage du montant des TVA de la cellule
        /// </summary>
        [DependOn("TVAId")]
        [DependOn("DossierId")]
        [DependOn("CompteId")]
        [DependOn("TypeMouvementTVA")]
        public Lanlavik.Rights.RightType MontantsTVAMvtCelluleRightType {
            get {
                if (Module == null) {
                    return Lanlavik.Rights.RightType.None;
                }
                if (GuidHelper.IsNullOrEmpty(CompteId)) {
                    return CelluleAutreQueCompteRightType;
                }
                Lanlavik.Data.BusinessResult<Lanlavik.Rights.RightType> bo = MouvementStrategieBase.DonnerDroitsAffichageMontantsTVACellule(DossierId, TVAId, TypeMouvementTVA);
                CheckBusinessResult(bo);
                return bo.Value;
            }
        }

        /// <summary>
        /// Donne les droits liées à la Date 1
        /// </summary>
        [DependOn("DossierId")]
        [DependOn("ExerciceId")]
        [DependOn("CompteId")]
        [DependOn("Date1")]
        public Lanlavik.Rights.RightType Date1MvtCelluleRightType {
            get {
                var result = Lanlavik.Rights.RightType.Update;
                if (Module != null && !GuidHelper.IsNullOrEmpty(DossierId) && !GuidHelper.IsNullOrEmpty(ExerciceId) && !GuidHelper.IsNullOrEmpty(CompteId)) {
                    Lanlavik.Data.BusinessResult<Lanlavik.Rights.RightType> bo = MouvementStrategieBase.DonnerDroitsAffichageDate(false, DossierId, ExerciceId, CompteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Date1, Date1);
                    CheckBusinessResult(bo);
                    result = bo.Value;
                }
                return result;
            }
        }

        /// <summary>
        /// Donne les droits liées à la Date 2
        /// </summary>
        [DependOn("DossierId")]
        [DependOn("ExerciceId")]
        [DependOn("CompteId")]
        [DependOn("Date2")]
        public Lanlavik.Rights.RightType Date2MvtCelluleRightType {
            get {
                var result = Lanlavik.Rights.RightType.Update;
                if (Module != null && !GuidHelper.IsNullOrEmpty(DossierId) && !GuidHelper.IsNullOrEmpty(ExerciceId) && !GuidHelper.IsNullOrEmpty(CompteId)) {
                    Lanlavik.Data.BusinessResult<Lanlavik.Rights.RightType> bo = MouvementStrategieBase.DonnerDroitsAffichageDate(false, DossierId, ExerciceId, CompteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Date2, Date2);
                    CheckBusinessResult(bo);
                    result = bo.Value;
                }
                return result;
            }
        }

        /// <summary>
        /// Donne les droits liées à la quantité 1
        /// </summary>
        [DependOn("DossierId")]
        [DependOn("ExerciceId")]
        [DependOn("CompteId")]
        [DependOn("Quantite1")]
        public Lanlavik.Rights.RightType Quantite1MvtCelluleRightType {
            get {
                var result = Lanlavik.Rights.RightType.Update;
                if (Module != null && !GuidHelper.IsNullOrEmpty(DossierId) && !GuidHelper.IsNullOrEmpty(ExerciceId) && !GuidHelper.IsNullOrEmpty(CompteId)) {
                    Lanlavik.Data.BusinessResult<Lanlavik.Rights.RightType> bo = MouvementStrategieBase.DonnerDroitsAffichageQte(false, DossierId, ExerciceId, CompteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Quantite1, Quantite1);
                    CheckBusinessResult(bo);
                    result = bo.Value;
                }
                return result;
            }
        }

        /// <summary>
        /// Donne les droits liées à la quantité 2
        /// </summary>
        [DependOn("DossierId")]
        [DependOn("ExerciceId")]
        [DependOn("CompteId")]
        [DependOn("Quantite2")]
        public Lanlavik.Rights.RightType Quantite2MvtCelluleRightType {
            get {
                var result = Lanlavik.Rights.RightType.Update;
                if (Module != null && !GuidHelper.IsNullOrEmpty(DossierId) && !GuidHelper.IsNullOrEmpty(ExerciceId) && !GuidHelper.IsNullOrEmpty(CompteId)) {
                    Lanlavik.Data.BusinessResult<Lanlavik.Rights.RightType> bo = MouvementStrategieBase.DonnerDroitsAffichageQte(false, DossierId, ExerciceId, CompteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeAutreDonneeCpt.Quantite2, Quantite2);
                    CheckBusinessResult(bo);
                    result = bo.Value;
                }
                return result;
            }
        }

        /// <summary>
        /// Donne les droits liées au numero de piece
        /// </summary>
        [DependOn("DossierId")]
        [DependOn("ExerciceId")]
        [DependOn("CompteId")]
        [DependOn("Numero")]
        public Lanlavik.Rights.RightType NumeroMvtCelluleRightType {
            get {
                var result = Lanlavik.Rights.RightType.Update;
                if (Module != null && !GuidHelper.IsNullOrEmpty(DossierId) && !GuidHelper.IsNullOrEmpty(ExerciceId) && !GuidHelper.IsNullOrEmpty(CompteId)) {
                    Lanlavik.Data.BusinessResult<Lanlavik.Rights.RightType> bo = MouvementStrategieBase.DonnerDroitsAffichageNumero(false,DossierId, ExerciceId, CompteId, Numero);
                    CheckBusinessResult(bo);
                    result = bo.Value;
                }
                return result;
            }
        }

        /// <summary>
        /// Donne les droits liées à le code TVA associé au compte 
        /// </summary>
        [DependOn("CompteId")]
        public Lanlavik.Rights.RightType CodeTVARightType {
            get {
                if (Module != null && !GuidHelper.IsNullOrEmpty(CompteId)) {
                    Lanlavik.Data.BusinessResult<Lanlavik.Rights.RightType> bo = MouvementStrategieBase.DonnerDroitsAffichageCodeTVA(this.DossierId, this.ExerciceId, this.CompteId, this.ClasseEcriture);
                    CheckBusinessResult(bo);
                    return bo.Value;
                } else {
                    return Lanlavik.Rights.RightType.Update;
                }
            }
        }

        /// <summary>
        /// Donne les droits liées au taux de TVA
        /// </summary>
        [DependOn("TVAId")]
        public Lanlavik.Rights.RightType TauxTVARightType {
            get {
                Lanlavik.Rights.RightType result = Lanlavik.Rights.RightType.Update;
                if (Module != null) {
                    result = MouvementStrategieBase.DonnerDroitsAffichageTauxTVA(TVAId);
                }
                return result;
            }
        }

        /// <summary>
        /// Donne les droits des cellules autres que le compte
        /// </summary>
        [DependOn("CompteId")]
        public Lanlavik.Rights.RightType CelluleAutreQueCompteRightType {
            get {
                return MouvementStrategieBase.CelluleAutreQueCompteRightType(this.CompteId);
            }
        }

        /// <summary>
        /// Donne les couleurs de la ligne pour les numero de TVA (Editer l’écriture TVA en étant grisée)
        /// </summary>
        [DependOn("TypeMouvementTVA")]
        public System.Windows.Media.SolidColorBrush TVAIdCouleur {
            get {
                if (Module != null) {
                    return MouvementStrategieBase.DonnerCouleurTVAId(this.TypeMouvementTVA);
                } else {
                    System.Windows.Media.SolidColorBrush sw = Lanlavik.Windows.Media.ExtendedColors.Black;
                    sw.Color = System.Windows.Media.Colors.Black;
                    return sw;
                }
            }
        }

        /// <summary>
        /// Donne les droits liées à l'activité analytique.
        /// </summary>
        [DependOn("CompteId")]
        public Lanlavik.Rights.RightType CelluleActiviteAnalytiqueRightType {
            get {
                var result = Lanlavik.Rights.RightType.Update;
                if (!ListeAffectationAnalytique.IsNullOrEmpty()) {
                    Lanlavik.Data.BusinessResult<Lanlavik.Rights.RightType> bo = MouvementStrategieBase.DonnerDroitsCelluleActiviteAnalytique(DossierId, ExerciceId, CompteId, ListeAffectationAnalytique[0].AxeId);
                    if (CheckBusinessResult(bo)) {
                        result = bo.Value;
                    }
                }
                return result;
            }
        }

        #endregion AttributAffichage

        #region Comportement

        public bool EstMontantDebitCreditChanged {
            get {
                return this.GetValue(EstMontantDebitCreditChangedProperty);
            }

            set {
                this.SetValue(EstMontantDebitCreditChangedProperty, value);
            }
        }

        public bool EstCreationImmoRealisee {
            get {
                return this.GetValue(EstCreationImmoRealiseeProperty);
            }

            set {
                this.SetValue(EstCreationImmoRealiseeProperty, value);
            }
        }

        public bool EstCessionImmoRealisee {
            get {
                return this.GetValue(EstCessionImmoRealiseeProperty);
            }

            set {
                this.SetValue(EstCessionImmoRealiseeProperty, value);
            }
        }

        public bool OuvrirAffectationAnalytiqueFinLigne {
            get {
                return this.GetValue(OuvrirAffectationAnalytiqueFinLigneProperty);
            }

            set {
                this.SetValue(OuvrirAffectationAnalytiqueFinLigneProperty, value);
            }
        }

        /// <summary>
        /// Rafraichir montants sur la vue
        /// </summary>
        internal void RafraichirLesMontants() {
            this.RaisePropertyChanged(MontantDebitProperty.Name);
            this.RaisePropertyChanged(MontantCreditProperty.Name);
        }

        /// <summary>
        /// Donne l'identifiant du compte pour l'affectationaffectation
        /// </summary>
        [DependOn("CompteId")]
        public Guid CompteIdPourAffectation {
            get {
                return CompteId;
            }
        }

        #endregion Comportement

        #region Precision

        /// <summary>
        /// Annule le changement si la précision proposée est identique à la précision courante
        /// </summary>
        private static void PrecisionMontantProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, int> e) {
            if (e.ProposedValue == e.CurrentValue) {
                e.CancelValue = true;
                return;
            }
        }

        public int PrecisionMontant {
            get {
                return GetValue(PrecisionMontantProperty);
            }
            set {
                SetValue(PrecisionMontantProperty, value);
            }
        }

        /// <summary>
        /// Return the format of the montant with precision  
        /// </summary>
        public string FormatMontant {
            get {
                return GetValue(FormatMontantProperty);
            }
            set {
                SetValue(FormatMontantProperty, value);
            }
        }

        /// <summary>
        /// Mettre à jour le format des montants des mouvements pour tous les contrôles des mouvements
        /// </summary>
        /// <param name="formatMontantEcriture">format du montant de l'écriture</param>
        /// <param name="estEcritureAN">Si vrai, l'écriture est une écriture repiquée</param>
        /// <param name="precisionDeviseEcriture">précision de la devise de l'écriture</param>
        /// <param name="deviseEcriture">devise de l'écriture</param>
        public void MettreAJourFormatZoneMontantMvt(string formatMontantEcriture, int precisionDeviseEcriture, string deviseEcriture, bool estEcritureAN) {
            // Si la vue du mouvement n'est pas dans le cas particulier d'un écriture AN, on prend le format montant en paramètre
            if (!estEcritureAN || string.IsNullOrEmpty(this.DeviseId) || string.Equals(this.DeviseId, deviseEcriture)) {
                this.ValoriserFormatMontantMvt(formatMontantEcriture, precisionDeviseEcriture);
                return;
            }
            // Sinon on prend le format montant à partir de la préison de la devise du mouvement
            int precision = ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant;
            string formatMontantCorrige;
            if (this.Module != null) {
                Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.DeviseEntreprise> bo = this.MouvementStrategieBase.InstanceFor<DeviseDataProvider>(DeviseDataProvider.DefaultDescription).DonnerDevise(this.DossierId, this.DeviseId);
                if (this.CheckBusinessResult(bo) && bo.Value != null) {
                    precision = bo.Value.PrecisionPu;
                }
            }
            formatMontantCorrige = Lanlavik.Compta.Common.FormatsHelper.AjouterDecimalesDansFormatText(Lanlavik.Compta.Common.FormatsHelper.FormatTextMontantPartieEntiere, precision);
            this.ValoriserFormatMontantMvt(formatMontantCorrige, precision);
        }

        /// <summary>
        /// Mettre à jour le format des montants des mouvements pour tous les contrôles des mouvements
        /// </summary>
        /// <param name="formatMontant">format du montant à mettre à jour sur les mouvements</param>
        /// <param name="precision">précision de la zone montant</param>
        private void ValoriserFormatMontantMvt(string formatMontant, int precision) {
            PrecisionMontant = precision;
            FormatMontant = formatMontant;
            MontantCreditProperty.FixedDecimal = true;
            MontantDebitProperty.FixedDecimal = true;
            MontantCreditDeviseProperty.FixedDecimal = true;
            MontantDebitDeviseProperty.FixedDecimal = true;
            MontantTVACreditProperty.FixedDecimal = true;
            MontantTVADebitProperty.FixedDecimal = true;
            MontantHTProperty.FixedDecimal = true;
            MontantCreditProperty.IncrementStep = Ecritures.UIRules.EcritureUIRules.AjusterPasIncrementation(PrecisionMontant);
            MontantDebitProperty.IncrementStep = Ecritures.UIRules.EcritureUIRules.AjusterPasIncrementation(PrecisionMontant);
            MontantCreditDeviseProperty.IncrementStep = Ecritures.UIRules.EcritureUIRules.AjusterPasIncrementation(PrecisionMontant);
            MontantDebitDeviseProperty.IncrementStep = Ecritures.UIRules.EcritureUIRules.AjusterPasIncrementation(PrecisionMontant);
            MontantTVACreditProperty.IncrementStep = Ecritures.UIRules.EcritureUIRules.AjusterPasIncrementation(PrecisionMontant);
            MontantTVADebitProperty.IncrementStep = Ecritures.UIRules.EcritureUIRules.AjusterPasIncrementation(PrecisionMontant);
        }

        /// <summary>
        /// Obtenir le code devise de l'écriture
        /// </summary>
        /// <returns>Devise de l'écriture</returns>
        public string ObtenirDeviseIdEcriture() {
            string deviseIdEcriture = string.Empty;
            if (this.ParentView is EcritureUI) {
                deviseIdEcriture = ((EcritureUI)this.ParentView).DeviseId;
            }
            return deviseIdEcriture;
        }

        #endregion

        #region EntityProperty_model
        /// <summary>
        /// Gets or sets the Id propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id {
            get {
                return this.GetValue(IdProperty);
            }
            set {
                this.SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the PeriodeId propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PeriodeId {
            get {
                return this.GetValue(PeriodeIdProperty);
            }
            set {
                this.SetValue(PeriodeIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Numero propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Numero {
            get {
                return this.GetValue(NumeroProperty);
            }
            set {
                this.SetValue(NumeroProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the NoPiece propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NoPiece {
            get {
                return this.GetValue(NoPieceProperty);
            }
            set {
                this.SetValue(NoPieceProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the NoOrdre propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NoOrdre {
            get {
                return this.GetValue(NoOrdreProperty);
            }
            set {
                this.SetValue(NoOrdreProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the MontantDebit propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantDebit {
            get {
                return this.GetValue(MontantDebitProperty);
            }
            set {
                this.SetValue(MontantDebitProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the MontantCredit propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantCredit {
            get {
                return this.GetValue(MontantCreditProperty);
            }
            set {
                this.SetValue(MontantCreditProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ExerciceId propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId {
            get {
                return this.GetValue(ExerciceIdProperty);
            }
            set {
                this.SetValue(ExerciceIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Libelle propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle {
            get {
                return this.GetValue(LibelleProperty);
            }
            set {
                this.SetValue(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the DossierId propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId {
            get {
                return this.GetValue(DossierIdProperty);
            }
            set {
                this.SetValue(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the EcritureId propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid EcritureId {
            get {
                return this.GetValue(EcritureIdProperty);
            }
            set {
                this.SetValue(EcritureIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the DatePiece propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DatePiece {
            get {
                return this.GetValue(DatePieceProperty);
            }
            set {
                this.SetValue(DatePieceProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the CompteId propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteId {
            get {
                return this.GetValue(CompteIdProperty);
            }
            set {
                this.SetValue(CompteIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ClasseEcriture propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture ClasseEcriture {
            get {
                return this.GetValue(ClasseEcritureProperty);
            }
            set {
                this.SetValue(ClasseEcritureProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the CodeProduit propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeProduit {
            get {
                return this.GetValue(CodeProduitProperty);
            }
            set {
                this.SetValue(CodeProduitProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Date1 propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> Date1 {
            get {
                return this.GetValue(Date1Property);
            }
            set {
                this.SetValue(Date1Property, value);
            }
        }

        /// <summary>
        /// Gets or sets the Date2 propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> Date2 {
            get {
                return this.GetValue(Date2Property);
            }
            set {
                this.SetValue(Date2Property, value);
            }
        }

        /// <summary>
        /// Gets or sets the QualifiantMouvement propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.QualifiantMouvement> QualifiantMouvement {
            get {
                return this.GetValue(QualifiantMouvementProperty);
            }
            set {
                this.SetValue(QualifiantMouvementProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Quantite1 propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Quantite1 {
            get {
                return this.GetValue(Quantite1Property);
            }
            set {
                this.SetValue(Quantite1Property, value);
            }
        }

        /// <summary>
        /// Gets or sets the Quantite3 propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Quantite3 {
            get {
                return this.GetValue(Quantite3Property);
            }
            set {
                this.SetValue(Quantite3Property, value);
            }
        }

        /// <summary>
        /// Gets or sets the Quantite5 propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Quantite5 {
            get {
                return this.GetValue(Quantite5Property);
            }
            set {
                this.SetValue(Quantite5Property, value);
            }
        }

        /// <summary>
        /// Gets or sets the Quantite2 propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Quantite2 {
            get {
                return this.GetValue(Quantite2Property);
            }
            set {
                this.SetValue(Quantite2Property, value);
            }
        }

        /// <summary>
        /// Gets or sets the Quantite4 propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Quantite4 {
            get {
                return this.GetValue(Quantite4Property);
            }
            set {
                this.SetValue(Quantite4Property, value);
            }
        }

        /// <summary>
        /// Gets or sets the EstModifiable propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstModifiable {
            get {
                return this.GetValue(EstModifiableProperty);
            }
            set {
                this.SetValue(EstModifiableProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the EstVerrouille propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstVerrouille {
            get {
                return this.GetValue(EstVerrouilleProperty);
            }
            set {
                this.SetValue(EstVerrouilleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the MontantDebitDevise propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantDebitDevise {
            get {
                return this.GetValue(MontantDebitDeviseProperty);
            }
            set {
                this.SetValue(MontantDebitDeviseProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the MontantCreditDevise propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantCreditDevise {
            get {
                return this.GetValue(MontantCreditDeviseProperty);
            }
            set {
                this.SetValue(MontantCreditDeviseProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the MontantTVADebit propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVADebit {
            get {
                return this.GetValue(MontantTVADebitProperty);
            }
            set {
                this.SetValue(MontantTVADebitProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the MontantTVACredit propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVACredit {
            get {
                return this.GetValue(MontantTVACreditProperty);
            }
            set {
                this.SetValue(MontantTVACreditProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the DateOrigine propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateOrigine {
            get {
                return this.GetValue(DateOrigineProperty);
            }
            set {
                this.SetValue(DateOrigineProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the MontantHT propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHT {
            get {
                return this.GetValue(MontantHTProperty);
            }
            set {
                this.SetValue(MontantHTProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ProvenanceMouvement propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceMouvement ProvenanceMouvement {
            get {
                return this.GetValue(ProvenanceMouvementProperty);
            }
            set {
                this.SetValue(ProvenanceMouvementProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the TauxProrata propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> TauxProrata {
            get {
                return this.GetValue(TauxProrataProperty);
            }
            set {
                this.SetValue(TauxProrataProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the TauxTVA propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> TauxTVA {
            get {
                return this.GetValue(TauxTVAProperty);
            }
            set {
                this.SetValue(TauxTVAProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the DateDeclTVA propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.DateTime> DateDeclTVA {
            get {
                return this.GetValue(DateDeclTVAProperty);
            }
            set {
                this.SetValue(DateDeclTVAProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the TVAId propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<System.Guid> TVAId {
            get {
                return this.GetValue(TVAIdProperty);
            }
            set {
                this.SetValue(TVAIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the TypeMouvementTVA propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<TypeMouvementTVA> TypeMouvementTVA {
            get {
                return this.GetValue(TypeMouvementTVAProperty);
            }
            set {
                this.SetValue(TypeMouvementTVAProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Jour propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> Jour {
            get {
                return this.GetValue(JourProperty);
            }
            set {
                this.SetValue(JourProperty, value);
            }
        }

        /// <summary>
        /// Gets the InfosReleveBancaire propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public MvtUiInfosReleveBancaireView InfosReleveBancaire {
            get {
                return this.GetValue(InfosReleveBancaireProperty);
            }
        }

        /// <summary>
        /// Gets or sets the EstEcheanceRenseignee propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstEcheanceRenseignee {
            get {
                return this.GetValue(EstEcheanceRenseigneeProperty);
            }
            set {
                this.SetValue(EstEcheanceRenseigneeProperty, value);
            }
        }

        /// <summary>
        /// Gets the ListeEcheanceMouvement propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcheanceMouvement.EcheanceMouvementUIView> ListeEcheanceMouvement {
            get {
                return this.GetValue(ListeEcheanceMouvementProperty);
            }
        }

        /// <summary>
        /// Gets the ListeAffectationAnalytique propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views.AffectationAnalytiqueMvtUIView> ListeAffectationAnalytique {
            get {
                return this.GetValue(ListeAffectationAnalytiqueProperty);
            }
        }

        /// <summary>
        /// Gets or sets the EstIgnoreEncais propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstIgnoreEncais {
            get {
                return this.GetValue(EstIgnoreEncaisProperty);
            }
            set {
                this.SetValue(EstIgnoreEncaisProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the TauxChange propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> TauxChange {
            get {
                return this.GetValue(TauxChangeProperty);
            }
            set {
                this.SetValue(TauxChangeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the DeviseId propriété, .
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DeviseId {
            get {
                return this.GetValue(DeviseIdProperty);
            }
            set {
                this.SetValue(DeviseIdProperty, value);
            }
        }
        #endregion
    }
}
