using System;
using System.CodeDom.Compiler;
using System.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
    public class ProgTrvPerioBrancheIntervCptView : EntityViewBase<ProgTrvPerioBrancheIntervCpt>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView> ProgTrvPerioBrancheIntervCptViewInstance = new EntityInstanceProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView, System.Nullable<int>> DomaineIdProperty = new EntityValueProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView, System.Nullable<int>>("DomaineId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView, System.Guid> DossierIdProperty = new EntityValueProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView, System.Guid>("DossierId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView, System.Guid> PeriodeIdProperty = new EntityValueProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView, System.Guid>("PeriodeId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView, System.Guid> BrancheIdProperty = new EntityValueProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView, System.Guid>("BrancheId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView, System.Guid> IdProperty = new EntityValueProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView, System.Guid>("Id");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView, System.Nullable<short>> OrdreProperty = new EntityValueProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView, System.Nullable<short>>("Ordre");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView, string> CptDebutProperty = new EntityValueProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView, string>("CptDebut");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView, string> CptFinProperty = new EntityValueProperty<ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView, string>("CptFin");


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId
        {
            get
            {
                return GetValue<System.Nullable<int>>(DomaineIdProperty);
            }
            set
            {
                SetValue<System.Nullable<int>>(DomaineIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return GetValue<System.Guid>(DossierIdProperty);
            }
            set
            {
                SetValue<System.Guid>(DossierIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PeriodeId
        {
            get
            {
                return GetValue<System.Guid>(PeriodeIdProperty);
            }
            set
            {
                SetValue<System.Guid>(PeriodeIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid BrancheId
        {
            get
            {
                return GetValue<System.Guid>(BrancheIdProperty);
            }
            set
            {
                SetValue<System.Guid>(BrancheIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return GetValue<System.Guid>(IdProperty);
            }
            set
            {
                SetValue<System.Guid>(IdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<short> Ordre
        {
            get
            {
                return GetValue<System.Nullable<short>>(OrdreProperty);
            }
            set
            {
                SetValue<System.Nullable<short>>(OrdreProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CptDebut
        {
            get
            {
                return GetValue<string>(CptDebutProperty);
            }
            set
            {
                SetValue<string>(CptDebutProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CptFin
        {
            get
            {
                return GetValue<string>(CptFinProperty);
            }
            set
            {
                SetValue<string>(CptFinProperty, value);
            }
        }
    }
}
