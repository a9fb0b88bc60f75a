using System;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

namespace Lanlavik.CFGIP.General.Tiers
{
  /// <summary>
  /// Des tiers peuvent avoir une liste de contacts
  /// </summary>
  public  partial  class ContactTiersView : Lanlavik.Windows.Data.EntityViewBase<ContactTiers>
  {
    /// <summary>
    /// Récupération de la valeur de la propriété PersonnePhysiqueTier
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public Guid PersonnePhysiqueTiersId
    {
      get { return GetValue(PersonnePhysiqueTiersIdProperty); }
      set { SetValue(PersonnePhysiqueTiersIdProperty, value); }
    }

    
    /// <summary>
    /// Récupération de la valeur de la propriété Tier
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public Guid TiersId
    {
      get { return GetValue(TiersIdProperty); }
      set { SetValue(TiersIdProperty, value); }
    }

    
    /// <summary>
    /// Récupération de la valeur de la propriété Actif
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public bool? Actif
    {
      get { return GetValue(ActifProperty); }
      set { SetValue(ActifProperty, value); }
    }

    
    /// <summary>
    /// Récupération de la valeur de la propriété FonctionInterlocuteur
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public System.Guid? FonctionInterlocuteurId
    {
      get { return GetValue(FonctionInterlocuteurIdProperty); }
      set { SetValue(FonctionInterlocuteurIdProperty, value); }
    }

    
    /// <summary>
    /// Récupération de la valeur de la propriété Contact
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public PersonnePhysiqueView Contact
    {
      get { return GetValue(ContactProperty); }
    }

    
    /// <summary>
    /// Récupération de la valeur de la propriété Commentaire
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public string Commentaire
    {
      get { return GetValue(CommentaireProperty); }
      set { SetValue(CommentaireProperty, value); }
    }

    
    /// <summary>
    /// Variable d'instance de l'entité ViewAssocie ContactTiers
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ContactTiers, ContactTiersView> ContactTiersViewInstance =
      new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ContactTiers, ContactTiersView>();

    /// <summary>
    /// Identifie la propriété ContactTiers.PersonnePhysiqueTiersId comme étant liée à la propriété PersonnePhysiqueTiersId de EntityView ContactTiersView
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ContactTiers, ContactTiersView, Guid> PersonnePhysiqueTiersIdProperty =
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ContactTiers, ContactTiersView, Guid>("PersonnePhysiqueTiersId");

    /// <summary>
    /// Identifie la propriété ContactTiers.TiersId comme étant liée à la propriété TiersId de EntityView ContactTiersView
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ContactTiers, ContactTiersView, Guid> TiersIdProperty =
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ContactTiers, ContactTiersView, Guid>("TiersId");

    /// <summary>
    /// Identifie la propriété ContactTiers.Actif comme étant liée à la propriété Actif de EntityView ContactTiersView
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ContactTiers, ContactTiersView, bool?> ActifProperty =
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ContactTiers, ContactTiersView, bool?>("Actif");

    /// <summary>
    /// Identifie la propriété ContactTiers.FonctionInterlocuteurId comme étant liée à la propriété FonctionInterlocuteurId de EntityView ContactTiersView
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ContactTiers, ContactTiersView, System.Guid?> FonctionInterlocuteurIdProperty =
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ContactTiers, ContactTiersView, System.Guid?>("FonctionInterlocuteurId");

    /// <summary>
    /// Identifie la propriété ContactTiers.Contact comme étant liée à la propriété Contact de EntityView ContactTiersView
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ContactTiers, ContactTiersView, PersonnePhysique, PersonnePhysiqueView> ContactProperty =
      new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ContactTiers, ContactTiersView, PersonnePhysique, PersonnePhysiqueView>("Contact");

    /// <summary>
    /// Identifie la propriété ContactTiers.Commentaire comme étant liée à la propriété Commentaire de EntityView ContactTiersView
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ContactTiers, ContactTiersView, string> CommentaireProperty =
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ContactTiers, ContactTiersView, string>("Commentaire");

    /// <summary>
    /// Initialise une nouvelle instance de la classe ContactTiersView (EntityView) liée à l'entité ContactTiers
    /// </summary>
    public ContactTiersView()
      : base()
    {
    }
  }
}
