using System;
using System.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    public class DocumentView : EntityViewBase<Document>
    {
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityInstanceProperty<Document, DocumentView> DocumentViewInstance = new EntityInstanceProperty<Document, DocumentView>();
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Int32> DomaineId
		{
			get
			{
				return this.GetValue<System.Nullable<System.Int32>>(DomaineIdProperty);
			}
			
			set
			{
				this.SetValue<System.Nullable<System.Int32>>(DomaineIdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<Document, DocumentView, System.Nullable<System.Int32>> DomaineIdProperty = new EntityValueProperty<Document, DocumentView, System.Nullable<System.Int32>>("DomaineId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			get
			{
				return this.GetValue<System.Guid>(DossierIdProperty);
			}
			
			set
			{
				this.SetValue<System.Guid>(DossierIdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<Document, DocumentView, System.Guid> DossierIdProperty = new EntityValueProperty<Document, DocumentView, System.Guid>("DossierId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> PeriodeId
		{
			get
			{
				return this.GetValue<System.Nullable<System.Guid>>(PeriodeIdProperty);
			}
			
			set
			{
				this.SetValue<System.Nullable<System.Guid>>(PeriodeIdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<Document, DocumentView, System.Nullable<System.Guid>> PeriodeIdProperty = new EntityValueProperty<Document, DocumentView, System.Nullable<System.Guid>>("PeriodeId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<EnumTypeEmplacement> TypeEmplacement
		{
			get
			{
				return this.GetValue<System.Nullable<EnumTypeEmplacement>>(TypeEmplacementProperty);
			}
			
			set
			{
				this.SetValue<System.Nullable<EnumTypeEmplacement>>(TypeEmplacementProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<Document, DocumentView, System.Nullable<EnumTypeEmplacement>> TypeEmplacementProperty = new EntityValueProperty<Document, DocumentView, System.Nullable<EnumTypeEmplacement>>("TypeEmplacement");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DtModif
		{
			get
			{
				return this.GetValue<System.Nullable<System.DateTime>>(DtModifProperty);
			}
			
			set
			{
				this.SetValue<System.Nullable<System.DateTime>>(DtModifProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<Document, DocumentView, System.Nullable<System.DateTime>> DtModifProperty = new EntityValueProperty<Document, DocumentView, System.Nullable<System.DateTime>>("DtModif");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String NomFichier
		{
			get
			{
				return this.GetValue<System.String>(NomFichierProperty);
			}
			
			set
			{
				this.SetValue<System.String>(NomFichierProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<Document, DocumentView, System.String> NomFichierProperty = new EntityValueProperty<Document, DocumentView, System.String>("NomFichier");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateEnvoiPrestataire
		{
			get
			{
				return this.GetValue<System.Nullable<System.DateTime>>(DateEnvoiPrestataireProperty);
			}
			
			set
			{
				this.SetValue<System.Nullable<System.DateTime>>(DateEnvoiPrestataireProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<Document, DocumentView, System.Nullable<System.DateTime>> DateEnvoiPrestataireProperty = new EntityValueProperty<Document, DocumentView, System.Nullable<System.DateTime>>("DateEnvoiPrestataire");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EnumModeStockageFichier ModeStockage
		{
			get
			{
				return this.GetValue<EnumModeStockageFichier>(ModeStockageProperty);
			}
			
			set
			{
				this.SetValue<EnumModeStockageFichier>(ModeStockageProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<Document, DocumentView, EnumModeStockageFichier> ModeStockageProperty = new EntityValueProperty<Document, DocumentView, EnumModeStockageFichier>("ModeStockage");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get
			{
				return this.GetValue<System.Guid>(IdProperty);
			}
			
			set
			{
				this.SetValue<System.Guid>(IdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<Document, DocumentView, System.Guid> IdProperty = new EntityValueProperty<Document, DocumentView, System.Guid>("Id");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String ReferenceId
		{
			get
			{
				return this.GetValue<System.String>(ReferenceIdProperty);
			}
			
			set
			{
				this.SetValue<System.String>(ReferenceIdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<Document, DocumentView, System.String> ReferenceIdProperty = new EntityValueProperty<Document, DocumentView, System.String>("ReferenceId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Url
		{
			get
			{
				return this.GetValue<System.String>(UrlProperty);
			}
			
			set
			{
				this.SetValue<System.String>(UrlProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<Document, DocumentView, System.String> UrlProperty = new EntityValueProperty<Document, DocumentView, System.String>("Url");
	}
}
