using System;using System.CodeDom.Compiler;using Lanlavik.Rights;using System.Windows.Controls;using Lanlavik.Windows.Data;using Lanlavik.Windows.Data.PropertyDescription;using Lanlavik.Data;using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamQuantite
{
/// <summary>
/// Couche View pour la vue de saisie de la fiche quantité
/// </summary>  
public class QuantiteView : EntityViewBase<Quantite>
{

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityInstanceProperty<Quantite, QuantiteView> QuantiteViewInstance;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityValueProperty<Quantite, QuantiteView, System.Guid> IdProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityValueProperty<Quantite, QuantiteView, string> CodeProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityValueProperty<Quantite, QuantiteView, string> LibelleProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityValueProperty<Quantite, QuantiteView, System.Guid> ExerciceIdProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityValueProperty<Quantite, QuantiteView, System.Nullable<NumeroQuantite>> NumeroQuantiteProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityValueProperty<Quantite, QuantiteView, System.Nullable<bool>> EstCumulableProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityValueProperty<Quantite, QuantiteView, string> UniteCodeProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityValueProperty<Quantite, QuantiteView, string> FormatProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityValueProperty<Quantite, QuantiteView, System.Nullable<System.Guid>> QuantiteReportIdProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityValueProperty<Quantite, QuantiteView, System.Guid> DossierIdProperty;

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public static readonly EntityValueProperty<Quantite, QuantiteView, System.Nullable<int>> DomaineIdProperty;

    static QuantiteView()
    {
        // Attributs
        QuantiteViewInstance = new EntityInstanceProperty<Quantite, QuantiteView>();
        IdProperty = new EntityValueProperty<Quantite, QuantiteView, System.Guid>("Id");
        CodeProperty = new EntityValueProperty<Quantite, QuantiteView, string>("Code");
        LibelleProperty = new EntityValueProperty<Quantite, QuantiteView, string>("Libelle");
        ExerciceIdProperty = new EntityValueProperty<Quantite, QuantiteView, System.Guid>("ExerciceId");
        NumeroQuantiteProperty = new EntityValueProperty<Quantite, QuantiteView, System.Nullable<NumeroQuantite>>("NumeroQuantite");
        EstCumulableProperty = new EntityValueProperty<Quantite, QuantiteView, System.Nullable<bool>>("EstCumulable");
        UniteCodeProperty = new EntityValueProperty<Quantite, QuantiteView, string>("UniteCode");
        FormatProperty = new EntityValueProperty<Quantite, QuantiteView, string>("Format");
        QuantiteReportIdProperty = new EntityValueProperty<Quantite, QuantiteView, System.Nullable<System.Guid>>("QuantiteReportId");
        DossierIdProperty = new EntityValueProperty<Quantite, QuantiteView, System.Guid>("DossierId");
        DomaineIdProperty = new EntityValueProperty<Quantite, QuantiteView, System.Nullable<int>>("DomaineId");
        QuantiteViewInstance.Validating += QuantiteViewInstance_Validating;
        UniteCodeProperty.Changed += UniteCodeProperty_Changed;
        FormatProperty.Changing += FormatProperty_Changing;
        CodeProperty.MaxLength = QuantiteRules.CodeLongueurMaximale;
        CodeProperty.CharacterCasing = CharacterCasing.Upper;
        CodeProperty.FilterChar = QuantiteRules.CaracteresAlphaNumeriques;

    }

    public QuantiteView()
    {
    }

    [Lanlavik.Data.DependOn("IsAdding")]
    [Lanlavik.Data.DependOn("IsAdded")]
    public Lanlavik.Rights.RightType EstCodeModifiableRightType
    {
        get
        {
            if (this.IsAdding)
            {
                return Lanlavik.Rights.RightType.Update;
            }
            else
            {
                return Lanlavik.Rights.RightType.ReadOnly;
            }
        }
    }

    /// <summary>
    /// Fournisseur de données pour rechercher des unités appartenant
    /// au dossier courant.
    /// </summary>
    public UniteDataProvider UniteProvider
    {
        get
        {
            return Module.InstanceFor(UniteDataProvider.DataProviderDescription);
        }
    }

    private static void UniteCodeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Quantite, QuantiteView, string> e)
    {
        if (e.CurrentValue != null && !string.IsNullOrEmpty(e.CurrentValue))
        {
            BusinessResult<Entités.Unite> businessResult = e.EntityView.UniteProvider.DonneUniteParCode(e.CurrentValue);
            if (e.EntityView.CheckBusinessResult(businessResult) && businessResult.Value != null)
            {
                e.EntityView.Format = businessResult.Value.Format;
            }
            else
            {
                e.EntityView.Format = String.Empty;
            }
        }
    }

    private static void FormatProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Quantite, QuantiteView, string> e)
    {
        e.BusinessResult.Merge(QuantiteRules.ControlerValeurFormat(e.EntityView.UpdatingEntity, e.ProposedValue));
    }

    private static void QuantiteViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<Quantite, QuantiteView> e)
    {
        BusinessResult businessResult = QuantiteRules.ControlerQuantite(e.EntityView.UpdatingEntity);
        e.BusinessResult.Merge(businessResult);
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
    public string Code
    {
        get
        {
            return this.GetValue(CodeProperty);
        }

        set
        {
            this.SetValue(CodeProperty, value);
        }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public string Libelle
    {
        get
        {
            return this.GetValue(LibelleProperty);
        }

        set
        {
            this.SetValue(LibelleProperty, value);
        }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public System.Guid ExerciceId
    {
        get
        {
            return this.GetValue(ExerciceIdProperty);
        }

        set
        {
            this.SetValue(ExerciceIdProperty, value);
        }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public System.Nullable<NumeroQuantite> NumeroQuantite
    {
        get
        {
            return this.GetValue(NumeroQuantiteProperty);
        }

        set
        {
            this.SetValue(NumeroQuantiteProperty, value);
        }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public System.Nullable<bool> EstCumulable
    {
        get
        {
            return this.GetValue(EstCumulableProperty);
        }

        set
        {
            this.SetValue(EstCumulableProperty, value);
        }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public string UniteCode
    {
        get
        {
            return this.GetValue(UniteCodeProperty);
        }

        set
        {
            this.SetValue(UniteCodeProperty, value);
        }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public string Format
    {
        get
        {
            return this.GetValue(FormatProperty);
        }

        set
        {
            this.SetValue(FormatProperty, value);
        }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public System.Nullable<System.Guid> QuantiteReportId
    {
        get
        {
            return this.GetValue(QuantiteReportIdProperty);
        }

        set
        {
            this.SetValue(QuantiteReportIdProperty, value);
        }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public System.Guid DossierId
    {
        get
        {
            return this.GetValue(DossierIdProperty);
        }

        set
        {
            this.SetValue(DossierIdProperty, value);
        }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]  
    public System.Nullable<int> DomaineId
    {
        get
        {
            return this.GetValue(DomaineIdProperty);
        }

        set
        {
            this.SetValue(DomaineIdProperty, value);
        }
    }
}

}
