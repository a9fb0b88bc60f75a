using System;
using System.CodeDom.Compiler;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
    /// <summary>
    /// View entity representing the <see cref="VariationUI"/> UI entity.
    /// </summary>
    public class VariationUIView : EntityViewBase<VariationUI>
    {
        #region Fields

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<VariationUI, VariationUIView> VariationUIViewInstance = 
            new EntityInstanceProperty<VariationUI, VariationUIView>();
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VariationUI, VariationUIView, System.Guid> KeyProperty = 
            new EntityValueProperty<VariationUI, VariationUIView, System.Guid>("Key");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VariationUI, VariationUIView, System.Nullable<bool>> EstProrataPourcentageProperty = 
            new EntityValueProperty<VariationUI, VariationUIView, System.Nullable<bool>>("EstProrataPourcentage");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<VariationUI, VariationUIView, PPMoins1UI, PPMoins1UIView> PPMoins1Property = 
            new EntityReferenceProperty<VariationUI, VariationUIView, PPMoins1UI, PPMoins1UIView>("PPMoins1");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<VariationUI, VariationUIView, PMoins1PMoins2UI, PMoins1PMoins2UIView> PMoins1PMoins2Property = 
            new EntityReferenceProperty<VariationUI, VariationUIView, PMoins1PMoins2UI, PMoins1PMoins2UIView>("PMoins1PMoins2");
        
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
        public System.Nullable<bool> EstProrataPourcentage {
            get {
                return this.GetValue(EstProrataPourcentageProperty);
            }
            set {
                this.SetValue(EstProrataPourcentageProperty, value);
            }
        }
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public PPMoins1UIView PPMoins1 {
            get {
                return this.GetValue(PPMoins1Property);
            }
        }
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public PMoins1PMoins2UIView PMoins1PMoins2 {
            get {
                return this.GetValue(PMoins1PMoins2Property);
            }
        }
        #endregion Fields Accessors
    }
}
