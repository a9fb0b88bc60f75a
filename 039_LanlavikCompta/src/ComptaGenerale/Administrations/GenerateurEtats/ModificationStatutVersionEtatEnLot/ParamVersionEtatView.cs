using System;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionEtatEnLot
{
  public class ParamVersionEtatView
    : GeVersionBaseView<ParamVersionEtat>
  {
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<ParamVersionEtat, ParamVersionEtatView> ParamVersionEtatViewInstance;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<ParamVersionEtat, ParamVersionEtatView, System.Guid> CaracteristiqueDomaineIdProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityListProperty<ParamVersionEtat, ParamVersionEtatView, ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView> CaracteristiqueEtatProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityListProperty<ParamVersionEtat, ParamVersionEtatView, ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView> GenerationEtatProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityListProperty<ParamVersionEtat, ParamVersionEtatView, FilterElement, FilterElementView> ListeConditionVisibiliteStandardProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityListProperty<ParamVersionEtat, ParamVersionEtatView, FilterElement, FilterElementView> ListeConditionVisibiliteDomaineProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityListProperty<ParamVersionEtat, ParamVersionEtatView, EtatForme, EtatFormeView> ListeEtatFormeProperty;

    #region Constructeurs

    static ParamVersionEtatView()
    {
      ParamVersionEtatViewInstance = new EntityInstanceProperty<ParamVersionEtat, ParamVersionEtatView>();

      CaracteristiqueDomaineIdProperty = new EntityValueProperty<ParamVersionEtat, ParamVersionEtatView, System.Guid>("CaracteristiqueDomaineId");

      CaracteristiqueEtatProperty = new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView>("CaracteristiqueEtat");
      GenerationEtatProperty = new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView>("GenerationEtat");
      ListeConditionVisibiliteStandardProperty = new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, FilterElement, FilterElementView>("ListeConditionVisibiliteStandard");
      ListeConditionVisibiliteDomaineProperty = new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, FilterElement, FilterElementView>("ListeConditionVisibiliteDomaine");
      ListeEtatFormeProperty = new EntityListProperty<ParamVersionEtat, ParamVersionEtatView, EtatForme, EtatFormeView>("ListeEtatForme");
    }

    #endregion

    #region GeneratedCode

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid CaracteristiqueDomaineId
    {
      get { return GetValue(CaracteristiqueDomaineIdProperty); }
      set { SetValue(CaracteristiqueDomaineIdProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public ListView<ParamCaracteristiqueEtatView> CaracteristiqueEtat
    {
      get { return GetValue(CaracteristiqueEtatProperty); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public ListView<ParamCaracteristiqueEtatView> GenerationEtat
    {
      get { return GetValue(GenerationEtatProperty); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public ListView<FilterElementView> ListeConditionVisibiliteStandard
    {
      get { return GetValue(ListeConditionVisibiliteStandardProperty); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public ListView<FilterElementView> ListeConditionVisibiliteDomaine
    {
      get { return GetValue(ListeConditionVisibiliteDomaineProperty); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public ListView<EtatFormeView> ListeEtatForme
    {
      get { return GetValue(ListeEtatFormeProperty); }
    }

    #endregion
  }
}
