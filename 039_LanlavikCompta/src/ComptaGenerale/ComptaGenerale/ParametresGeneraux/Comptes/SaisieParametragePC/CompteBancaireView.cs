using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
	#region View

	/// <summary>
	/// Représente les informations du compte bancaire.
	/// </summary>
	public class CompteBancaireView : EntityViewBase<CompteBancaire>
	{

		#region Properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<CompteBancaire, CompteBancaireView> CompteBancaireViewInstance = new EntityInstanceProperty<CompteBancaire, CompteBancaireView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, System.Guid> IdProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, System.Guid>("Id");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, System.String> PaysProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, System.String>("Pays");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, System.String> IbanProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, System.String>("Iban");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, System.String> CodeBicProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, System.String>("CodeBic");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, System.String> CodeBanqueProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, System.String>("CodeBanque");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, System.String> CodeGuichetProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, System.String>("CodeGuichet");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, System.String> DomiciliationProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, System.String>("Domiciliation");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, System.String> NumeroCompteProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, System.String>("NumeroCompte");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, System.String> CleRibProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, System.String>("CleRib");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, System.String> TitulaireProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, System.String>("Titulaire");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, System.String> LibelleProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, System.String>("Libelle");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, System.Nullable<System.DateTime>> DateClotureProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, System.Nullable<System.DateTime>>("DateCloture");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, System.String> NumeroContratProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, System.String>("NumeroContrat");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<CompteBancaire, CompteBancaireView, ReferenceUniqueMandat, ReferenceUniqueMandatView> ListeAutorisationsProperty = new EntityListProperty<CompteBancaire, CompteBancaireView, ReferenceUniqueMandat, ReferenceUniqueMandatView>("ListeAutorisations");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, NormeSEPA> NormeSEPAProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, NormeSEPA>("NormeSEPA");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, System.Nullable<System.Boolean>> EstDefautProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, System.Nullable<System.Boolean>>("EstDefaut");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, System.Nullable<System.DateTime>> DateDesactivationProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, System.Nullable<System.DateTime>>("DateDesactivation");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get
			{
				return GetValue(IdProperty);
			}
			set
			{
				SetValue(IdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Pays
		{
			get
			{
				return GetValue(PaysProperty);
			}
			set
			{
				SetValue(PaysProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Iban
		{
			get
			{
				return GetValue(IbanProperty);
			}
			set
			{
				SetValue(IbanProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String CodeBic
		{
			get
			{
				return GetValue(CodeBicProperty);
			}
			set
			{
				SetValue(CodeBicProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String CodeBanque
		{
			get
			{
				return GetValue(CodeBanqueProperty);
			}
			set
			{
				SetValue(CodeBanqueProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String CodeGuichet
		{
			get
			{
				return GetValue(CodeGuichetProperty);
			}
			set
			{
				SetValue(CodeGuichetProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Domiciliation
		{
			get
			{
				return GetValue(DomiciliationProperty);
			}
			set
			{
				SetValue(DomiciliationProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String NumeroCompte
		{
			get
			{
				return GetValue(NumeroCompteProperty);
			}
			set
			{
				SetValue(NumeroCompteProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String CleRib
		{
			get
			{
				return GetValue(CleRibProperty);
			}
			set
			{
				SetValue(CleRibProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Titulaire
		{
			get
			{
				return GetValue(TitulaireProperty);
			}
			set
			{
				SetValue(TitulaireProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Libelle
		{
			get
			{
				return GetValue(LibelleProperty);
			}
			set
			{
				SetValue(LibelleProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateCloture
		{
			get
			{
				return GetValue(DateClotureProperty);
			}
			set
			{
				SetValue(DateClotureProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String NumeroContrat
		{
			get
			{
				return GetValue(NumeroContratProperty);
			}
			set
			{
				SetValue(NumeroContratProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<ReferenceUniqueMandatView> ListeAutorisations
		{
			get
			{
				return GetValue(ListeAutorisationsProperty);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public NormeSEPA NormeSEPA
		{
			get
			{
				return GetValue(NormeSEPAProperty);
			}
			set
			{
				SetValue(NormeSEPAProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstDefaut
		{
			get
			{
				return GetValue(EstDefautProperty);
			}
			set
			{
				SetValue(EstDefautProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateDesactivation
		{
			get
			{
				return GetValue(DateDesactivationProperty);
			}
			set
			{
				SetValue(DateDesactivationProperty, value);
			}
		}
		#endregion
	}

	#endregion
}
