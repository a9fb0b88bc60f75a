using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
  /// <summary>
  /// Vue de propriétés pour l'entité BrancheFeuilTrvProp.
  /// </summary>
  public class BrancheFeuilTrvPropView : EntityViewBase<BrancheFeuilTrvProp>
  {
    /// <summary>
    /// Descripteur statique de la propriété BrancheFeuilTrvPropViewInstance.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView> BrancheFeuilTrvPropViewInstance = new EntityInstanceProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView>();


    /// <summary>
    /// Descripteur statique de la propriété BrancheId.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Guid> BrancheIdProperty = new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Guid>("BrancheId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid BrancheId
    {
      get { return GetValue(BrancheIdProperty); }
      set { SetValue(BrancheIdProperty, value); }
    }


    /// <summary>
    /// Descripteur statique de la propriété CaracteristiqueOrigineId.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, OrigineVersionProgTravail> CaracteristiqueOrigineIdProperty = new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, OrigineVersionProgTravail>("CaracteristiqueOrigineId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public OrigineVersionProgTravail CaracteristiqueOrigineId
    {
      get { return GetValue(CaracteristiqueOrigineIdProperty); }
      set { SetValue(CaracteristiqueOrigineIdProperty, value); }
    }


    /// <summary>
    /// Descripteur statique de la propriété CodeFeuilTrv.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.String> CodeFeuilTrvProperty = new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.String>("CodeFeuilTrv");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.String CodeFeuilTrv
    {
      get { return GetValue(CodeFeuilTrvProperty); }
      set { SetValue(CodeFeuilTrvProperty, value); }
    }


    /// <summary>
    /// Descripteur statique de la propriété EstActifActuAuto.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Nullable<System.Boolean>> EstActifActuAutoProperty = new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Nullable<System.Boolean>>("EstActifActuAuto");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.Boolean> EstActifActuAuto
    {
      get { return GetValue(EstActifActuAutoProperty); }
      set { SetValue(EstActifActuAutoProperty, value); }
    }


    /// <summary>
    /// Descripteur statique de la propriété EstActifImportBalanceApresActu.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Nullable<System.Boolean>> EstActifImportBalanceApresActuProperty = new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Nullable<System.Boolean>>("EstActifImportBalanceApresActu");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.Boolean> EstActifImportBalanceApresActu
    {
      get { return GetValue(EstActifImportBalanceApresActuProperty); }
      set { SetValue(EstActifImportBalanceApresActuProperty, value); }
    }


    /// <summary>
    /// Descripteur statique de la propriété EstActifImportBalanceAvantActu.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Nullable<System.Boolean>> EstActifImportBalanceAvantActuProperty = new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Nullable<System.Boolean>>("EstActifImportBalanceAvantActu");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.Boolean> EstActifImportBalanceAvantActu
    {
      get { return GetValue(EstActifImportBalanceAvantActuProperty); }
      set { SetValue(EstActifImportBalanceAvantActuProperty, value); }
    }


    /// <summary>
    /// Descripteur statique de la propriété EstActifImportGLAuto.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Nullable<System.Boolean>> EstActifImportGLAutoProperty = new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Nullable<System.Boolean>>("EstActifImportGLAuto");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.Boolean> EstActifImportGLAuto
    {
      get { return GetValue(EstActifImportGLAutoProperty); }
      set { SetValue(EstActifImportGLAutoProperty, value); }
    }


    /// <summary>
    /// Descripteur statique de la propriété EstActifRepriseN1.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Nullable<System.Boolean>> EstActifRepriseN1Property = new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Nullable<System.Boolean>>("EstActifRepriseN1");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.Boolean> EstActifRepriseN1
    {
      get { return GetValue(EstActifRepriseN1Property); }
      set { SetValue(EstActifRepriseN1Property, value); }
    }


    /// <summary>
    /// Descripteur statique de la propriété EstNonImprimable.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Nullable<System.Boolean>> EstNonImprimableProperty = new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Nullable<System.Boolean>>("EstNonImprimable");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.Boolean> EstNonImprimable
    {
      get { return GetValue(EstNonImprimableProperty); }
      set { SetValue(EstNonImprimableProperty, value); }
    }


    /// <summary>
    /// Descripteur statique de la propriété FeuilTrvActionDefautId.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Nullable<FeuilTrvActionDefaut>> FeuilTrvActionDefautIdProperty = new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Nullable<FeuilTrvActionDefaut>>("FeuilTrvActionDefautId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<FeuilTrvActionDefaut> FeuilTrvActionDefautId
    {
      get { return GetValue(FeuilTrvActionDefautIdProperty); }
      set { SetValue(FeuilTrvActionDefautIdProperty, value); }
    }


    /// <summary>
    /// Descripteur statique de la propriété FeuilTrvId.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Guid> FeuilTrvIdProperty = new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Guid>("FeuilTrvId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid FeuilTrvId
    {
      get { return GetValue(FeuilTrvIdProperty); }
      set { SetValue(FeuilTrvIdProperty, value); }
    }


    /// <summary>
    /// Descripteur statique de la propriété IdFonctionnelFeuilTrv.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Guid> IdFonctionnelFeuilTrvProperty = new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Guid>("IdFonctionnelFeuilTrv");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid IdFonctionnelFeuilTrv
    {
      get { return GetValue(IdFonctionnelFeuilTrvProperty); }
      set { SetValue(IdFonctionnelFeuilTrvProperty, value); }
    }


    /// <summary>
    /// Descripteur statique de la propriété PerimetreId.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Guid> PerimetreIdProperty = new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Guid>("PerimetreId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid PerimetreId
    {
      get { return GetValue(PerimetreIdProperty); }
      set { SetValue(PerimetreIdProperty, value); }
    }


    /// <summary>
    /// Descripteur statique de la propriété ProgTrvVersionId.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Guid> ProgTrvVersionIdProperty = new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, System.Guid>("ProgTrvVersionId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid ProgTrvVersionId
    {
      get { return GetValue(ProgTrvVersionIdProperty); }
      set { SetValue(ProgTrvVersionIdProperty, value); }
    }


    /// <summary>
    /// Descripteur statique de la propriété TypeFeuille.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, TypeFeuilTrv> TypeFeuilleProperty = new EntityValueProperty<BrancheFeuilTrvProp, BrancheFeuilTrvPropView, TypeFeuilTrv>("TypeFeuille");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public TypeFeuilTrv TypeFeuille
    {
      get { return GetValue(TypeFeuilleProperty); }
      set { SetValue(TypeFeuilleProperty, value); }
    }
  }
}
