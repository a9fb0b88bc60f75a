using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
	public class PersonnePhysiqueView : TiersView<PersonnePhysique>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<PersonnePhysique, PersonnePhysiqueView> PersonnePhysiqueViewInstance =
			new EntityInstanceProperty<PersonnePhysique, PersonnePhysiqueView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, DateTime?> DateNaissanceProperty =
			new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, DateTime?>("DateNaissance");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<PersonnePhysique, PersonnePhysiqueView, PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView> DescriptionProperty =
			new EntityReferenceProperty<PersonnePhysique, PersonnePhysiqueView, PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView>("Description");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<PersonnePhysique, PersonnePhysiqueView, Pays, PaysView> PaysNaissanceProperty =
			new EntityReferenceProperty<PersonnePhysique, PersonnePhysiqueView, Pays, PaysView>("PaysNaissance");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> NirProperty =
			new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("Nir");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> CleControleNirProperty =
			new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("CleControleNir");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> PrenomProperty =
			new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("Prenom");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> NomNaissanceProperty =
			new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("NomNaissance");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> CommuneNaissanceProperty =
			new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("CommuneNaissance");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> DepartementNaissanceIdProperty =
			new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("DepartementNaissanceId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> DepartementNaissanceProperty =
			new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("DepartementNaissance");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, byte[]> PhotoProperty =
			new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, byte[]>("Photo");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, Sexe?> SexeProperty =
			new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, Sexe?>("Sexe");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> CodeInseeCommuneNaissanceProperty =
			new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("CodeInseeCommuneNaissance");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<PersonnePhysique, PersonnePhysiqueView, Utilisateur, UtilisateurView> UtilisateurProperty =
			new EntityReferenceProperty<PersonnePhysique, PersonnePhysiqueView, Utilisateur, UtilisateurView>("Utilisateur");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, DateTime?> DateDecesProperty =
			new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, DateTime?>("DateDeces");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, DateTime?> DateDebutActiviteProperty =
			new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, DateTime?>("DateDebutActivite");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> NumeroFiscalProperty =
			new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("NumeroFiscal");

		public PersonnePhysiqueView()
		{
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateNaissance
		{
			get { return base.GetValue<DateTime?>(DateNaissanceProperty); }
			set { base.SetValue<DateTime?>(DateNaissanceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public PersonnePhysiqueDescriptionView Description
		{
			get { return base.GetValue<PersonnePhysiqueDescriptionView>(DescriptionProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public PaysView PaysNaissance
		{
			get { return base.GetValue<PaysView>(PaysNaissanceProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Nir
		{
			get { return base.GetValue<string>(NirProperty); }
			set { base.SetValue<string>(NirProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CleControleNir
		{
			get { return base.GetValue<string>(CleControleNirProperty); }
			set { base.SetValue<string>(CleControleNirProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Prenom
		{
			get { return base.GetValue<string>(PrenomProperty); }
			set { base.SetValue<string>(PrenomProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomNaissance
		{
			get { return base.GetValue<string>(NomNaissanceProperty); }
			set { base.SetValue<string>(NomNaissanceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CommuneNaissance
		{
			get { return base.GetValue<string>(CommuneNaissanceProperty); }
			set { base.SetValue<string>(CommuneNaissanceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DepartementNaissanceId
		{
			get { return base.GetValue<string>(DepartementNaissanceIdProperty); }
			set { base.SetValue<string>(DepartementNaissanceIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DepartementNaissance
		{
			get { return base.GetValue<string>(DepartementNaissanceProperty); }
			set { base.SetValue<string>(DepartementNaissanceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public byte[] Photo
		{
			get { return base.GetValue<byte[]>(PhotoProperty); }
			set { base.SetValue<byte[]>(PhotoProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Sexe? Sexe
		{
			get { return base.GetValue<Sexe?>(SexeProperty); }
			set { base.SetValue<Sexe?>(SexeProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeInseeCommuneNaissance
		{
			get { return base.GetValue<string>(CodeInseeCommuneNaissanceProperty); }
			set { base.SetValue<string>(CodeInseeCommuneNaissanceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public UtilisateurView Utilisateur
		{
			get { return base.GetValue<UtilisateurView>(UtilisateurProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateDeces
		{
			get { return base.GetValue<DateTime?>(DateDecesProperty); }
			set { base.SetValue<DateTime?>(DateDecesProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateDebutActivite
		{
			get { return base.GetValue<DateTime?>(DateDebutActiviteProperty); }
			set { base.SetValue<DateTime?>(DateDebutActiviteProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NumeroFiscal
		{
			get { return base.GetValue<string>(NumeroFiscalProperty); }
			set { base.SetValue<string>(NumeroFiscalProperty, value); }
		}
	}
}
