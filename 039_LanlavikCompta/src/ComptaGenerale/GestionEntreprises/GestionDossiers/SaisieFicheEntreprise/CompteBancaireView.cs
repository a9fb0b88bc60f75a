using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
	/// <summary>
	/// Entity view class which wraps a Lanlavik.CFGIP.General.Tiers.CompteBancaire 
	/// </summary>
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public class CompteBancaireView<T> : EntityViewBase<T>
		where T : CompteBancaire
	{
		#region Fields

		#region Property descriptions
		
		/// <summary>
		/// Entity instance accessor static property description
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<T, CompteBancaireView<T>> CompteBancaireViewInstance = new EntityInstanceProperty<T, CompteBancaireView<T>>();
		
		/// <summary>
		/// Property description for CompteBancaire.Id
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T,CompteBancaireView<T>,Guid> IdProperty = new EntityValueProperty<T, CompteBancaireView<T>,Guid>("Id");
		
		/// <summary>
		/// Property description for CompteBancaire.Pays
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T,CompteBancaireView<T>,string> PaysProperty = new EntityValueProperty<T, CompteBancaireView<T>,string>("Pays");
		
		/// <summary>
		/// Property description for CompteBancaire.Iban
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T,CompteBancaireView<T>,string> IbanProperty = new EntityValueProperty<T, CompteBancaireView<T>,string>("Iban");
		
		/// <summary>
		/// Property description for CompteBancaire.CodeBic
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T,CompteBancaireView<T>,string> CodeBicProperty = new EntityValueProperty<T, CompteBancaireView<T>,string>("CodeBic");
		
		/// <summary>
		/// Property description for CompteBancaire.CodeBanque
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T,CompteBancaireView<T>,string> CodeBanqueProperty = new EntityValueProperty<T, CompteBancaireView<T>,string>("CodeBanque");
		
		/// <summary>
		/// Property description for CompteBancaire.CodeGuichet
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T,CompteBancaireView<T>,string> CodeGuichetProperty = new EntityValueProperty<T, CompteBancaireView<T>,string>("CodeGuichet");
		
		/// <summary>
		/// Property description for CompteBancaire.Domiciliation
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T,CompteBancaireView<T>,string> DomiciliationProperty = new EntityValueProperty<T, CompteBancaireView<T>,string>("Domiciliation");
		
		/// <summary>
		/// Property description for CompteBancaire.NumeroCompte
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T,CompteBancaireView<T>,string> NumeroCompteProperty = new EntityValueProperty<T, CompteBancaireView<T>,string>("NumeroCompte");
		
		/// <summary>
		/// Property description for CompteBancaire.CleRib
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T,CompteBancaireView<T>,string> CleRibProperty = new EntityValueProperty<T, CompteBancaireView<T>,string>("CleRib");
		
		/// <summary>
		/// Property description for CompteBancaire.Titulaire
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T,CompteBancaireView<T>,string> TitulaireProperty = new EntityValueProperty<T, CompteBancaireView<T>,string>("Titulaire");
		
		/// <summary>
		/// Property description for CompteBancaire.Libelle
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T,CompteBancaireView<T>,string> LibelleProperty = new EntityValueProperty<T, CompteBancaireView<T>,string>("Libelle");
		
		/// <summary>
		/// Property description for CompteBancaire.DateCloture
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T,CompteBancaireView<T>,DateTime?> DateClotureProperty = new EntityValueProperty<T, CompteBancaireView<T>,DateTime?>("DateCloture");
		
		/// <summary>
		/// Property description for CompteBancaire.NumeroContrat
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T,CompteBancaireView<T>,string> NumeroContratProperty = new EntityValueProperty<T, CompteBancaireView<T>,string>("NumeroContrat");
		
		/// <summary>
		/// Property description for CompteBancaire.ListeAutorisations
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<T,CompteBancaireView<T>,ReferenceUniqueMandat,ReferenceUniqueMandatView> ListeAutorisationsProperty = new EntityListProperty<T, CompteBancaireView<T>, ReferenceUniqueMandat, ReferenceUniqueMandatView>("ListeAutorisations");
		
		/// <summary>
		/// Property description for CompteBancaire.NormeSEPA
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T,CompteBancaireView<T>,NormeSEPA> NormeSEPAProperty = new EntityValueProperty<T, CompteBancaireView<T>,NormeSEPA>("NormeSEPA");
		
		/// <summary>
		/// Property description for CompteBancaire.EstDefaut
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T,CompteBancaireView<T>,bool?> EstDefautProperty = new EntityValueProperty<T, CompteBancaireView<T>,bool?>("EstDefaut");
		
		/// <summary>
		/// Property description for CompteBancaire.DateDesactivation
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T,CompteBancaireView<T>,DateTime?> DateDesactivationProperty = new EntityValueProperty<T, CompteBancaireView<T>,DateTime?>("DateDesactivation");
		#endregion
		
		#endregion
		
		#region Properties

		/// <summary>
		/// Access to CompteBancaire.Id
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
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

		/// <summary>
		/// Access to CompteBancaire.Pays
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Pays
		{	
			get
			{
				return this.GetValue(PaysProperty);
			}
			set
			{
				this.SetValue(PaysProperty, value);
			}
		}

		/// <summary>
		/// Access to CompteBancaire.Iban
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Iban
		{	
			get
			{
				return this.GetValue(IbanProperty);
			}
			set
			{
				this.SetValue(IbanProperty, value);
			}
		}

		/// <summary>
		/// Access to CompteBancaire.CodeBic
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeBic
		{	
			get
			{
				return this.GetValue(CodeBicProperty);
			}
			set
			{
				this.SetValue(CodeBicProperty, value);
			}
		}

		/// <summary>
		/// Access to CompteBancaire.CodeBanque
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeBanque
		{	
			get
			{
				return this.GetValue(CodeBanqueProperty);
			}
			set
			{
				this.SetValue(CodeBanqueProperty, value);
			}
		}

		/// <summary>
		/// Access to CompteBancaire.CodeGuichet
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeGuichet
		{	
			get
			{
				return this.GetValue(CodeGuichetProperty);
			}
			set
			{
				this.SetValue(CodeGuichetProperty, value);
			}
		}

		/// <summary>
		/// Access to CompteBancaire.Domiciliation
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Domiciliation
		{	
			get
			{
				return this.GetValue(DomiciliationProperty);
			}
			set
			{
				this.SetValue(DomiciliationProperty, value);
			}
		}

		/// <summary>
		/// Access to CompteBancaire.NumeroCompte
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NumeroCompte
		{	
			get
			{
				return this.GetValue(NumeroCompteProperty);
			}
			set
			{
				this.SetValue(NumeroCompteProperty, value);
			}
		}

		/// <summary>
		/// Access to CompteBancaire.CleRib
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CleRib
		{	
			get
			{
				return this.GetValue(CleRibProperty);
			}
			set
			{
				this.SetValue(CleRibProperty, value);
			}
		}

		/// <summary>
		/// Access to CompteBancaire.Titulaire
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Titulaire
		{	
			get
			{
				return this.GetValue(TitulaireProperty);
			}
			set
			{
				this.SetValue(TitulaireProperty, value);
			}
		}

		/// <summary>
		/// Access to CompteBancaire.Libelle
		/// </summary>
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

		/// <summary>
		/// Access to CompteBancaire.DateCloture
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateCloture
		{	
			get
			{
				return this.GetValue(DateClotureProperty);
			}
			set
			{
				this.SetValue(DateClotureProperty, value);
			}
		}

		/// <summary>
		/// Access to CompteBancaire.NumeroContrat
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NumeroContrat
		{	
			get
			{
				return this.GetValue(NumeroContratProperty);
			}
			set
			{
				this.SetValue(NumeroContratProperty, value);
			}
		}

		/// <summary>
		/// Access to CompteBancaire.ListeAutorisations
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<ReferenceUniqueMandatView> ListeAutorisations
		{	
			get
			{
				return this.GetValue(ListeAutorisationsProperty);
			}
		}

		/// <summary>
		/// Access to CompteBancaire.NormeSEPA
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public NormeSEPA NormeSEPA
		{	
			get
			{
				return this.GetValue(NormeSEPAProperty);
			}
			set
			{
				this.SetValue(NormeSEPAProperty, value);
			}
		}

		/// <summary>
		/// Access to CompteBancaire.EstDefaut
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstDefaut
		{	
			get
			{
				return this.GetValue(EstDefautProperty);
			}
			set
			{
				this.SetValue(EstDefautProperty, value);
			}
		}

		/// <summary>
		/// Access to CompteBancaire.DateDesactivation
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateDesactivation
		{	
			get
			{
				return this.GetValue(DateDesactivationProperty);
			}
			set
			{
				this.SetValue(DateDesactivationProperty, value);
			}
		}
		#endregion
	}
}
