using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne
{
	public class DocumentView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>
	{
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.Nullable<System.Guid>> IdDocumentSelectionneProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView> DocumentViewInstance;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, Nullable<Int32>> DomaineIdProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.Guid> DossierIdProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, Nullable<Guid>> PeriodeIdProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, Nullable<EnumTypeEmplacement>> TypeEmplacementProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, Nullable<DateTime>> DtModifProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.String> NomFichierProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, Nullable<DateTime>> DateEnvoiPrestataireProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, EnumModeStockageFichier> ModeStockageProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.Guid> IdProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.String> ReferenceIdProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.String> UrlProperty;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Int32> DomaineId
		{
			get
			{
				return base.GetValue<System.Nullable<System.Int32>>((IInputPropertyDescriptor<Nullable<Int32>>) DomaineIdProperty);
			}
			set
			{
				base.SetValue<System.Nullable<System.Int32>>((IInputPropertyDescriptor<Nullable<Int32>>) DomaineIdProperty, value);
			}
		}

		static DocumentView()
		{
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView.IdDocumentSelectionneProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.Nullable<System.Guid>>("IdDocumentSelectionne");
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView.DocumentViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView>();
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView.DomaineIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.Nullable<System.Int32>>("DomaineId");
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView.DossierIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.Guid>("DossierId");
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView.PeriodeIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.Nullable<System.Guid>>("PeriodeId");
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView.TypeEmplacementProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.EnumTypeEmplacement>>("TypeEmplacement");
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView.DtModifProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.Nullable<System.DateTime>>("DtModif");
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView.NomFichierProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.String>("NomFichier");
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView.DateEnvoiPrestataireProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.Nullable<System.DateTime>>("DateEnvoiPrestataire");
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView.ModeStockageProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, Lanlavik.Compta.ComptaGenerale.Common.EnumModeStockageFichier>("ModeStockage");
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView.IdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.Guid>("Id");
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView.ReferenceIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.String>("ReferenceId");
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView.UrlProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView, System.String>("Url");
		}

		public System.Nullable<System.Guid> IdDocumentSelectionne
		{
			get
			{
				return base.GetValue<System.Nullable<System.Guid>>((IInputPropertyDescriptor<Nullable<Guid>>) Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView.IdDocumentSelectionneProperty);
			}
			set
			{
				base.SetValue<System.Nullable<System.Guid>>((IInputPropertyDescriptor<Nullable<Guid>>) Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne.DocumentView.IdDocumentSelectionneProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			get
			{
				return base.GetValue<System.Guid>((IInputPropertyDescriptor<Guid>) DossierIdProperty);
			}
			set
			{
				base.SetValue<System.Guid>((IInputPropertyDescriptor<Guid>) DossierIdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> PeriodeId
		{
			get
			{
				return base.GetValue<System.Nullable<System.Guid>>((IInputPropertyDescriptor<Nullable<Guid>>) PeriodeIdProperty);
			}
			set
			{
				base.SetValue<System.Nullable<System.Guid>>((IInputPropertyDescriptor<Nullable<Guid>>) PeriodeIdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.EnumTypeEmplacement> TypeEmplacement
		{
			get
			{
				return base.GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.EnumTypeEmplacement>>((IInputPropertyDescriptor<Nullable<EnumTypeEmplacement>>) TypeEmplacementProperty);
			}
			set
			{
				base.SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.EnumTypeEmplacement>>((IInputPropertyDescriptor<Nullable<EnumTypeEmplacement>>) TypeEmplacementProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DtModif
		{
			get
			{
				return base.GetValue<System.Nullable<System.DateTime>>((IInputPropertyDescriptor<Nullable<DateTime>>) DtModifProperty);
			}
			set
			{
				base.SetValue<System.Nullable<System.DateTime>>((IInputPropertyDescriptor<Nullable<DateTime>>) DtModifProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String NomFichier
		{
			get
			{
				return base.GetValue<System.String>((IInputPropertyDescriptor<String>) NomFichierProperty);
			}
			set
			{
				base.SetValue<System.String>((IInputPropertyDescriptor<String>) NomFichierProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateEnvoiPrestataire
		{
			get
			{
				return base.GetValue<System.Nullable<System.DateTime>>((IInputPropertyDescriptor<Nullable<DateTime>>) DateEnvoiPrestataireProperty);
			}
			set
			{
				base.SetValue<System.Nullable<System.DateTime>>((IInputPropertyDescriptor<Nullable<DateTime>>) DateEnvoiPrestataireProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Common.EnumModeStockageFichier ModeStockage
		{
			get
			{
				return base.GetValue<Lanlavik.Compta.ComptaGenerale.Common.EnumModeStockageFichier>((IInputPropertyDescriptor<EnumModeStockageFichier>) ModeStockageProperty);
			}
			set
			{
				base.SetValue<Lanlavik.Compta.ComptaGenerale.Common.EnumModeStockageFichier>((IInputPropertyDescriptor<EnumModeStockageFichier>) ModeStockageProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get
			{
				return base.GetValue<System.Guid>((IInputPropertyDescriptor<Guid>) IdProperty);
			}
			set
			{
				base.SetValue<System.Guid>((IInputPropertyDescriptor<Guid>) IdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String ReferenceId
		{
			get
			{
				return base.GetValue<System.String>((IInputPropertyDescriptor<String>) ReferenceIdProperty);
			}
			set
			{
				base.SetValue<System.String>((IInputPropertyDescriptor<String>) ReferenceIdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Url
		{
			get
			{
				return base.GetValue<System.String>((IInputPropertyDescriptor<String>) UrlProperty);
			}
			set
			{
				base.SetValue<System.String>((IInputPropertyDescriptor<String>) UrlProperty, value);
			}
		}
	}
}
