using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVA
{
  public class TypeTauxTVAView : EntityViewBase<TypeTauxTVA>
  {
    /// <summary>
    /// Le code du type de taux
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string Code
    {
      get
      {
        return this.GetValue<string>(CodeProperty);
      }
      set
      {
        this.SetValue<string>(CodeProperty, value);
      }
    }

    /// <summary>
    /// Definit la date de debut de validité
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.DateTime> DateDebutValidite
    {
      get
      {
        return this.GetValue<System.Nullable<System.DateTime>>(DateDebutValiditeProperty);
      }
      set
      {
        this.SetValue<System.Nullable<System.DateTime>>(DateDebutValiditeProperty, value);
      }
    }

    /// <summary>
    /// Definit la date de fin de validité
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.DateTime> DateFinValidite
    {
      get
      {
        return this.GetValue<System.Nullable<System.DateTime>>(DateFinValiditeProperty);
      }
      set
      {
        this.SetValue<System.Nullable<System.DateTime>>(DateFinValiditeProperty, value);
      }
    }

    /// <summary>
    /// Détermine si le type est importé
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<bool> EstEnvoye
    {
      get
      {
        return this.GetValue<System.Nullable<bool>>(EstEnvoyeProperty);
      }
      set
      {
        this.SetValue<System.Nullable<bool>>(EstEnvoyeProperty, value);
      }
    }

    /// <summary>
    /// Le libéllé du type de taux
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string Libelle
    {
      get
      {
        return this.GetValue<string>(LibelleProperty);
      }
      set
      {
        this.SetValue<string>(LibelleProperty, value);
      }
    }

    /// <summary>
    /// Recuperer le code d'un territoire quand on est dans un type de taux importé
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string TerritoireTVACode
    {
      get
      {
        return this.GetValue<string>(TerritoireTVACodeProperty);
      }
      set
      {
        this.SetValue<string>(TerritoireTVACodeProperty, value);
      }
    }

    /// <summary>
    /// Liste des valeurs du type de taux de TVA
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public ListView<ValeurTauxTVAView> ListeValeurTauxTVA
    {
      get
      {
        return this.GetValue<ListView<ValeurTauxTVAView>>(ListeValeurTauxTVAProperty);
      }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<TypeTauxTVA, TypeTauxTVAView> TypeTauxTVAViewInstance;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string> CodeProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, System.Nullable<System.DateTime>> DateDebutValiditeProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, System.Nullable<System.DateTime>> DateFinValiditeProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, System.Nullable<bool>> EstEnvoyeProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string> LibelleProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string> TerritoireTVACodeProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityListProperty<TypeTauxTVA, TypeTauxTVAView, ValeurTauxTVA, ValeurTauxTVAView> ListeValeurTauxTVAProperty;
    static TypeTauxTVAView()
    {
      TypeTauxTVAViewInstance = new EntityInstanceProperty<TypeTauxTVA, TypeTauxTVAView>();
      CodeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string>("Code");
      DateDebutValiditeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, System.Nullable<System.DateTime>>("DateDebutValidite");
      DateFinValiditeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, System.Nullable<System.DateTime>>("DateFinValidite");
      EstEnvoyeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, System.Nullable<bool>>("EstEnvoye");
      LibelleProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string>("Libelle");
      TerritoireTVACodeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string>("TerritoireTVACode");
      ListeValeurTauxTVAProperty = new EntityListProperty<TypeTauxTVA, TypeTauxTVAView, ValeurTauxTVA, ValeurTauxTVAView>("ListeValeurTauxTVA");
      TypeTauxTVAViewInstance.SetDefaultValues += TypeTauxTVAViewInstance_SetDefaultValues;
    }
    private static void TypeTauxTVAViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<TypeTauxTVA, TypeTauxTVAView> e)
    {
      if (e.NewEntity.ListeValeurTauxTVA == null)
      {
        e.NewEntity.ListeValeurTauxTVA = new System.Collections.Generic.List<ValeurTauxTVA>();
      }
    }
  }
}
