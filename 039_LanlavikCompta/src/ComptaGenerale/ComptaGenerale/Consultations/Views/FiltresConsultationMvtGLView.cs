namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views {
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
    using System;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
    
    public class FiltresConsultationMvtGLView : EntityViewBase<FiltresConsultationMvtGL> {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView> FiltresConsultationMvtGLViewInstance;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<bool>> AfficherMouvementsComptesLiesProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, string> CompteProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<System.Guid>> CompteIdProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, EtatCompteLettrable> CompteLettrableProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, EtatCompteMouvemente> CompteMouvementeProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<bool>> ContextePrestataireProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<System.DateTime>> DateSoldePMoins1Property;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, EtatCompteSolde> FiltreCompteSoldeProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<System.Guid>> PeriodeIdProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<System.Guid>> PeriodeIdPMoins1Property;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<bool>> RepriseSoldeAnterieurProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, EtatCompteVisa> SituationCompteVisaProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<int>> TailleNumeroCompteProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<bool>> EstFenetrePeriodeTravailInterditProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Guid> IdFoncCycleProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<bool>> ExclureInfosLettrageProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<bool>> ExclureInfosRapprochementProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView> FiltresGLAnalytiqueProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, IntervalleDetailStreaming, IntervalleDetailStreamingView> ListeIntervalleProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, short> ListeIntervallesAutorisesProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, short> ListeIntervallesInterditsProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, ClasseEcriture> TypeEcritureProperty;

        static FiltresConsultationMvtGLView() {
            FiltresConsultationMvtGLViewInstance = new EntityInstanceProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView>();
            AfficherMouvementsComptesLiesProperty = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<bool>>(nameof(AfficherMouvementsComptesLies));
            CompteProperty = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, string>(nameof(Compte));
            CompteIdProperty = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<System.Guid>>(nameof(CompteId));
            CompteLettrableProperty = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, EtatCompteLettrable>(nameof(CompteLettrable));
            CompteMouvementeProperty = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, EtatCompteMouvemente>(nameof(CompteMouvemente));
            ContextePrestataireProperty = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<bool>>(nameof(ContextePrestataire));
            DateSoldePMoins1Property = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<System.DateTime>>(nameof(DateSoldePMoins1));
            FiltreCompteSoldeProperty = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, EtatCompteSolde>(nameof(FiltreCompteSolde));
            PeriodeIdProperty = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<System.Guid>>(nameof(PeriodeId));
            PeriodeIdPMoins1Property = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<System.Guid>>(nameof(PeriodeIdPMoins1));
            RepriseSoldeAnterieurProperty = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<bool>>(nameof(RepriseSoldeAnterieur));
            SituationCompteVisaProperty = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, EtatCompteVisa>(nameof(SituationCompteVisa));
            TailleNumeroCompteProperty = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<int>>(nameof(TailleNumeroCompte));
            EstFenetrePeriodeTravailInterditProperty = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<bool>>(nameof(EstFenetrePeriodeTravailInterdit));
            IdFoncCycleProperty = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Guid>(nameof(IdFoncCycle));
            ExclureInfosLettrageProperty = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<bool>>(nameof(ExclureInfosLettrage));
            ExclureInfosRapprochementProperty = new EntityValueProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, System.Nullable<bool>>(nameof(ExclureInfosRapprochement));
            FiltresGLAnalytiqueProperty = new EntityReferenceProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView>(nameof(FiltresGLAnalytique));
            ListeIntervalleProperty = new EntityListProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, IntervalleDetailStreaming, IntervalleDetailStreamingView>(nameof(ListeIntervalle));
            ListeIntervallesAutorisesProperty = new EntityListPrimitiveProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, short>(nameof(ListeIntervallesAutorises));
            ListeIntervallesInterditsProperty = new EntityListPrimitiveProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, short>(nameof(ListeIntervallesInterdits));
            TypeEcritureProperty = new EntityListPrimitiveProperty<FiltresConsultationMvtGL, FiltresConsultationMvtGLView, ClasseEcriture>(nameof(TypeEcriture));
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> AfficherMouvementsComptesLies {
            get {
                return GetValue<System.Nullable<bool>>(AfficherMouvementsComptesLiesProperty);
            }
            set {
                SetValue<System.Nullable<bool>>(AfficherMouvementsComptesLiesProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Compte {
            get {
                return GetValue<string>(CompteProperty);
            }
            set {
                SetValue<string>(CompteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> CompteId {
            get {
                return GetValue<System.Nullable<System.Guid>>(CompteIdProperty);
            }
            set {
                SetValue<System.Nullable<System.Guid>>(CompteIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatCompteLettrable CompteLettrable {
            get {
                return GetValue<EtatCompteLettrable>(CompteLettrableProperty);
            }
            set {
                SetValue<EtatCompteLettrable>(CompteLettrableProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatCompteMouvemente CompteMouvemente {
            get {
                return GetValue<EtatCompteMouvemente>(CompteMouvementeProperty);
            }
            set {
                SetValue<EtatCompteMouvemente>(CompteMouvementeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> ContextePrestataire {
            get {
                return GetValue<System.Nullable<bool>>(ContextePrestataireProperty);
            }
            set {
                SetValue<System.Nullable<bool>>(ContextePrestataireProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateSoldePMoins1 {
            get {
                return GetValue<System.Nullable<System.DateTime>>(DateSoldePMoins1Property);
            }
            set {
                SetValue<System.Nullable<System.DateTime>>(DateSoldePMoins1Property, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatCompteSolde FiltreCompteSolde {
            get {
                return GetValue<EtatCompteSolde>(FiltreCompteSoldeProperty);
            }
            set {
                SetValue<EtatCompteSolde>(FiltreCompteSoldeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> PeriodeId {
            get {
                return GetValue<System.Nullable<System.Guid>>(PeriodeIdProperty);
            }
            set {
                SetValue<System.Nullable<System.Guid>>(PeriodeIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> PeriodeIdPMoins1 {
            get {
                return GetValue<System.Nullable<System.Guid>>(PeriodeIdPMoins1Property);
            }
            set {
                SetValue<System.Nullable<System.Guid>>(PeriodeIdPMoins1Property, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> RepriseSoldeAnterieur {
            get {
                return GetValue<System.Nullable<bool>>(RepriseSoldeAnterieurProperty);
            }
            set {
                SetValue<System.Nullable<bool>>(RepriseSoldeAnterieurProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatCompteVisa SituationCompteVisa {
            get {
                return GetValue<EtatCompteVisa>(SituationCompteVisaProperty);
            }
            set {
                SetValue<EtatCompteVisa>(SituationCompteVisaProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> TailleNumeroCompte {
            get {
                return GetValue<System.Nullable<int>>(TailleNumeroCompteProperty);
            }
            set {
                SetValue<System.Nullable<int>>(TailleNumeroCompteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstFenetrePeriodeTravailInterdit {
            get {
                return GetValue<System.Nullable<bool>>(EstFenetrePeriodeTravailInterditProperty);
            }
            set {
                SetValue<System.Nullable<bool>>(EstFenetrePeriodeTravailInterditProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid IdFoncCycle {
            get {
                return GetValue<System.Guid>(IdFoncCycleProperty);
            }
            set {
                SetValue<System.Guid>(IdFoncCycleProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> ExclureInfosLettrage {
            get {
                return GetValue<System.Nullable<bool>>(ExclureInfosLettrageProperty);
            }
            set {
                SetValue<System.Nullable<bool>>(ExclureInfosLettrageProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> ExclureInfosRapprochement {
            get {
                return GetValue<System.Nullable<bool>>(ExclureInfosRapprochementProperty);
            }
            set {
                SetValue<System.Nullable<bool>>(ExclureInfosRapprochementProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FiltresConsultationMvtGLAnalytiqueView FiltresGLAnalytique {
            get {
                return GetValue<FiltresConsultationMvtGLAnalytiqueView>(FiltresGLAnalytiqueProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<IntervalleDetailStreamingView> ListeIntervalle {
            get {
                return GetValue<ListView<IntervalleDetailStreamingView>>(ListeIntervalleProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<short> ListeIntervallesAutorises {
            get {
                return GetValue<System.Collections.Generic.IList<short>>(ListeIntervallesAutorisesProperty);
            }
            set {
                SetValue<System.Collections.Generic.IList<short>>(ListeIntervallesAutorisesProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<short> ListeIntervallesInterdits {
            get {
                return GetValue<System.Collections.Generic.IList<short>>(ListeIntervallesInterditsProperty);
            }
            set {
                SetValue<System.Collections.Generic.IList<short>>(ListeIntervallesInterditsProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<ClasseEcriture> TypeEcriture {
            get {
                return GetValue<System.Collections.Generic.IList<ClasseEcriture>>(TypeEcritureProperty);
            }
            set {
                SetValue<System.Collections.Generic.IList<ClasseEcriture>>(TypeEcritureProperty, value);
            }
        }
    }
}
