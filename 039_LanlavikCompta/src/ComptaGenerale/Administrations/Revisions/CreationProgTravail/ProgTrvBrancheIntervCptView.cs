using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationProgTravail
{
    public class ProgTrvBrancheIntervCptView : EntityViewBase<ProgTrvBrancheIntervCpt>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView> ProgTrvBrancheIntervCptViewInstance = new EntityInstanceProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Guid> BrancheIdProperty = new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Guid>("BrancheId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Guid> BrancheProgTrvVersionIdProperty = new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Guid>("BrancheProgTrvVersionId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, OrigineVersionProgTravail> CaracteristiqueOrigineIdProperty = new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, OrigineVersionProgTravail>("CaracteristiqueOrigineId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, string> CptDebutProperty = new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, string>("CptDebut");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, string> CptFinProperty = new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, string>("CptFin");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Nullable<int>> DomaineIdProperty = new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Nullable<int>>("DomaineId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Nullable<bool>> EstCptOrphelinProperty = new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Nullable<bool>>("EstCptOrphelin");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Guid> IdProperty = new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Guid>("Id");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Nullable<int>> OrdreProperty = new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Nullable<int>>("Ordre");
    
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
        public System.Guid BrancheProgTrvVersionId
        {
            get
            {
                return base.GetValue<System.Guid>(BrancheProgTrvVersionIdProperty);
            }
            set
            {
                base.SetValue<System.Guid>(BrancheProgTrvVersionIdProperty, value);
            }
        }
    
    
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public OrigineVersionProgTravail CaracteristiqueOrigineId
        {
            get
            {
                return base.GetValue<OrigineVersionProgTravail>(CaracteristiqueOrigineIdProperty);
            }
            set
            {
                base.SetValue<OrigineVersionProgTravail>(CaracteristiqueOrigineIdProperty, value);
            }
        }
    
    
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CptDebut
        {
            get
            {
                return base.GetValue<string>(CptDebutProperty);
            }
            set
            {
                base.SetValue<string>(CptDebutProperty, value);
            }
        }
    
    
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CptFin
        {
            get
            {
                return base.GetValue<string>(CptFinProperty);
            }
            set
            {
                base.SetValue<string>(CptFinProperty, value);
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
        public System.Nullable<bool> EstCptOrphelin
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstCptOrphelinProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstCptOrphelinProperty, value);
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return base.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                base.SetValue<System.Guid>(IdProperty, value);
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Ordre
        {
            get
            {
                return base.GetValue<System.Nullable<int>>(OrdreProperty);
            }
            set
            {
                base.SetValue<System.Nullable<int>>(OrdreProperty, value);
            }
        }
    }
}
