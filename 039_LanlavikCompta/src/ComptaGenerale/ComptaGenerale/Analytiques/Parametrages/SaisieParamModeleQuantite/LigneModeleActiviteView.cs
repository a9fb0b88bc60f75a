using System;using System.CodeDom.Compiler;using Lanlavik.Rights;using System.Windows.Controls;using Lanlavik.Windows.Data;using Lanlavik.Windows.Data.PropertyDescription;using Lanlavik.Data;using System.Collections.Generic;
using Lanlavik.Compta.Common;using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamModeleQuantite
{
/// <summary>
/// Couche View permettant de saisir une ligne de modèle quantité.
/// </summary>  
public class LigneModeleActiviteView : EntityViewBase<LigneModeleActivite>
{

    public static readonly ViewValueProperty<LigneModeleActivite, LigneModeleActiviteView, string> LibelleAxeProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityInstanceProperty<LigneModeleActivite, LigneModeleActiviteView> LigneModeleActiviteViewInstance;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityValueProperty<LigneModeleActivite, LigneModeleActiviteView, System.Guid> ModeleQuantiteIdProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityValueProperty<LigneModeleActivite, LigneModeleActiviteView, System.Guid> IdProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityValueProperty<LigneModeleActivite, LigneModeleActiviteView, string> LibelleRegroupementProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityValueProperty<LigneModeleActivite, LigneModeleActiviteView, System.Guid> AnaAxeIdProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityValueProperty<LigneModeleActivite, LigneModeleActiviteView, string> AnaAxeCodeProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityReferenceProperty<LigneModeleActivite, LigneModeleActiviteView, CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView> CodeActiviteProperty;

    static LigneModeleActiviteView()
    {
        LibelleAxeProperty = new ViewValueProperty<LigneModeleActivite, LigneModeleActiviteView, string>("LibelleAxe");
        LigneModeleActiviteViewInstance = new EntityInstanceProperty<LigneModeleActivite, LigneModeleActiviteView>();
        ModeleQuantiteIdProperty = new EntityValueProperty<LigneModeleActivite, LigneModeleActiviteView, System.Guid>("ModeleQuantiteId");
        IdProperty = new EntityValueProperty<LigneModeleActivite, LigneModeleActiviteView, System.Guid>("Id");
        LibelleRegroupementProperty = new EntityValueProperty<LigneModeleActivite, LigneModeleActiviteView, string>("LibelleRegroupement");
        AnaAxeIdProperty = new EntityValueProperty<LigneModeleActivite, LigneModeleActiviteView, System.Guid>("AnaAxeId");
        AnaAxeCodeProperty = new EntityValueProperty<LigneModeleActivite, LigneModeleActiviteView, string>("AnaAxeCode");
        CodeActiviteProperty = new EntityReferenceProperty<LigneModeleActivite, LigneModeleActiviteView, CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView>("CodeActivite");

        LibelleRegroupementProperty.MaxLength = 30;
        LigneModeleActiviteViewInstance.SetDefaultValues += LigneModeleActiviteViewInstance_SetDefaultValues;
        LigneModeleActiviteViewInstance.Validating += LigneModeleActiviteViewInstance_Validating;
    }

    public LigneModeleActiviteView()
    {
    }

    private static void LigneModeleActiviteViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<LigneModeleActivite, LigneModeleActiviteView> e)
    {
        e.NewEntity.Id = System.Guid.NewGuid();
        e.NewEntity.CodeActivite = new CodeActivite();
        //Ne dit pas à la Jasmine que les valeurs par défaut sont en dehors d'une transcation.
        e.IsRecordable = false;
    }

    public string LibelleAxe
    {
        get
        {
            return this.GetValue(LibelleAxeProperty);
        }

        set
        {
            this.SetValue(LibelleAxeProperty, value);
        }
    }

    private static void LigneModeleActiviteViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<LigneModeleActivite, LigneModeleActiviteView> e)
    {
        BusinessResult businessResult = CodeActiviteView.ControlerCodeActiviteRenseigne(e.EntityView.CodeActivite,
            BusinessErrorKindsCompta.Common.DonneeObligatoire,
            BusinessErrorResCompta.Analytique.Parametrages.ModelesQuantites.MasqueModeleActiviteObligatoire);
        e.BusinessResult.Merge(businessResult);

    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public System.Guid ModeleQuantiteId
    {
        get
        {
            return this.GetValue(ModeleQuantiteIdProperty);
        }

        set
        {
            this.SetValue(ModeleQuantiteIdProperty, value);
        }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public System.Guid Id
    {
        get
        {
            return this.GetValue(IdProperty);
        }

        set
        {
            this.SetValue(IdProperty, value);
        }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public string LibelleRegroupement
    {
        get
        {
            return this.GetValue(LibelleRegroupementProperty);
        }

        set
        {
            this.SetValue(LibelleRegroupementProperty, value);
        }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public System.Guid AnaAxeId
    {
        get
        {
            return this.GetValue(AnaAxeIdProperty);
        }

        set
        {
            this.SetValue(AnaAxeIdProperty, value);
        }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public string AnaAxeCode
    {
        get
        {
            return this.GetValue(AnaAxeCodeProperty);
        }

        set
        {
            this.SetValue(AnaAxeCodeProperty, value);
        }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView CodeActivite
    {
        get
        {
            return this.GetValue(CodeActiviteProperty);
        }
    }
}

}
