namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.VerrouillageMouvements
{
  public partial class VerrouillageMouvementsUIView : Lanlavik.Windows.Data.EntityViewBase<VerrouillageMouvementsUI>
  {
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<VerrouillageMouvementsUI, VerrouillageMouvementsUIView> VerrouillageMouvementsUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<VerrouillageMouvementsUI, VerrouillageMouvementsUIView>();
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VerrouillageMouvementsUI, VerrouillageMouvementsUIView, System.Guid> ExerciceIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VerrouillageMouvementsUI, VerrouillageMouvementsUIView, System.Guid>("ExerciceId");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VerrouillageMouvementsUI, VerrouillageMouvementsUIView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VerrouillageMouvementsUI, VerrouillageMouvementsUIView, System.Guid>("DossierId");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VerrouillageMouvementsUI, VerrouillageMouvementsUIView, bool?> EstVerrouillageProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VerrouillageMouvementsUI, VerrouillageMouvementsUIView, bool?>("EstVerrouillage");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VerrouillageMouvementsUI, VerrouillageMouvementsUIView, System.DateTime?> DateDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VerrouillageMouvementsUI, VerrouillageMouvementsUIView, System.DateTime?>("DateDebut");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VerrouillageMouvementsUI, VerrouillageMouvementsUIView, System.DateTime?> DateFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VerrouillageMouvementsUI, VerrouillageMouvementsUIView, System.DateTime?>("DateFin");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VerrouillageMouvementsUI, VerrouillageMouvementsUIView, string> CompteDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VerrouillageMouvementsUI, VerrouillageMouvementsUIView, string>("CompteDebut");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VerrouillageMouvementsUI, VerrouillageMouvementsUIView, string> CompteFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VerrouillageMouvementsUI, VerrouillageMouvementsUIView, string>("CompteFin");
    
    public VerrouillageMouvementsUIView() 
            : base()
    {
      Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteIntervalleLookupModule.LookupEvents[CompteDebutProperty].Initialize += VerrouillageMouvementsCompteDebutUIView_Initialize;
      Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteIntervalleLookupModule.LookupEvents[CompteFinProperty].Initialize += VerrouillageMouvementsCompteFinUIView_Initialize;
    }
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid ExerciceId
    {
      get
      {
        return GetValue(ExerciceIdProperty);
      }
      set
      {
        SetValue(ExerciceIdProperty, value);
      }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid DossierId
    {
      get
      {
        return GetValue(DossierIdProperty);
      }
      set
      {
        SetValue(DossierIdProperty, value);
      }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? EstVerrouillage
    {
      get
      {
        return GetValue(EstVerrouillageProperty);
      }
      set
      {
        SetValue(EstVerrouillageProperty, value);
      }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.DateTime? DateDebut
    {
      get
      {
        return GetValue(DateDebutProperty);
      }
      set
      {
        SetValue(DateDebutProperty, value);
      }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.DateTime? DateFin
    {
      get
      {
        return GetValue(DateFinProperty);
      }
      set
      {
        SetValue(DateFinProperty, value);
      }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string CompteDebut
    {
      get
      {
        return GetValue(CompteDebutProperty);
      }
      set
      {
        SetValue(CompteDebutProperty, value);
      }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string CompteFin
    {
      get
      {
        return GetValue(CompteFinProperty);
      }
      set
      {
        SetValue(CompteFinProperty, value);
      }
    }
  }
}
