namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
  public class FilterElementView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Data.AdvancedFilter.FilterElement>
  {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterElementView> FilterElementViewInstance = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterElementView>();
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterElementView, System.Guid> IdProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterElementView, System.Guid>("Id");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterElementView, Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView> FilterProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterElementView, Lanlavik.Data.AdvancedFilter.Filter, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView>("Filter");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterElementView, Lanlavik.Data.AdvancedFilter.FilterGroup, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterGroupView> GroupProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterElementView, Lanlavik.Data.AdvancedFilter.FilterGroup, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterGroupView>("Group");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterElementView, System.Nullable<Lanlavik.Data.AdvancedFilter.Operator>> OperatorProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterElementView, System.Nullable<Lanlavik.Data.AdvancedFilter.Operator>>("Operator");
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
    public Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterView Filter
    {
      get
      {
        return base.GetValue(FilterProperty);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterGroupView Group
    {
      get
      {
        return base.GetValue(GroupProperty);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<Lanlavik.Data.AdvancedFilter.Operator> Operator
    {
      get
      {
        return base.GetValue(OperatorProperty);
      }
      set
      {
        base.SetValue(OperatorProperty, value);
      }
    }
  }
}
