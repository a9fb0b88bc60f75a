namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
  public class BrancheConditionAffichageView : Lanlavik.Windows.Data.EntityViewBase<BrancheConditionAffichage>
  {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView> BrancheConditionAffichageViewInstance = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView>();
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, string> AssistantProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, string>("Assistant");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, System.Guid> BrancheIdProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, System.Guid>("BrancheId");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, System.Nullable<int>> DomaineIdProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, System.Nullable<int>>("DomaineId");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, System.Nullable<bool>> EstActifAssistantProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, System.Nullable<bool>>("EstActifAssistant");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, System.Nullable<bool>> EstActifFormuleProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, System.Nullable<bool>>("EstActifFormule");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, System.Nullable<bool>> EstOperateurEtProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, System.Nullable<bool>>("EstOperateurEt");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, string> FormuleProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, string>("Formule");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail> OrigineIdProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail>("OrigineId");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, System.Nullable<bool>> PossedeCritereNonIndivProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, System.Nullable<bool>>("PossedeCritereNonIndiv");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, System.Nullable<bool>> PossedeVarDicoProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, System.Nullable<bool>>("PossedeVarDico");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, System.Guid> VersionIdProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheConditionAffichage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheConditionAffichageView, System.Guid>("VersionId");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string Assistant
    {
      get
      {
        return base.GetValue(AssistantProperty);
      }
      set
      {
        base.SetValue(AssistantProperty, value);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid BrancheId
    {
      get
      {
        return base.GetValue(BrancheIdProperty);
      }
      set
      {
        base.SetValue(BrancheIdProperty, value);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<int> DomaineId
    {
      get
      {
        return base.GetValue(DomaineIdProperty);
      }
      set
      {
        base.SetValue(DomaineIdProperty, value);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<bool> EstActifAssistant
    {
      get
      {
        return base.GetValue(EstActifAssistantProperty);
      }
      set
      {
        base.SetValue(EstActifAssistantProperty, value);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<bool> EstActifFormule
    {
      get
      {
        return base.GetValue(EstActifFormuleProperty);
      }
      set
      {
        base.SetValue(EstActifFormuleProperty, value);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<bool> EstOperateurEt
    {
      get
      {
        return base.GetValue(EstOperateurEtProperty);
      }
      set
      {
        base.SetValue(EstOperateurEtProperty, value);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string Formule
    {
      get
      {
        return base.GetValue(FormuleProperty);
      }
      set
      {
        base.SetValue(FormuleProperty, value);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail OrigineId
    {
      get
      {
        return base.GetValue(OrigineIdProperty);
      }
      set
      {
        base.SetValue(OrigineIdProperty, value);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<bool> PossedeCritereNonIndiv
    {
      get
      {
        return base.GetValue(PossedeCritereNonIndivProperty);
      }
      set
      {
        base.SetValue(PossedeCritereNonIndivProperty, value);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<bool> PossedeVarDico
    {
      get
      {
        return base.GetValue(PossedeVarDicoProperty);
      }
      set
      {
        base.SetValue(PossedeVarDicoProperty, value);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid VersionId
    {
      get
      {
        return base.GetValue(VersionIdProperty);
      }
      set
      {
        base.SetValue(VersionIdProperty, value);
      }
    }
  }
}
