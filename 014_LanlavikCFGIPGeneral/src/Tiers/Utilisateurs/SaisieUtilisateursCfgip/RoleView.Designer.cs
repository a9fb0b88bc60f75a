namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateursCfgip
{
    using Lanlavik.CFGIP.Common;
    using Lanlavik.CFGIP.General.Parametres.Droits;
    using Lanlavik.Windows.Data.PropertyDescription;

/// <summary>
/// Encapsule les propriétés visuelles d'une Role
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
public class RoleView : Lanlavik.Windows.Data.EntityViewBase<Role>
{
#region Propriétés de dépendance
	
	/// <summary>
	/// Gets the RoleView instance property.
	/// </summary>
	/// <value>The RoleView instance property.</value>
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
	public static readonly EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Droits.Role, RoleView> RoleViewInstance = new EntityInstanceProperty<Role, RoleView>();
	
	/// <summary>
	/// Gets the Id property.
	/// </summary>
	/// <value>The Id property.</value>
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.Role, RoleView, System.Guid> IdProperty = new EntityValueProperty<Role, RoleView, System.Guid>("Id");
	
	/// <summary>
	/// Gets the Code property.
	/// </summary>
	/// <value>The Code property.</value>
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.Role, RoleView, string> CodeProperty = new EntityValueProperty<Role, RoleView, string>("Code");
	
	/// <summary>
	/// Gets the Libelle property.
	/// </summary>
	/// <value>The Libelle property.</value>
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.Role, RoleView, string> LibelleProperty = new EntityValueProperty<Role, RoleView, string>("Libelle");
	
	/// <summary>
	/// Gets the ApplicationId property.
	/// </summary>
	/// <value>The ApplicationId property.</value>
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.Role, RoleView, Lanlavik.CFGIP.Common.Application> ApplicationIdProperty = new EntityValueProperty<Role, RoleView, Application>("ApplicationId");
#endregion
	
	/// <summary>
	/// Propriété de dépendance
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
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
	
	/// <summary>
	/// Propriété de dépendance
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
	public string Code
	{
		get
		{
			return this.GetValue(CodeProperty);
		}
		set
		{
			this.SetValue(CodeProperty, value);
		}
	}
	
	/// <summary>
	/// Propriété de dépendance
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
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
	/// Propriété de dépendance
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
	public Lanlavik.CFGIP.Common.Application ApplicationId
	{
		get
		{
			return this.GetValue(ApplicationIdProperty);
		}
		set
		{
			this.SetValue(ApplicationIdProperty, value);
		}
	}
}
}
