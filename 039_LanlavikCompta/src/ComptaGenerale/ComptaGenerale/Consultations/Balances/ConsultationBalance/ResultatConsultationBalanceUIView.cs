using System;
using System.CodeDom.Compiler;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
    /// <summary>
    /// View entity representing the <see cref="ResultatConsultationBalanceUI"/> UI entity.
    /// </summary>
    public class ResultatConsultationBalanceUIView : EntityViewBase<ResultatConsultationBalanceUI>
    {
        #region Fields

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView> ResultatConsultationBalanceUIViewInstance = 
            new EntityInstanceProperty<ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView>();
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView, System.Guid> KeyProperty = 
            new EntityValueProperty<ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView, System.Guid>("Key");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView, System.Nullable<decimal>> ResultatFiscalPProperty = 
            new EntityValueProperty<ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView, System.Nullable<decimal>>("ResultatFiscalP");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView, System.Nullable<decimal>> ResultatFiscalPMoins1Property = 
            new EntityValueProperty<ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView, System.Nullable<decimal>>("ResultatFiscalPMoins1");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView, System.Nullable<decimal>> ResultatGestionPProperty = 
            new EntityValueProperty<ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView, System.Nullable<decimal>>("ResultatGestionP");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView, System.Nullable<decimal>> ResultatGestionPMoins1Property = 
            new EntityValueProperty<ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView, System.Nullable<decimal>>("ResultatGestionPMoins1");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView, System.Nullable<decimal>> ResultatAnalytiquePProperty = 
            new EntityValueProperty<ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView, System.Nullable<decimal>>("ResultatAnalytiqueP");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView, System.Nullable<decimal>> ResultatAnalytiquePMoins1Property = 
            new EntityValueProperty<ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView, System.Nullable<decimal>>("ResultatAnalytiquePMoins1");
        
        #endregion Fields
        #region Fields Accessors

[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Key {
            get {
                return this.GetValue(KeyProperty);
            }
            set {
                this.SetValue(KeyProperty, value);
            }
        }
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> ResultatFiscalP {
            get {
                return this.GetValue(ResultatFiscalPProperty);
            }
            set {
                this.SetValue(ResultatFiscalPProperty, value);
            }
        }
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> ResultatFiscalPMoins1 {
            get {
                return this.GetValue(ResultatFiscalPMoins1Property);
            }
            set {
                this.SetValue(ResultatFiscalPMoins1Property, value);
            }
        }
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> ResultatGestionP {
            get {
                return this.GetValue(ResultatGestionPProperty);
            }
            set {
                this.SetValue(ResultatGestionPProperty, value);
            }
        }
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> ResultatGestionPMoins1 {
            get {
                return this.GetValue(ResultatGestionPMoins1Property);
            }
            set {
                this.SetValue(ResultatGestionPMoins1Property, value);
            }
        }
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> ResultatAnalytiqueP {
            get {
                return this.GetValue(ResultatAnalytiquePProperty);
            }
            set {
                this.SetValue(ResultatAnalytiquePProperty, value);
            }
        }
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> ResultatAnalytiquePMoins1 {
            get {
                return this.GetValue(ResultatAnalytiquePMoins1Property);
            }
            set {
                this.SetValue(ResultatAnalytiquePMoins1Property, value);
            }
        }
        #endregion Fields Accessors
    }
}
