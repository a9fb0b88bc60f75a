using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
  public class VersionFormeClasseMetierView
    : EntityViewBase<VersionFormeClasseMetier>
  {
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView> VersionFormeClasseMetierViewInstance;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, System.Guid> IdProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, string> ClasseMetierProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, bool?> EstIterableProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, bool?> EstIterableMultiPeriodeProperty;

    #region Constructeurs

    static VersionFormeClasseMetierView()
    {
      VersionFormeClasseMetierViewInstance = new EntityInstanceProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView>();

      IdProperty = new EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, System.Guid>("Id");
      ClasseMetierProperty = new EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, string>("ClasseMetier");
      EstIterableProperty = new EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, bool?>("EstIterable");
      EstIterableMultiPeriodeProperty = new EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, bool?>("EstIterableMultiPeriode");
    }

    #endregion

    #region GeneratedCode

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid Id
    {
      get { return GetValue(IdProperty); }
      set { SetValue(IdProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string ClasseMetier
    {
      get { return GetValue(ClasseMetierProperty); }
      set { SetValue(ClasseMetierProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? EstIterable
    {
      get { return GetValue(EstIterableProperty); }
      set { SetValue(EstIterableProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? EstIterableMultiPeriode
    {
      get { return GetValue(EstIterableMultiPeriodeProperty); }
      set { SetValue(EstIterableMultiPeriodeProperty, value); }
    }

    #endregion
  }
}
