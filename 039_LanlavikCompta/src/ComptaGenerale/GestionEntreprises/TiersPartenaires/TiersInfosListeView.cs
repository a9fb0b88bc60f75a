namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires 
{ 
	using System.ComponentModel; 
	using System; 
	using Lanlavik.Windows.Data; 
	using Lanlavik.Data;
	using System.Windows;
	
	public class TiersInfosListeView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Tiers.TiersInfosListe> 
	{ 
		public System.Windows.Media.SolidColorBrush CouleurTexteLigne
		{
			get
			{
				if ( EstVisibleDansListes != true )
				{
					return System.Windows.Media.Brushes.Gray;
				}
				else
				{
					return System.Windows.Media.Brushes.Black; 
				}
			}	
		}
		
		[DependOn("RoleTiers")]
		public  string LibelleRoleTiers 
		{
			get
			{
				return EnumHelper.GetResourceString(RoleTiers);
			}
		}
	#region Data Access
	//------------------------------------------------------------------------------------------------------------------------------------------
	// static readonly TiersInfosListeViewInstance
	// Description
	// 	Propriété ...<em>Instance</em>
	//------------------------------------------------------------------------------------------------------------------------------------------
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView> TiersInfosListeViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView>();
	
	//------------------------------------------------------------------------------------------------------------------------------------------
	// Guid Id
	// Description
	// 	Identifiant unique
	//------------------------------------------------------------------------------------------------------------------------------------------
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, System.Guid>("Id" );
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public System.Guid Id
	{
		get { return GetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)IdProperty); }
		set { SetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)IdProperty, value); }
	}
	
	
	//------------------------------------------------------------------------------------------------------------------------------------------
	// string CodeTiers
	// Description
	// 	Code du tiers associé
	//------------------------------------------------------------------------------------------------------------------------------------------
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, string> CodeTiersProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, string>("CodeTiers" );
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public string CodeTiers
	{
		get { return GetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)CodeTiersProperty); }
		set { SetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)CodeTiersProperty, value); }
	}
	
	
	//------------------------------------------------------------------------------------------------------------------------------------------
	// string Titre
	// Description
	// 	Titre
	//------------------------------------------------------------------------------------------------------------------------------------------
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, string> TitreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, string>("Titre" );
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public string Titre
	{
		get { return GetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)TitreProperty); }
		set { SetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)TitreProperty, value); }
	}
	
	
	//------------------------------------------------------------------------------------------------------------------------------------------
	// string NomDenomination
	// Description
	// 	Nom
	//------------------------------------------------------------------------------------------------------------------------------------------
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, string> NomDenominationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, string>("NomDenomination" );
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public string NomDenomination
	{
		get { return GetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)NomDenominationProperty); }
		set { SetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)NomDenominationProperty, value); }
	}
	
	
	//------------------------------------------------------------------------------------------------------------------------------------------
	// Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers RoleTiers
	// Description
	// 	Rôle du tiers
	//------------------------------------------------------------------------------------------------------------------------------------------
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers> RoleTiersProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers>("RoleTiers" );
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers RoleTiers
	{
		get { return GetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers>)RoleTiersProperty); }
		set { SetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers>)RoleTiersProperty, value); }
	}
	
	
	//------------------------------------------------------------------------------------------------------------------------------------------
	// string CodePostal
	// Description
	// 	Code postal
	//------------------------------------------------------------------------------------------------------------------------------------------
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, string> CodePostalProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, string>("CodePostal" );
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public string CodePostal
	{
		get { return GetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)CodePostalProperty); }
		set { SetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)CodePostalProperty, value); }
	}
	
	
	//------------------------------------------------------------------------------------------------------------------------------------------
	// string Commune
	// Description
	// 	Commune
	//------------------------------------------------------------------------------------------------------------------------------------------
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, string> CommuneProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, string>("Commune" );
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public string Commune
	{
		get { return GetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)CommuneProperty); }
		set { SetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)CommuneProperty, value); }
	}
	
	
	//------------------------------------------------------------------------------------------------------------------------------------------
	// string Commentaire
	// Description
	// 	Commentaire libre
	//------------------------------------------------------------------------------------------------------------------------------------------
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, string> CommentaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, string>("Commentaire" );
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public string Commentaire
	{
		get { return GetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)CommentaireProperty); }
		set { SetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)CommentaireProperty, value); }
	}
	
	
	//------------------------------------------------------------------------------------------------------------------------------------------
	// bool EstVisibleDansListes
	// Description
	// 	Tiers visible dans les listes
	//------------------------------------------------------------------------------------------------------------------------------------------
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, bool?> EstVisibleDansListesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.TiersInfosListe, TiersInfosListeView, bool?>("EstVisibleDansListes" );
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public bool? EstVisibleDansListes
	{
		get { return GetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<bool?>)EstVisibleDansListesProperty); }
		set { SetValue(( Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<bool?>)EstVisibleDansListesProperty, value); }
	}
	#endregion	
	          #region Constructors
	public TiersInfosListeView() 
		: base()
	{ 
    }
	#endregion
	} 
}
