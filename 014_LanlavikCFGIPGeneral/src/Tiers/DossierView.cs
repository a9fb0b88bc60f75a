using System;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

namespace Lanlavik.CFGIP.General.Tiers
{
  public  partial  class DossierView : Lanlavik.Windows.Data.EntityViewBase<Dossier>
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
    /// Récupération de la valeur de la propriété Code
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public string Code
    {
      get { return GetValue(CodeProperty); }
      set { SetValue(CodeProperty, value); }
    }

    
    /// <summary>
    /// Récupération de la valeur de la propriété Applications
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public Lanlavik.CFGIP.Common.Application Applications
    {
      get { return GetValue(ApplicationsProperty); }
      set { SetValue(ApplicationsProperty, value); }
    }

    
    /// <summary>
    /// Récupération de la valeur de la propriété Entreprise
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public EntrepriseView Entreprise
    {
      get { return GetValue(EntrepriseProperty); }
    }

    
    /// <summary>
    /// Variable d'instance de l'entité ViewAssocie Dossier
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Dossier, DossierView> DossierViewInstance =
      new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Dossier, DossierView>();

    /// <summary>
    /// Identifie la propriété Dossier.Id comme étant liée à la propriété Id de EntityView DossierView
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Dossier, DossierView, Guid> IdProperty =
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Dossier, DossierView, Guid>("Id");

    /// <summary>
    /// Identifie la propriété Dossier.Code comme étant liée à la propriété Code de EntityView DossierView
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Dossier, DossierView, string> CodeProperty =
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Dossier, DossierView, string>("Code");

    /// <summary>
    /// Identifie la propriété Dossier.Applications comme étant liée à la propriété Applications de EntityView DossierView
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Dossier, DossierView, Lanlavik.CFGIP.Common.Application> ApplicationsProperty =
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Dossier, DossierView, Lanlavik.CFGIP.Common.Application>("Applications");

    /// <summary>
    /// Identifie la propriété Dossier.Entreprise comme étant liée à la propriété Entreprise de EntityView DossierView
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Dossier, DossierView, Entreprise, EntrepriseView> EntrepriseProperty =
      new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Dossier, DossierView, Entreprise, EntrepriseView>("Entreprise");

    /// <summary>
    /// Initialise une nouvelle instance de la classe DossierView (EntityView) liée à l'entité Dossier
    /// </summary>
    public DossierView()
      : base()
    {
    }
  }
}
