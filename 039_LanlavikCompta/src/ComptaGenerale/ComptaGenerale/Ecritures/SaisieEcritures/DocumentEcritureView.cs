using System;
using System.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    public class DocumentEcritureView : EntityViewBase<DocumentEcriture>
    {
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityInstanceProperty<DocumentEcriture, DocumentEcritureView> DocumentEcritureViewInstance = new EntityInstanceProperty<DocumentEcriture, DocumentEcritureView>();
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
		static public readonly EntityValueProperty<DocumentEcriture, DocumentEcritureView, System.Nullable<System.Int32>> DomaineIdProperty = new EntityValueProperty<DocumentEcriture, DocumentEcritureView, System.Nullable<System.Int32>>("DomaineId");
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
		static public readonly EntityValueProperty<DocumentEcriture, DocumentEcritureView, System.Guid> DossierIdProperty = new EntityValueProperty<DocumentEcriture, DocumentEcritureView, System.Guid>("DossierId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid EcritureId
		{
			get
			{
				return this.GetValue<System.Guid>(EcritureIdProperty);
			}
			
			set
			{
				this.SetValue<System.Guid>(EcritureIdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<DocumentEcriture, DocumentEcritureView, System.Guid> EcritureIdProperty = new EntityValueProperty<DocumentEcriture, DocumentEcritureView, System.Guid>("EcritureId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DocumentId
		{
			get
			{
				return this.GetValue<System.Guid>(DocumentIdProperty);
			}
			
			set
			{
				this.SetValue<System.Guid>(DocumentIdProperty, value);
			}
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static public readonly EntityValueProperty<DocumentEcriture, DocumentEcritureView, System.Guid> DocumentIdProperty = new EntityValueProperty<DocumentEcriture, DocumentEcritureView, System.Guid>("DocumentId");
	}
}
