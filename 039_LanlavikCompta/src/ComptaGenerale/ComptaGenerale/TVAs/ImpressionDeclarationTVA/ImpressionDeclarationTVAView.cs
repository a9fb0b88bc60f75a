using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA
{
  public class VersionView : EntityViewBase<global::System.Version>
  {
    /// <summary>
    /// Conteneur de la propriété Build.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
    public static readonly EntityValueProperty<global::System.Version, VersionView, global::System.Int32> BuildProperty = new EntityValueProperty<global::System.Version, VersionView, global::System.Int32>("Build");
    
    /// <summary>
    /// Conteneur de la propriété Major.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Major.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
    public static readonly EntityValueProperty<global::System.Version, VersionView, global::System.Int32> MajorProperty = new EntityValueProperty<global::System.Version, VersionView, global::System.Int32>("Major");
    
    /// <summary>
    /// Conteneur de la propriété Minor.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Minor.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
    public static readonly EntityValueProperty<global::System.Version, VersionView, global::System.Int32> MinorProperty = new EntityValueProperty<global::System.Version, VersionView, global::System.Int32>("Minor");
    
    /// <summary>
    /// Conteneur de la propriété Revision.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Revision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
    public static readonly EntityValueProperty<global::System.Version, VersionView, global::System.Int32> RevisionProperty = new EntityValueProperty<global::System.Version, VersionView, global::System.Int32>("Revision");
    
    /// <summary>
    /// Conteneur de la propriété MajorRevision.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.MajorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
    public static readonly EntityValueProperty<global::System.Version, VersionView, global::System.Int16> MajorRevisionProperty = new EntityValueProperty<global::System.Version, VersionView, global::System.Int16>("MajorRevision");
    
    /// <summary>
    /// Conteneur de la propriété MinorRevision.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.MinorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
    public static readonly EntityValueProperty<global::System.Version, VersionView, global::System.Int16> MinorRevisionProperty = new EntityValueProperty<global::System.Version, VersionView, global::System.Int16>("MinorRevision");
    
    /// <summary>
    /// Conteneur de la vue de l'instance.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
    public static readonly EntityInstanceProperty<global::System.Version, VersionView> VersionViewInstance = new EntityInstanceProperty<global::System.Version, VersionView>();
    
    /// <summary>
    /// Obtient la valeur du champ Build.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
    public global::System.Int32 Build
    {
      get
      {
        return this.GetValue(VersionView.BuildProperty);
      }
    }
    
    /// <summary>
    /// Obtient la valeur du champ Major.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Major.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
    public global::System.Int32 Major
    {
      get
      {
        return this.GetValue(VersionView.MajorProperty);
      }
    }
    
    /// <summary>
    /// Obtient la valeur du champ Minor.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Minor.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
    public global::System.Int32 Minor
    {
      get
      {
        return this.GetValue(VersionView.MinorProperty);
      }
    }
    
    /// <summary>
    /// Obtient la valeur du champ Revision.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Revision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
    public global::System.Int32 Revision
    {
      get
      {
        return this.GetValue(VersionView.RevisionProperty);
      }
    }
    
    /// <summary>
    /// Obtient la valeur du champ MajorRevision.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.MajorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
    public global::System.Int16 MajorRevision
    {
      get
      {
        return this.GetValue(VersionView.MajorRevisionProperty);
      }
    }
    
    /// <summary>
    /// Obtient la valeur du champ MinorRevision.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.MinorRevision.Core.CodeGeneration.EntityViewCodeDomGenerator", "6.6.0.0")]
    public global::System.Int16 MinorRevision
    {
      get
      {
        return this.GetValue(VersionView.MinorRevisionProperty);
      }
    }
  }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA
{
  
  
  /// <summary>
  /// Vue de l'entité encapsulée.
  /// </summary>
  /// <example>Cet exemple montre comment instancier une nouvelle vue sur la classe
  /// <see cref="DeclTvaCptBancaire"/>.
  /// <code>
  ///   var instance = new DeclTvaCptBancaireView( new DeclTvaCptBancaire(  ) );
  /// </code>
  /// 
  /// </example>
  public class DeclTvaCptBancaireView : EntityViewBase<DeclTvaCptBancaire>
  {
    
    /// <summary>
    /// Conteneur de la vue de l'instance.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView> DeclTvaCptBancaireViewInstance = new EntityInstanceProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView>();
    
    /// <summary>
    /// Conteneur de la propriété CompteBancaireId.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, System.Guid> CompteBancaireIdProperty = new EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, System.Guid>("CompteBancaireId");
    
    /// <summary>
    /// Conteneur de la propriété Prc.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, Nullable<global::System.Decimal>> PrcProperty = new EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, Nullable<global::System.Decimal>>("Prc");
    
    /// <summary>
    /// Obtient ou définit la valeur du champ CompteBancaireId.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid CompteBancaireId
    {
      get
      {
        return this.GetValue(CompteBancaireIdProperty);
      }
      
      set
      {
        this.SetValue(CompteBancaireIdProperty, value);
      }
    }
    
    /// <summary>
    /// Obtient ou définit la valeur du champ Prc.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Nullable<System.Decimal> Prc
    {
      get
      {
        return this.GetValue(PrcProperty);
      }
      
      set
      {
        this.SetValue(PrcProperty, value);
      }
    }
  }
}
