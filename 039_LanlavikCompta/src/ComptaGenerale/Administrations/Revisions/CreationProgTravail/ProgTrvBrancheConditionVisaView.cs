using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationProgTravail
{
    public class ProgTrvBrancheConditionVisaView : EntityViewBase<ProgTrvBrancheConditionVisa>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView> ProgTrvBrancheConditionVisaViewInstance = new EntityInstanceProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, System.Guid> BrancheIdProperty = new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, System.Guid>("BrancheId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, FiltreEvolueCompta, FiltreEvolueComptaView> ConditionProperty = new EntityReferenceProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, FiltreEvolueCompta, FiltreEvolueComptaView>("Condition");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, System.Nullable<int>> DomaineIdProperty = new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, System.Nullable<int>>("DomaineId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, System.Nullable<bool>> EstActifCptVisesProperty = new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, System.Nullable<bool>>("EstActifCptVises");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, System.Nullable<bool>> EstActifSousBrancheVisesProperty = new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, System.Nullable<bool>>("EstActifSousBrancheVises");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, string> MessageProperty = new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, string>("Message");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, OrigineVersionProgTravail> OrigineProperty = new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, OrigineVersionProgTravail>("Origine");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, System.Guid> ProgTrvVersionIdProperty = new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, System.Guid>("ProgTrvVersionId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, TypeCondiVisa> TypeCondiVisaProperty = new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, TypeCondiVisa>("TypeCondiVisa");
    
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid BrancheId
        {
            get
            {
                return base.GetValue<System.Guid>(BrancheIdProperty);
            }
            set
            {
                base.SetValue<System.Guid>(BrancheIdProperty, value);
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FiltreEvolueComptaView Condition
        {
            get
            {
                return base.GetValue<FiltreEvolueComptaView>(ConditionProperty);
            }
        }
    
    
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId
        {
            get
            {
                return base.GetValue<System.Nullable<int>>(DomaineIdProperty);
            }
            set
            {
                base.SetValue<System.Nullable<int>>(DomaineIdProperty, value);
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifCptVises
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstActifCptVisesProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstActifCptVisesProperty, value);
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifSousBrancheVises
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstActifSousBrancheVisesProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstActifSousBrancheVisesProperty, value);
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Message
        {
            get
            {
                return base.GetValue<string>(MessageProperty);
            }
            set
            {
                base.SetValue<string>(MessageProperty, value);
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public OrigineVersionProgTravail Origine
        {
            get
            {
                return base.GetValue<OrigineVersionProgTravail>(OrigineProperty);
            }
            set
            {
                base.SetValue<OrigineVersionProgTravail>(OrigineProperty, value);
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ProgTrvVersionId
        {
            get
            {
                return base.GetValue<System.Guid>(ProgTrvVersionIdProperty);
            }
            set
            {
                base.SetValue<System.Guid>(ProgTrvVersionIdProperty, value);
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeCondiVisa TypeCondiVisa
        {
            get
            {
                return base.GetValue<TypeCondiVisa>(TypeCondiVisaProperty);
            }
            set
            {
                base.SetValue<TypeCondiVisa>(TypeCondiVisaProperty, value);
            }
        }
    }
}
