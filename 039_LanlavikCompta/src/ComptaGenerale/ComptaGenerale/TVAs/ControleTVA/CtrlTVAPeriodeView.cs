using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ControleTVA
{
  public class CtrlTVAPeriodeView : EntityViewBase<CtrlTVAPeriode>
  {
    /// <summary>
    /// Identifiant unique du contrôle TVA sur la période
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.Guid> CtrlTVAId
    {
      get
      {
        return this.GetValue<System.Nullable<System.Guid>>(CtrlTVAIdProperty);
      }
      set
      {
        this.SetValue<System.Nullable<System.Guid>>(CtrlTVAIdProperty, value);
      }
    }

    /// <summary>
    /// Date de début d'alimentation
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.DateTime> DateDebutAlimentation
    {
      get
      {
        return this.GetValue<System.Nullable<System.DateTime>>(DateDebutAlimentationProperty);
      }
      set
      {
        this.SetValue<System.Nullable<System.DateTime>>(DateDebutAlimentationProperty, value);
      }
    }

    /// <summary>
    /// Date de fin d'alimentation
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.DateTime> DateFinAlimentation
    {
      get
      {
        return this.GetValue<System.Nullable<System.DateTime>>(DateFinAlimentationProperty);
      }
      set
      {
        this.SetValue<System.Nullable<System.DateTime>>(DateFinAlimentationProperty, value);
      }
    }

    /// <summary>
    /// Date de transfert de la liasse
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.DateTime> DateTransfertLiasse
    {
      get
      {
        return this.GetValue<System.Nullable<System.DateTime>>(DateTransfertLiasseProperty);
      }
      set
      {
        this.SetValue<System.Nullable<System.DateTime>>(DateTransfertLiasseProperty, value);
      }
    }

    /// <summary>
    /// Identifiant du dossier
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid DossierId
    {
      get
      {
        return this.GetValue<System.Guid>(DossierIdProperty);
      }
      set
      {
        this.SetValue<System.Guid>(DossierIdProperty, value);
      }
    }

    /// <summary>
    /// Est à nouveau exclus 
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<bool> EstANouveauExclus
    {
      get
      {
        return this.GetValue<System.Nullable<bool>>(EstANouveauExclusProperty);
      }
      set
      {
        this.SetValue<System.Nullable<bool>>(EstANouveauExclusProperty, value);
      }
    }

    /// <summary>
    /// Identifiant
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid Id
    {
      get
      {
        return this.GetValue<System.Guid>(IdProperty);
      }
      set
      {
        this.SetValue<System.Guid>(IdProperty, value);
      }
    }

    /// <summary>
    /// Nombre de jours de recherche
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<int> NombreJoursRecherche
    {
      get
      {
        return this.GetValue<System.Nullable<int>>(NombreJoursRechercheProperty);
      }
      set
      {
        this.SetValue<System.Nullable<int>>(NombreJoursRechercheProperty, value);
      }
    }

    /// <summary>
    /// Identifiant de la période
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid PeriodeId
    {
      get
      {
        return this.GetValue<System.Guid>(PeriodeIdProperty);
      }
      set
      {
        this.SetValue<System.Guid>(PeriodeIdProperty, value);
      }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<CtrlTVAPeriode, CtrlTVAPeriodeView> CtrlTVAPeriodeViewInstance;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Nullable<System.Guid>> CtrlTVAIdProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Nullable<System.DateTime>> DateDebutAlimentationProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Nullable<System.DateTime>> DateFinAlimentationProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Nullable<System.DateTime>> DateTransfertLiasseProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Guid> DossierIdProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Nullable<bool>> EstANouveauExclusProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Guid> IdProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Nullable<int>> NombreJoursRechercheProperty;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Guid> PeriodeIdProperty;
    static CtrlTVAPeriodeView()
    {
      CtrlTVAPeriodeViewInstance = new EntityInstanceProperty<CtrlTVAPeriode, CtrlTVAPeriodeView>();
      CtrlTVAIdProperty = new EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Nullable<System.Guid>>("CtrlTVAId");
      DateDebutAlimentationProperty = new EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Nullable<System.DateTime>>("DateDebutAlimentation");
      DateFinAlimentationProperty = new EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Nullable<System.DateTime>>("DateFinAlimentation");
      DateTransfertLiasseProperty = new EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Nullable<System.DateTime>>("DateTransfertLiasse");
      DossierIdProperty = new EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Guid>("DossierId");
      EstANouveauExclusProperty = new EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Nullable<bool>>("EstANouveauExclus");
      IdProperty = new EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Guid>("Id");
      NombreJoursRechercheProperty = new EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Nullable<int>>("NombreJoursRecherche");
      PeriodeIdProperty = new EntityValueProperty<CtrlTVAPeriode, CtrlTVAPeriodeView, System.Guid>("PeriodeId");
    }
  }
}
