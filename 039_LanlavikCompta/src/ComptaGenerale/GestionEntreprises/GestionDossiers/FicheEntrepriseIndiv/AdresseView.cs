using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
	// CodeTemplate:EntityViewCodeDomGenerator.tt
	// Attention : Le code des propriétés, des enumérations et des messages a été généré
	// pour la vue et le view-model dans un fichier.
	// Vous pouvez modifier les propriétés de la vue dans le fichier généré.
	
	/// <summary>
	/// Vue sur l'entité Adresse.
	/// </summary>
	/// <seealso cref="Lanlavik.CFGIP.General.Tiers.Adresse" />
	public class AdresseView : EntityViewBase<Adresse>
	{
		#region Properties
		
		/// <summary>
		/// Obtient un descripteur représentant la propriété AdresseViewInstance.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Adresse, AdresseView> AdresseViewInstance =
			new EntityInstanceProperty<Adresse, AdresseView>();
		
		/// <summary>
		/// Obtient un descripteur représentant la propriété Id.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Adresse, AdresseView, System.Guid> IdProperty =
			new EntityValueProperty<Adresse, AdresseView, System.Guid>("Id");

		/// <summary>
		/// Obtient un descripteur représentant la propriété Pays.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Adresse, AdresseView, string> PaysProperty =
			new EntityValueProperty<Adresse, AdresseView, string>("Pays");
		
		/// <summary>
		/// Obtient un descripteur représentant la propriété LibelleAdresse.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Adresse, AdresseView, string> LibelleAdresseProperty =
			new EntityValueProperty<Adresse, AdresseView, string>("LibelleAdresse");
		
		/// <summary>
		/// Obtient un descripteur représentant la propriété Complement.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Adresse, AdresseView, string> ComplementProperty =
			new EntityValueProperty<Adresse, AdresseView, string>("Complement");
		
		/// <summary>
		/// Obtient un descripteur représentant la propriété CodePostal.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Adresse, AdresseView, string> CodePostalProperty =
			new EntityValueProperty<Adresse, AdresseView, string>("CodePostal");
		
		/// <summary>
		/// Obtient un descripteur représentant la propriété Commune.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Adresse, AdresseView, string> CommuneProperty =
			new EntityValueProperty<Adresse, AdresseView, string>("Commune");
		
		/// <summary>
		/// Obtient un descripteur représentant la propriété CodeInseeCommune.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Adresse, AdresseView, string> CodeInseeCommuneProperty =
			new EntityValueProperty<Adresse, AdresseView, string>("CodeInseeCommune");
		
		/// <summary>
		/// Obtient un descripteur représentant la propriété Departement.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Adresse, AdresseView, string> DepartementProperty =
			new EntityValueProperty<Adresse, AdresseView, string>("Departement");
		
		/// <summary>
		/// Obtient un descripteur représentant la propriété Province.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Adresse, AdresseView, string> ProvinceProperty =
			new EntityValueProperty<Adresse, AdresseView, string>("Province");
		
		/// <summary>
		/// Obtient un descripteur représentant la propriété BoitePostale.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Adresse, AdresseView, string> BoitePostaleProperty =
			new EntityValueProperty<Adresse, AdresseView, string>("BoitePostale");
		
		/// <summary>
		/// Obtient un descripteur représentant la propriété CodePostalBureauDistrib.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Adresse, AdresseView, string> CodePostalBureauDistribProperty =
			new EntityValueProperty<Adresse, AdresseView, string>("CodePostalBureauDistrib");
		
		/// <summary>
		/// Obtient un descripteur représentant la propriété CommuneBureauDistrib.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Adresse, AdresseView, string> CommuneBureauDistribProperty =
			new EntityValueProperty<Adresse, AdresseView, string>("CommuneBureauDistrib");
		
		/// <summary>
		/// Obtient un descripteur représentant la propriété Cedex.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Adresse, AdresseView, string> CedexProperty =
			new EntityValueProperty<Adresse, AdresseView, string>("Cedex");
		
		#endregion

		#region Accesseurs Properties
		
		/// <summary>
		/// Obtient ou définit la valeur de la propriété Id.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété Pays.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Pays
		{
			get { return GetValue(PaysProperty); }
			set { SetValue(PaysProperty, value); }
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de la propriété LibelleAdresse.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleAdresse
		{
			get { return GetValue(LibelleAdresseProperty); }
			set { SetValue(LibelleAdresseProperty, value); }
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de la propriété Complement.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Complement
		{
			get { return GetValue(ComplementProperty); }
			set { SetValue(ComplementProperty, value); }
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de la propriété CodePostal.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodePostal
		{
			get { return GetValue(CodePostalProperty); }
			set { SetValue(CodePostalProperty, value); }
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de la propriété Commune.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Commune
		{
			get { return GetValue(CommuneProperty); }
			set { SetValue(CommuneProperty, value); }
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de la propriété CodeInseeCommune.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeInseeCommune
		{
			get { return GetValue(CodeInseeCommuneProperty); }
			set { SetValue(CodeInseeCommuneProperty, value); }
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de la propriété Departement.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Departement
		{
			get { return GetValue(DepartementProperty); }
			set { SetValue(DepartementProperty, value); }
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de la propriété Province.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Province
		{
			get { return GetValue(ProvinceProperty); }
			set { SetValue(ProvinceProperty, value); }
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de la propriété BoitePostale.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string BoitePostale
		{
			get { return GetValue(BoitePostaleProperty); }
			set { SetValue(BoitePostaleProperty, value); }
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de la propriété CodePostalBureauDistrib.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodePostalBureauDistrib
		{
			get { return GetValue(CodePostalBureauDistribProperty); }
			set { SetValue(CodePostalBureauDistribProperty, value); }
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de la propriété CommuneBureauDistrib.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CommuneBureauDistrib
		{
			get { return GetValue(CommuneBureauDistribProperty); }
			set { SetValue(CommuneBureauDistribProperty, value); }
		}
		
		/// <summary>
		/// Obtient ou définit la valeur de la propriété Cedex.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Cedex
		{
			get { return GetValue(CedexProperty); }
			set { SetValue(CedexProperty, value); }
		}
		
		#endregion
	}
}
