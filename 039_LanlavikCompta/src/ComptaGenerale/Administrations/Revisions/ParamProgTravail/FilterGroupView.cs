namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
  public class FilterGroupView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Data.AdvancedFilter.FilterGroup>
  {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Data.AdvancedFilter.FilterGroup, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterGroupView> FilterGroupViewInstance = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Data.AdvancedFilter.FilterGroup, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterGroupView>();
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.FilterGroup, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterGroupView, System.Guid> IdProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Data.AdvancedFilter.FilterGroup, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterGroupView, System.Guid>("Id");
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Data.AdvancedFilter.FilterGroup, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterGroupView, Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterElementView> FiltersProperty = 
      new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Data.AdvancedFilter.FilterGroup, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterGroupView, Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterElementView>("Filters");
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
    public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterElementView> Filters
    {
      get
      {
        return base.GetValue(FiltersProperty);
      }
    }
  }
}
