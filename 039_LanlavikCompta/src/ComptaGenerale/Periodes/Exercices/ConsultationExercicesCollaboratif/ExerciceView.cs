namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercicesCollaboratif
{
  using System;
  using Lanlavik.Compta.Common;
  using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
  using Lanlavik.Data.Internal;
  using Lanlavik.Windows.Data;
  using Lanlavik.Windows.Data.PropertyDescription;
  
  /// <summary>A view whose instances represent instances of Lanlavik.Compta.ComptaGeneraleExerciceConsultationExercicesCollaboratif.Exercice that are attached to the same entity as this one. You can use it in MasterDetail scenarios to let the user select one of the attached entity children.</summary>
  public class ExerciceView : EntityViewBase<Exercice>
  {
    #region Codegenerated Data Members
    /// <summary>The metadata for the Instance property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<Exercice, ExerciceView> ExerciceViewInstance;
    
    /// <summary>The metadata for the Code property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<Exercice, ExerciceView, System.Nullable<int>> CodeProperty;
    
    /// <summary>The metadata for the CodeAlpha property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<Exercice, ExerciceView, string> CodeAlphaProperty;
    
    /// <summary>The metadata for the DernierNoPiece property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<Exercice, ExerciceView, string> DernierNoPieceProperty;
    
    /// <summary>The metadata for the DernierNoTransfert property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<Exercice, ExerciceView, System.Nullable<int>> DernierNoTransfertProperty;
    
    /// <summary>The metadata for the DossierId property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<Exercice, ExerciceView, System.Guid> DossierIdProperty;
    
    /// <summary>The metadata for the DtCloture property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<Exercice, ExerciceView, System.Nullable<System.DateTime>> DtClotureProperty;
    
    /// <summary>The metadata for the DtDeb property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<Exercice, ExerciceView, System.Nullable<System.DateTime>> DtDebProperty;
    
    /// <summary>The metadata for the DtFin property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<Exercice, ExerciceView, System.Nullable<System.DateTime>> DtFinProperty;
    
    /// <summary>The metadata for the EstClosProvisoire property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<Exercice, ExerciceView, System.Nullable<bool>> EstClosProvisoireProperty;
    
    /// <summary>The metadata for the EstSvgArchive property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<Exercice, ExerciceView, System.Nullable<bool>> EstSvgArchiveProperty;
    
    /// <summary>The metadata for the EtatContratId property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<Exercice, ExerciceView, EtatExercice> EtatContratIdProperty;
    
    /// <summary>The metadata for the EtatEmpruntId property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<Exercice, ExerciceView, EtatExercice> EtatEmpruntIdProperty;
    
    /// <summary>The metadata for the EtatExerciceId property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<Exercice, ExerciceView, EtatExercice> EtatExerciceIdProperty;
    
    /// <summary>The metadata for the EtatImmoId property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<Exercice, ExerciceView, EtatExercice> EtatImmoIdProperty;
    
    /// <summary>The metadata for the EtatStockId property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<Exercice, ExerciceView, EtatExercice> EtatStockIdProperty;
    
    /// <summary>The metadata for the Id property.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<Exercice, ExerciceView, System.Guid> IdProperty;
    
    /// <summary>The Code property. Returns the value of the Code property on the underlying entity.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<int> Code
    {
      get
      {
        return this.GetValue<System.Nullable<int>>(CodeProperty);
      }
      set
      {
        this.SetValue<System.Nullable<int>>(CodeProperty, value);
      }
    }
    
    /// <summary>The CodeAlpha property. Returns the value of the CodeAlpha property on the underlying entity.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string CodeAlpha
    {
      get
      {
        return this.GetValue<string>(CodeAlphaProperty);
      }
      set
      {
        this.SetValue<string>(CodeAlphaProperty, value);
      }
    }
    
    /// <summary>The DernierNoPiece property. Returns the value of the DernierNoPiece property on the underlying entity.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string DernierNoPiece
    {
      get
      {
        return this.GetValue<string>(DernierNoPieceProperty);
      }
      set
      {
        this.SetValue<string>(DernierNoPieceProperty, value);
      }
    }
    
    /// <summary>The DernierNoTransfert property. Returns the value of the DernierNoTransfert property on the underlying entity.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<int> DernierNoTransfert
    {
      get
      {
        return this.GetValue<System.Nullable<int>>(DernierNoTransfertProperty);
      }
      set
      {
        this.SetValue<System.Nullable<int>>(DernierNoTransfertProperty, value);
      }
    }
    
    /// <summary>The DossierId property. Returns the value of the DossierId property on the underlying entity.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid DossierId
    {
      get
      {
        return this.GetValue<System.Guid>(DossierIdProperty);
      }
      set
      {
        this.SetValue<System.Guid>(DossierIdProperty, value);
      }
    }
    
    /// <summary>The DtCloture property. Returns the value of the DtCloture property on the underlying entity.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.DateTime> DtCloture
    {
      get
      {
        return this.GetValue<System.Nullable<System.DateTime>>(DtClotureProperty);
      }
      set
      {
        this.SetValue<System.Nullable<System.DateTime>>(DtClotureProperty, value);
      }
    }
    
    /// <summary>The DtDeb property. Returns the value of the DtDeb property on the underlying entity.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.DateTime> DtDeb
    {
      get
      {
        return this.GetValue<System.Nullable<System.DateTime>>(DtDebProperty);
      }
      set
      {
        this.SetValue<System.Nullable<System.DateTime>>(DtDebProperty, value);
      }
    }
    
    /// <summary>The DtFin property. Returns the value of the DtFin property on the underlying entity.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.DateTime> DtFin
    {
      get
      {
        return this.GetValue<System.Nullable<System.DateTime>>(DtFinProperty);
      }
      set
      {
        this.SetValue<System.Nullable<System.DateTime>>(DtFinProperty, value);
      }
    }
    
    /// <summary>The EstClosProvisoire property. Returns the value of the EstClosProvisoire property on the underlying entity.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<bool> EstClosProvisoire
    {
      get
      {
        return this.GetValue<System.Nullable<bool>>(EstClosProvisoireProperty);
      }
      set
      {
        this.SetValue<System.Nullable<bool>>(EstClosProvisoireProperty, value);
      }
    }
    
    /// <summary>The EstSvgArchive property. Returns the value of the EstSvgArchive property on the underlying entity.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<bool> EstSvgArchive
    {
      get
      {
        return this.GetValue<System.Nullable<bool>>(EstSvgArchiveProperty);
      }
      set
      {
        this.SetValue<System.Nullable<bool>>(EstSvgArchiveProperty, value);
      }
    }
    
    /// <summary>The EtatContratId property. Returns the value of the EtatContratId property on the underlying entity.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public EtatExercice EtatContratId
    {
      get
      {
        return this.GetValue<EtatExercice>(EtatContratIdProperty);
      }
      set
      {
        this.SetValue<EtatExercice>(EtatContratIdProperty, value);
      }
    }
    
    /// <summary>The EtatEmpruntId property. Returns the value of the EtatEmpruntId property on the underlying entity.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public EtatExercice EtatEmpruntId
    {
      get
      {
        return this.GetValue<EtatExercice>(EtatEmpruntIdProperty);
      }
      set
      {
        this.SetValue<EtatExercice>(EtatEmpruntIdProperty, value);
      }
    }
    
    /// <summary>The EtatExerciceId property. Returns the value of the EtatExerciceId property on the underlying entity.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public EtatExercice EtatExerciceId
    {
      get
      {
        return this.GetValue<EtatExercice>(EtatExerciceIdProperty);
      }
      set
      {
        this.SetValue<EtatExercice>(EtatExerciceIdProperty, value);
      }
    }
    
    /// <summary>The EtatImmoId property. Returns the value of the EtatImmoId property on the underlying entity.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public EtatExercice EtatImmoId
    {
      get
      {
        return this.GetValue<EtatExercice>(EtatImmoIdProperty);
      }
      set
      {
        this.SetValue<EtatExercice>(EtatImmoIdProperty, value);
      }
    }
    
    /// <summary>The EtatStockId property. Returns the value of the EtatStockId property on the underlying entity.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public EtatExercice EtatStockId
    {
      get
      {
        return this.GetValue<EtatExercice>(EtatStockIdProperty);
      }
      set
      {
        this.SetValue<EtatExercice>(EtatStockIdProperty, value);
      }
    }
    
    /// <summary>The Id property. Returns the value of the Id property on the underlying entity.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid Id
    {
      get
      {
        return this.GetValue<System.Guid>(IdProperty);
      }
      set
      {
        this.SetValue<System.Guid>(IdProperty, value);
      }
    }

    /// <summary>Initializes static members of the ExerciceView class.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    static ExerciceView()
    {
      ExerciceView.ExerciceViewInstance = new EntityInstanceProperty<Exercice, ExerciceView>();
      ExerciceView.CodeProperty = new EntityValueProperty<Exercice, ExerciceView, System.Nullable<int>>("Code");
      ExerciceView.CodeAlphaProperty = new EntityValueProperty<Exercice, ExerciceView, string>("CodeAlpha");
      ExerciceView.DernierNoPieceProperty = new EntityValueProperty<Exercice, ExerciceView, string>("DernierNoPiece");
      ExerciceView.DernierNoTransfertProperty = new EntityValueProperty<Exercice, ExerciceView, System.Nullable<int>>("DernierNoTransfert");
      ExerciceView.DossierIdProperty = new EntityValueProperty<Exercice, ExerciceView, System.Guid>("DossierId");
      ExerciceView.DtClotureProperty = new EntityValueProperty<Exercice, ExerciceView, System.Nullable<System.DateTime>>("DtCloture");
      ExerciceView.DtDebProperty = new EntityValueProperty<Exercice, ExerciceView, System.Nullable<System.DateTime>>("DtDeb");
      ExerciceView.DtFinProperty = new EntityValueProperty<Exercice, ExerciceView, System.Nullable<System.DateTime>>("DtFin");
      ExerciceView.EstClosProvisoireProperty = new EntityValueProperty<Exercice, ExerciceView, System.Nullable<bool>>("EstClosProvisoire");
      ExerciceView.EstSvgArchiveProperty = new EntityValueProperty<Exercice, ExerciceView, System.Nullable<bool>>("EstSvgArchive");
      ExerciceView.EtatContratIdProperty = new EntityValueProperty<Exercice, ExerciceView, EtatExercice>("EtatContratId");
      ExerciceView.EtatEmpruntIdProperty = new EntityValueProperty<Exercice, ExerciceView, EtatExercice>("EtatEmpruntId");
      ExerciceView.EtatExerciceIdProperty = new EntityValueProperty<Exercice, ExerciceView, EtatExercice>("EtatExerciceId");
      ExerciceView.EtatImmoIdProperty = new EntityValueProperty<Exercice, ExerciceView, EtatExercice>("EtatImmoId");
      ExerciceView.EtatStockIdProperty = new EntityValueProperty<Exercice, ExerciceView, EtatExercice>("EtatStockId");
      ExerciceView.IdProperty = new EntityValueProperty<Exercice, ExerciceView, System.Guid>("Id");
    }
    #endregion
  }
}
