using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements.Views
{
    public class ModeReglementCOView : EntityViewBase<ModeReglementCO>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ModeReglementCO, ModeReglementCOView> ModeReglementCOViewInstance;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ModeReglementCO, ModeReglementCOView, System.Guid> IdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ModeReglementCO, ModeReglementCOView, System.Guid?> DossierIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ModeReglementCO, ModeReglementCOView, System.Guid?> CompteIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ModeReglementCO, ModeReglementCOView, System.Guid> PerimetreIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ModeReglementCO, ModeReglementCOView, string> CodeProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ModeReglementCO, ModeReglementCOView, string> LibelleProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ModeReglementCO, ModeReglementCOView, bool?> EstActifProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ModeReglementCO, ModeReglementCOView, TypeReglement> TypeReglementProperty;

        static ModeReglementCOView()
        {
            ModeReglementCOViewInstance = new EntityInstanceProperty<ModeReglementCO, ModeReglementCOView>();
            IdProperty = new EntityValueProperty<ModeReglementCO, ModeReglementCOView, System.Guid>("Id");
            DossierIdProperty = new EntityValueProperty<ModeReglementCO, ModeReglementCOView, System.Guid?>("DossierId");
            CompteIdProperty = new EntityValueProperty<ModeReglementCO, ModeReglementCOView, System.Guid?>("CompteId");
            PerimetreIdProperty = new EntityValueProperty<ModeReglementCO, ModeReglementCOView, System.Guid>("PerimetreId");
            CodeProperty = new EntityValueProperty<ModeReglementCO, ModeReglementCOView, string>("Code");
            LibelleProperty = new EntityValueProperty<ModeReglementCO, ModeReglementCOView, string>("Libelle");
            EstActifProperty = new EntityValueProperty<ModeReglementCO, ModeReglementCOView, bool?>("EstActif");
            TypeReglementProperty = new EntityValueProperty<ModeReglementCO, ModeReglementCOView, TypeReglement>("TypeReglement");
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return GetValue<System.Guid>(IdProperty); }
            set { SetValue<System.Guid>(IdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid? DossierId
        {
            get { return GetValue<System.Guid?>(DossierIdProperty); }
            set { SetValue<System.Guid?>(DossierIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid? CompteId
        {
            get { return GetValue<System.Guid?>(CompteIdProperty); }
            set { SetValue<System.Guid?>(CompteIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get { return GetValue<System.Guid>(PerimetreIdProperty); }
            set { SetValue<System.Guid>(PerimetreIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return GetValue<string>(CodeProperty); }
            set { SetValue<string>(CodeProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstActif
        {
            get { return GetValue<bool?>(EstActifProperty); }
            set { SetValue<bool?>(EstActifProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeReglement TypeReglement
        {
            get { return GetValue<TypeReglement>(TypeReglementProperty); }
            set { SetValue<TypeReglement>(TypeReglementProperty, value); }
        }
    }
}
