namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
  public class FilterView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Data.AdvancedFilter.Filter>
  {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView> FilterViewInstance = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView>();
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView, System.Guid> IdProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView, System.Guid>("Id");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView, string> FilterFieldIdProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView, string>("FilterFieldId");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView, System.Nullable<Lanlavik.Data.AdvancedFilter.Criterion>> CriterionProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView, System.Nullable<Lanlavik.Data.AdvancedFilter.Criterion>>("Criterion");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView, object> ValueProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView, object>("Value");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView, System.Collections.Generic.List<Lanlavik.Data.EntityKey>> ValueListProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView, System.Collections.Generic.List<Lanlavik.Data.EntityKey>>("ValueList");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView, System.Nullable<bool>> ToBeDefinedProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView, System.Nullable<bool>>("ToBeDefined");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid Id
    {
      get
      {
        return base.GetValue(IdProperty);
      }
      set
      {
        base.SetValue(IdProperty, value);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string FilterFieldId
    {
      get
      {
        return base.GetValue(FilterFieldIdProperty);
      }
      set
      {
        base.SetValue(FilterFieldIdProperty, value);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<Lanlavik.Data.AdvancedFilter.Criterion> Criterion
    {
      get
      {
        return base.GetValue(CriterionProperty);
      }
      set
      {
        base.SetValue(CriterionProperty, value);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public object Value
    {
      get
      {
        return base.GetValue(ValueProperty);
      }
      set
      {
        base.SetValue(ValueProperty, value);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Collections.Generic.List<Lanlavik.Data.EntityKey> ValueList
    {
      get
      {
        return base.GetValue(ValueListProperty);
      }
      set
      {
        base.SetValue(ValueListProperty, value);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<bool> ToBeDefined
    {
      get
      {
        return base.GetValue(ToBeDefinedProperty);
      }
      set
      {
        base.SetValue(ToBeDefinedProperty, value);
      }
    }
  }
}
