namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele
{
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using System;

	using System.CodeDom.Compiler;

	/// <summary>
	/// Entity view source for entity 'EcritureModele'.
	/// </summary>
	public class EcritureModeleView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView> EcritureModeleViewInstance;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Guid> IdProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Guid> DossierIdProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, string> JournalCodeProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Nullable<decimal>> MontantCreditProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Nullable<decimal>> MontantDebitProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, string> LibelleProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, string> NoPieceProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, string> CompteContrepartieCodeProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Nullable<System.DateTime>> DatePieceProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture>> MasqueSaisieEcritureProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, string> NoFactureProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeDocument>> TypeDocumentProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Nullable<int>> DomaineIdProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Guid> DescriptionIdProperty;
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, MouvementModele, MouvementModeleView> ListeMouvementModeleProperty;
		
		static EcritureModeleView()
		{
			EcritureModeleViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView>();
			IdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Guid>("Id");
			DossierIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Guid>("DossierId");
			JournalCodeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, string>("JournalCode");
			MontantCreditProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Nullable<decimal>>("MontantCredit");
			MontantDebitProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Nullable<decimal>>("MontantDebit");
			LibelleProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, string>("Libelle");
			NoPieceProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, string>("NoPiece");
			CompteContrepartieCodeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, string>("CompteContrepartieCode");
			DatePieceProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Nullable<System.DateTime>>("DatePiece");
			MasqueSaisieEcritureProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture>>("MasqueSaisieEcriture");
			NoFactureProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, string>("NoFacture");
			TypeDocumentProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeDocument>>("TypeDocument");
			DomaineIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Nullable<int>>("DomaineId");
			DescriptionIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, System.Guid>("DescriptionId");
			ListeMouvementModeleProperty = new EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModele, EcritureModeleView, MouvementModele, MouvementModeleView>("ListeMouvementModele");
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get
			{
				return this.GetValue(IdProperty);
			}
			set
			{
				this.SetValue(IdProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			get
			{
				return this.GetValue(DossierIdProperty);
			}
			set
			{
				this.SetValue(DossierIdProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string JournalCode
		{
			get
			{
				return this.GetValue(JournalCodeProperty);
			}
			set
			{
				this.SetValue(JournalCodeProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<decimal> MontantCredit
		{
			get
			{
				return this.GetValue(MontantCreditProperty);
			}
			set
			{
				this.SetValue(MontantCreditProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<decimal> MontantDebit
		{
			get
			{
				return this.GetValue(MontantDebitProperty);
			}
			set
			{
				this.SetValue(MontantDebitProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return this.GetValue(LibelleProperty);
			}
			set
			{
				this.SetValue(LibelleProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NoPiece
		{
			get
			{
				return this.GetValue(NoPieceProperty);
			}
			set
			{
				this.SetValue(NoPieceProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CompteContrepartieCode
		{
			get
			{
				return this.GetValue(CompteContrepartieCodeProperty);
			}
			set
			{
				this.SetValue(CompteContrepartieCodeProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DatePiece
		{
			get
			{
				return this.GetValue(DatePieceProperty);
			}
			set
			{
				this.SetValue(DatePieceProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture> MasqueSaisieEcriture
		{
			get
			{
				return this.GetValue(MasqueSaisieEcritureProperty);
			}
			set
			{
				this.SetValue(MasqueSaisieEcritureProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NoFacture
		{
			get
			{
				return this.GetValue(NoFactureProperty);
			}
			set
			{
				this.SetValue(NoFactureProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeDocument> TypeDocument
		{
			get
			{
				return this.GetValue(TypeDocumentProperty);
			}
			set
			{
				this.SetValue(TypeDocumentProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> DomaineId
		{
			get
			{
				return this.GetValue(DomaineIdProperty);
			}
			set
			{
				this.SetValue(DomaineIdProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DescriptionId
		{
			get
			{
				return this.GetValue(DescriptionIdProperty);
			}
			set
			{
				this.SetValue(DescriptionIdProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<MouvementModeleView> ListeMouvementModele
		{
			get
			{
				return this.GetValue(ListeMouvementModeleProperty);
			}
		}
	}
}
