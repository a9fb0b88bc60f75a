using System.CodeDom.Compiler;
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
  public class FiltreHistoSvgGEView
    : EntityViewBase<FiltreHistoSvgGE>
  {
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<FiltreHistoSvgGE, FiltreHistoSvgGEView> FiltreHistoSvgGEViewInstance;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<FiltreHistoSvgGE, FiltreHistoSvgGEView, bool?> AfficherRemonteeSauvegardeProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<FiltreHistoSvgGE, FiltreHistoSvgGEView, bool?> AfficherSauvegardeProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<FiltreHistoSvgGE, FiltreHistoSvgGEView, System.DateTime?> DateDebutProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<FiltreHistoSvgGE, FiltreHistoSvgGEView, System.DateTime?> DateFinProperty;

    #region Constructeurs

    static FiltreHistoSvgGEView()
    {
      FiltreHistoSvgGEViewInstance = new EntityInstanceProperty<FiltreHistoSvgGE, FiltreHistoSvgGEView>();
      FiltreHistoSvgGEViewInstance.Validating += FiltreHistoSvgGEViewInstance_Validating;

      AfficherRemonteeSauvegardeProperty = new EntityValueProperty<FiltreHistoSvgGE, FiltreHistoSvgGEView, bool?>("AfficherRemonteeSauvegarde");
      AfficherSauvegardeProperty = new EntityValueProperty<FiltreHistoSvgGE, FiltreHistoSvgGEView, bool?>("AfficherSauvegarde");
      DateDebutProperty = new EntityValueProperty<FiltreHistoSvgGE, FiltreHistoSvgGEView, System.DateTime?>("DateDebut");
      DateFinProperty = new EntityValueProperty<FiltreHistoSvgGE, FiltreHistoSvgGEView, System.DateTime?>("DateFin");
    }

    #endregion

    #region Validation

    private static void FiltreHistoSvgGEViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<FiltreHistoSvgGE, FiltreHistoSvgGEView> e)
    {
      var vue = e.EntityView;
      if (vue.DateDebut.HasValue && vue.DateFin.HasValue
          && Lanlavik.DateHelper.IsGreaterThan(vue.DateDebut.Value, vue.DateFin.Value, Lanlavik.DateComparisonType.DateOnly))
      {
        var filtre = vue.Entity;
        vue.CheckBusinessError(() => filtre.DateFin, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.GenerateurEtats.HistoriqueSauvegardeGEForm.ErreurDateMinSuperieurAMax");
      }
    }

    #endregion

    #region GeneratedCode

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? AfficherRemonteeSauvegarde
    {
      get { return GetValue(AfficherRemonteeSauvegardeProperty); }
      set { SetValue(AfficherRemonteeSauvegardeProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? AfficherSauvegarde
    {
      get { return GetValue(AfficherSauvegardeProperty); }
      set { SetValue(AfficherSauvegardeProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.DateTime? DateDebut
    {
      get { return GetValue(DateDebutProperty); }
      set { SetValue(DateDebutProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.DateTime? DateFin
    {
      get { return GetValue(DateFinProperty); }
      set { SetValue(DateFinProperty, value); }
    }

    #endregion
  }
}
