namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.MAJEtalonGroupe
{
	using System;
	using System.CodeDom.Compiler;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;

	public class DossierCodeIdentifiantUIView : EntityViewBase<DossierCodeIdentifiantUI>
	{
		// Type descriptor property definitions
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView> DossierCodeIdentifiantUIViewInstance = new EntityInstanceProperty<DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView>();

		// IInputPropertyDescriptor`1 descriptor properties
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView, Guid> DossierIdProperty = new EntityValueProperty<DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView, Guid>("DossierId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView, string> DossierCodeProperty = new EntityValueProperty<DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView, string>("DossierCode");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView, string> DossierIdentificationProperty = new EntityValueProperty<DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView, string>("DossierIdentification");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView, string> CodePostalProperty = new EntityValueProperty<DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView, string>("CodePostal");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView, string> VilleProperty = new EntityValueProperty<DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView, string>("Ville");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView, string> CategorieRevenuProperty = new EntityValueProperty<DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView, string>("CategorieRevenu");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView, System.Nullable<short>> RegimeFiscalProperty = new EntityValueProperty<DossierCodeIdentifiantUI, DossierCodeIdentifiantUIView, System.Nullable<short>>("RegimeFiscal");

		// IInputPropertyDescriptor`1 descriptor properties
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue<System.Guid>(DossierCodeIdentifiantUIView.DossierIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(DossierCodeIdentifiantUIView.DossierIdProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DossierCode
        {
            get
            {
                return this.GetValue<string>(DossierCodeIdentifiantUIView.DossierCodeProperty);
            }
            set
            {
                this.SetValue<string>(DossierCodeIdentifiantUIView.DossierCodeProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DossierIdentification
        {
            get
            {
                return this.GetValue<string>(DossierCodeIdentifiantUIView.DossierIdentificationProperty);
            }
            set
            {
                this.SetValue<string>(DossierCodeIdentifiantUIView.DossierIdentificationProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodePostal
        {
            get
            {
                return this.GetValue<string>(DossierCodeIdentifiantUIView.CodePostalProperty);
            }
            set
            {
                this.SetValue<string>(DossierCodeIdentifiantUIView.CodePostalProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Ville
        {
            get
            {
                return this.GetValue<string>(DossierCodeIdentifiantUIView.VilleProperty);
            }
            set
            {
                this.SetValue<string>(DossierCodeIdentifiantUIView.VilleProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CategorieRevenu
        {
            get
            {
                return this.GetValue<string>(DossierCodeIdentifiantUIView.CategorieRevenuProperty);
            }
            set
            {
                this.SetValue<string>(DossierCodeIdentifiantUIView.CategorieRevenuProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<short> RegimeFiscal
        {
            get
            {
                return this.GetValue<System.Nullable<short>>(DossierCodeIdentifiantUIView.RegimeFiscalProperty);
            }
            set
            {
                this.SetValue<System.Nullable<short>>(DossierCodeIdentifiantUIView.RegimeFiscalProperty, value);
            }
        }
	}
}
