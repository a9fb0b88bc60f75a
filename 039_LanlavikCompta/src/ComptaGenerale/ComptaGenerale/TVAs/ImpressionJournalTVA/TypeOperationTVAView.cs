using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionJournalTVA
{
  using System;
  
  
  /// <summary>
  /// Vue de l'entité encapsulée.
  /// </summary>
  /// <example>Cet exemple montre comment instancier une nouvelle vue sur la classe
  /// <see cref="TypeOperationTVA"/>.
  /// <code>
  ///   var instance = new TypeOperationTVAView( new TypeOperationTVA(  ) );
  /// </code>
  /// 
  /// </example>
  public class TypeOperationTVAView : EntityViewBase<TypeOperationTVA>
  {
    
    /// <summary>
    /// Conteneur de la vue de l'instance.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<TypeOperationTVA, TypeOperationTVAView> TypeOperationTVAViewInstance = new EntityInstanceProperty<TypeOperationTVA, TypeOperationTVAView>();
    
    /// <summary>
    /// Conteneur de la propriété Code.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.String> CodeProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.String>("Code");
    
    /// <summary>
    /// Conteneur de la propriété CodeNatureOperationTVA.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.String> CodeNatureOperationTVAProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.String>("CodeNatureOperationTVA");
    
    /// <summary>
    /// Conteneur de la propriété CodeTerritoireTVA.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.String> CodeTerritoireTVAProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.String>("CodeTerritoireTVA");
    
    /// <summary>
    /// Conteneur de la propriété DateDebutValidite.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.DateTime>> DateDebutValiditeProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.DateTime>>("DateDebutValidite");
    
    /// <summary>
    /// Conteneur de la propriété DateFinValidite.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.DateTime>> DateFinValiditeProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.DateTime>>("DateFinValidite");
    
    /// <summary>
    /// Conteneur de la propriété EstEnvoye.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.Boolean>> EstEnvoyeProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.Boolean>>("EstEnvoye");
    
    /// <summary>
    /// Conteneur de la propriété EstExcluDeclaration.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.Boolean>> EstExcluDeclarationProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.Boolean>>("EstExcluDeclaration");
    
    /// <summary>
    /// Conteneur de la propriété EstTVA0.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.Boolean>> EstTVA0Property = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.Boolean>>("EstTVA0");
    
    /// <summary>
    /// Conteneur de la propriété EstTvaAutoLiquidation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.Boolean>> EstTvaAutoLiquidationProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.Boolean>>("EstTvaAutoLiquidation");
    
    /// <summary>
    /// Conteneur de la propriété Libelle.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.String> LibelleProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.String>("Libelle");
    
    /// <summary>
    /// Conteneur de la propriété NecessiteCodeAutoLiquidation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.Boolean>> NecessiteCodeAutoLiquidationProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.Boolean>>("NecessiteCodeAutoLiquidation");
    
    /// <summary>
    /// Conteneur de la propriété NumeroOrdreNatureOperation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.Int32>> NumeroOrdreNatureOperationProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.Int32>>("NumeroOrdreNatureOperation");
    
    /// <summary>
    /// Conteneur de la propriété NumeroOrdreTerritoire.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.Int32>> NumeroOrdreTerritoireProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, Nullable<System.Int32>>("NumeroOrdreTerritoire");
    
    /// <summary>
    /// Obtient ou définit la valeur du champ Code.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.String Code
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
    /// Obtient ou définit la valeur du champ CodeNatureOperationTVA.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.String CodeNatureOperationTVA
    {
      get
      {
        return this.GetValue(CodeNatureOperationTVAProperty);
      }
      
      set
      {
        this.SetValue(CodeNatureOperationTVAProperty, value);
      }
    }
    
    /// <summary>
    /// Obtient ou définit la valeur du champ CodeTerritoireTVA.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.String CodeTerritoireTVA
    {
      get
      {
        return this.GetValue(CodeTerritoireTVAProperty);
      }
      
      set
      {
        this.SetValue(CodeTerritoireTVAProperty, value);
      }
    }
    
    /// <summary>
    /// Obtient ou définit la valeur du champ DateDebutValidite.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Nullable<System.DateTime> DateDebutValidite
    {
      get
      {
        return this.GetValue(DateDebutValiditeProperty);
      }
      
      set
      {
        this.SetValue(DateDebutValiditeProperty, value);
      }
    }
    
    /// <summary>
    /// Obtient ou définit la valeur du champ DateFinValidite.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Nullable<System.DateTime> DateFinValidite
    {
      get
      {
        return this.GetValue(DateFinValiditeProperty);
      }
      
      set
      {
        this.SetValue(DateFinValiditeProperty, value);
      }
    }
    
    /// <summary>
    /// Obtient ou définit la valeur du champ EstEnvoye.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Nullable<System.Boolean> EstEnvoye
    {
      get
      {
        return this.GetValue(EstEnvoyeProperty);
      }
      
      set
      {
        this.SetValue(EstEnvoyeProperty, value);
      }
    }
    
    /// <summary>
    /// Obtient ou définit la valeur du champ EstExcluDeclaration.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Nullable<System.Boolean> EstExcluDeclaration
    {
      get
      {
        return this.GetValue(EstExcluDeclarationProperty);
      }
      
      set
      {
        this.SetValue(EstExcluDeclarationProperty, value);
      }
    }
    
    /// <summary>
    /// Obtient ou définit la valeur du champ EstTVA0.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Nullable<System.Boolean> EstTVA0
    {
      get
      {
        return this.GetValue(EstTVA0Property);
      }
      
      set
      {
        this.SetValue(EstTVA0Property, value);
      }
    }
    
    /// <summary>
    /// Obtient ou définit la valeur du champ EstTvaAutoLiquidation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Nullable<System.Boolean> EstTvaAutoLiquidation
    {
      get
      {
        return this.GetValue(EstTvaAutoLiquidationProperty);
      }
      
      set
      {
        this.SetValue(EstTvaAutoLiquidationProperty, value);
      }
    }
    
    /// <summary>
    /// Obtient ou définit la valeur du champ Libelle.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.String Libelle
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
    /// Obtient ou définit la valeur du champ NecessiteCodeAutoLiquidation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Nullable<System.Boolean> NecessiteCodeAutoLiquidation
    {
      get
      {
        return this.GetValue(NecessiteCodeAutoLiquidationProperty);
      }
      
      set
      {
        this.SetValue(NecessiteCodeAutoLiquidationProperty, value);
      }
    }
    
    /// <summary>
    /// Obtient ou définit la valeur du champ NumeroOrdreNatureOperation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Nullable<System.Int32> NumeroOrdreNatureOperation
    {
      get
      {
        return this.GetValue(NumeroOrdreNatureOperationProperty);
      }
      
      set
      {
        this.SetValue(NumeroOrdreNatureOperationProperty, value);
      }
    }
    
    /// <summary>
    /// Obtient ou définit la valeur du champ NumeroOrdreTerritoire.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Nullable<System.Int32> NumeroOrdreTerritoire
    {
      get
      {
        return this.GetValue(NumeroOrdreTerritoireProperty);
      }
      
      set
      {
        this.SetValue(NumeroOrdreTerritoireProperty, value);
      }
    }
  }
}
