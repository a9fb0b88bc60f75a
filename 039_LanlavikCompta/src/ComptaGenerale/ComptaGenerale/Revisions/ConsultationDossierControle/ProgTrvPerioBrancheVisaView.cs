namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    
    public class ProgTrvPerioBrancheVisaView : EntityViewBase<ProgTrvPerioBrancheVisa>
    {
        #region Public properties
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId {
            get { return this.GetValue<System.Nullable<int>>(DomaineIdProperty); }
            set { this.SetValue<System.Nullable<int>>(DomaineIdProperty, value); }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId {
            get { return this.GetValue<System.Guid>(DossierIdProperty); }
            set { this.SetValue<System.Guid>(DossierIdProperty, value); }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PeriodeId {
            get { return this.GetValue<System.Guid>(PeriodeIdProperty); }
            set { this.SetValue<System.Guid>(PeriodeIdProperty, value); }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid BrancheId {
            get { return this.GetValue<System.Guid>(BrancheIdProperty); }
            set { this.SetValue<System.Guid>(BrancheIdProperty, value); }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtPoseVisa {
            get { return this.GetValue<System.Nullable<System.DateTime>>(DtPoseVisaProperty); }
            set { this.SetValue<System.Nullable<System.DateTime>>(DtPoseVisaProperty, value); }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string UtilisateurPoseVisa {
            get { return this.GetValue<string>(UtilisateurPoseVisaProperty); }
            set { this.SetValue<string>(UtilisateurPoseVisaProperty, value); }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtRetraitVisa {
            get { return this.GetValue<System.Nullable<System.DateTime>>(DtRetraitVisaProperty); }
            set { this.SetValue<System.Nullable<System.DateTime>>(DtRetraitVisaProperty, value); }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string UtilisateurRetraitVisa {
            get { return this.GetValue<string>(UtilisateurRetraitVisaProperty); }
            set { this.SetValue<string>(UtilisateurRetraitVisaProperty, value); }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.OrigineVisa OrigineVisa {
            get { return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.OrigineVisa>(OrigineVisaProperty); }
            set { this.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.OrigineVisa>(OrigineVisaProperty, value); }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa EtatVisa {
            get { return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa>(EtatVisaProperty); }
            set { this.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa>(EtatVisaProperty, value); }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa TypeVisa {
            get { return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa>(TypeVisaProperty); }
            set { this.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa>(TypeVisaProperty, value); }
        }
        #endregion
        
        #region Property descriptions
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView> ProgTrvPerioBrancheVisaViewInstance = new EntityInstanceProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView>();
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, System.Nullable<int>> DomaineIdProperty = new EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, System.Nullable<int>>("DomaineId");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, System.Guid> DossierIdProperty = new EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, System.Guid>("DossierId");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, System.Guid> PeriodeIdProperty = new EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, System.Guid>("PeriodeId");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, System.Guid> BrancheIdProperty = new EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, System.Guid>("BrancheId");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, System.Nullable<System.DateTime>> DtPoseVisaProperty = new EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, System.Nullable<System.DateTime>>("DtPoseVisa");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, string> UtilisateurPoseVisaProperty = new EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, string>("UtilisateurPoseVisa");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, System.Nullable<System.DateTime>> DtRetraitVisaProperty = new EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, System.Nullable<System.DateTime>>("DtRetraitVisa");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, string> UtilisateurRetraitVisaProperty = new EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, string>("UtilisateurRetraitVisa");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.OrigineVisa> OrigineVisaProperty = new EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.OrigineVisa>("OrigineVisa");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa> EtatVisaProperty = new EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa>("EtatVisa");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa> TypeVisaProperty = new EntityValueProperty<ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa>("TypeVisa");
        #endregion
    }
}
