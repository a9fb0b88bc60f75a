using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVA
{
  public class ValeurTauxTVAView : EntityViewBase<ValeurTauxTVA>
  {
    /// <summary>
    /// Date officielle de début
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.DateTime> DateDebutOfficielle
    {
      get
      {
        return this.GetValue<System.Nullable<System.DateTime>>(DateDebutOfficielleProperty);
      }
      set
      {
        this.SetValue<System.Nullable<System.DateTime>>(DateDebutOfficielleProperty, value);
      }
    }

    /// <summary>
    /// Date officielle de fin
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.DateTime> DateFinOfficielle
    {
      get
      {
        return this.GetValue<System.Nullable<System.DateTime>>(DateFinOfficielleProperty);
      }
      set
      {
        this.SetValue<System.Nullable<System.DateTime>>(DateFinOfficielleProperty, value);
      }
    }

    /// <summary>
    /// Le taux
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<decimal> Taux
    {
      get
      {
        return this.GetValue<System.Nullable<decimal>>(TauxProperty);
      }
      set
      {
        this.SetValue<System.Nullable<decimal>>(TauxProperty, value);
      }
    }

    /// <summary>
    /// Type de taux TVA
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string TypeTauxTVACode
    {
      get
      {
        return this.GetValue<string>(TypeTauxTVACodeProperty);
      }
      set
      {
        this.SetValue<string>(TypeTauxTVACodeProperty, value);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<ValeurTauxTVA, ValeurTauxTVAView> ValeurTauxTVAViewInstance;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, System.Nullable<System.DateTime>> DateDebutOfficielleProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, System.Nullable<System.DateTime>> DateFinOfficielleProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, System.Nullable<decimal>> TauxProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, string> TypeTauxTVACodeProperty;
    static ValeurTauxTVAView()
    {
      ValeurTauxTVAViewInstance = new EntityInstanceProperty<ValeurTauxTVA, ValeurTauxTVAView>();
      DateDebutOfficielleProperty = new EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, System.Nullable<System.DateTime>>("DateDebutOfficielle");
      DateFinOfficielleProperty = new EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, System.Nullable<System.DateTime>>("DateFinOfficielle");
      TauxProperty = new EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, System.Nullable<decimal>>("Taux");
      TypeTauxTVACodeProperty = new EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, string>("TypeTauxTVACode");
      Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Numerique.ParametrerPropertyTaux(TauxProperty, 2);
    }
  }
}
