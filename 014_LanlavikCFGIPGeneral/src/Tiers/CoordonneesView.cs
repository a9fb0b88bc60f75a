using System;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

namespace Lanlavik.CFGIP.General.Tiers
{
  public  partial  class CoordonneesView : Lanlavik.Windows.Data.EntityViewBase<Coordonnees>
  {
    /// <summary>
    /// Récupération de la valeur de la propriété Id
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public Guid Id
    {
      get { return GetValue(IdProperty); }
      set { SetValue(IdProperty, value); }
    }

    
    /// <summary>
    /// Récupération de la valeur de la propriété TelephoneFixe
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public string TelephoneFixe
    {
      get { return GetValue(TelephoneFixeProperty); }
      set { SetValue(TelephoneFixeProperty, value); }
    }

    
    /// <summary>
    /// Récupération de la valeur de la propriété TelephonePortable
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public string TelephonePortable
    {
      get { return GetValue(TelephonePortableProperty); }
      set { SetValue(TelephonePortableProperty, value); }
    }

    
    /// <summary>
    /// Récupération de la valeur de la propriété TelephoneFax
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public string TelephoneFax
    {
      get { return GetValue(TelephoneFaxProperty); }
      set { SetValue(TelephoneFaxProperty, value); }
    }

    
    /// <summary>
    /// Récupération de la valeur de la propriété Email
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public string Email
    {
      get { return GetValue(EmailProperty); }
      set { SetValue(EmailProperty, value); }
    }

    
    /// <summary>
    /// Récupération de la valeur de la propriété SiteWeb
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public string SiteWeb
    {
      get { return GetValue(SiteWebProperty); }
      set { SetValue(SiteWebProperty, value); }
    }

    
    /// <summary>
    /// Variable d'instance de l'entité ViewAssocie Coordonnees
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Coordonnees, CoordonneesView> CoordonneesViewInstance =
      new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Coordonnees, CoordonneesView>();

    /// <summary>
    /// Identifie la propriété Coordonnees.Id comme étant liée à la propriété Id de EntityView CoordonneesView
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Coordonnees, CoordonneesView, Guid> IdProperty =
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Coordonnees, CoordonneesView, Guid>("Id");

    /// <summary>
    /// Identifie la propriété Coordonnees.TelephoneFixe comme étant liée à la propriété TelephoneFixe de EntityView CoordonneesView
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Coordonnees, CoordonneesView, string> TelephoneFixeProperty =
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Coordonnees, CoordonneesView, string>("TelephoneFixe");

    /// <summary>
    /// Identifie la propriété Coordonnees.TelephonePortable comme étant liée à la propriété TelephonePortable de EntityView CoordonneesView
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Coordonnees, CoordonneesView, string> TelephonePortableProperty =
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Coordonnees, CoordonneesView, string>("TelephonePortable");

    /// <summary>
    /// Identifie la propriété Coordonnees.TelephoneFax comme étant liée à la propriété TelephoneFax de EntityView CoordonneesView
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Coordonnees, CoordonneesView, string> TelephoneFaxProperty =
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Coordonnees, CoordonneesView, string>("TelephoneFax");

    /// <summary>
    /// Identifie la propriété Coordonnees.Email comme étant liée à la propriété Email de EntityView CoordonneesView
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Coordonnees, CoordonneesView, string> EmailProperty =
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Coordonnees, CoordonneesView, string>("Email");

    /// <summary>
    /// Identifie la propriété Coordonnees.SiteWeb comme étant liée à la propriété SiteWeb de EntityView CoordonneesView
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Coordonnees, CoordonneesView, string> SiteWebProperty =
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Coordonnees, CoordonneesView, string>("SiteWeb");

    /// <summary>
    /// Initialise une nouvelle instance de la classe CoordonneesView (EntityView) liée à l'entité Coordonnees
    /// </summary>
    public CoordonneesView()
      : base()
    {
    }
  }
}
