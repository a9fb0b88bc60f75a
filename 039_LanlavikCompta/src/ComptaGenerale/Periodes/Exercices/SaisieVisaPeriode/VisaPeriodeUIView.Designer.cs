namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.SaisieVisaPeriode
{
  public class VisaPeriodeUIView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Periodes.VisaPeriodeUI>
  {
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.VisaPeriodeUI, VisaPeriodeUIView> VisaPeriodeUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.VisaPeriodeUI, VisaPeriodeUIView>();
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.VisaPeriodeUI, VisaPeriodeUIView, string> CommentaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.VisaPeriodeUI, VisaPeriodeUIView, string>("Commentaire");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.VisaPeriodeUI, VisaPeriodeUIView, bool?> EstPeriodeStandardProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.VisaPeriodeUI, VisaPeriodeUIView, bool?>("EstPeriodeStandard");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.VisaPeriodeUI, VisaPeriodeUIView, bool?> EstViseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.VisaPeriodeUI, VisaPeriodeUIView, bool?>("EstVise");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.VisaPeriodeUI, VisaPeriodeUIView, string> LibelleExerciceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.VisaPeriodeUI, VisaPeriodeUIView, string>("LibelleExercice");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.VisaPeriodeUI, VisaPeriodeUIView, System.Guid> PeriodeIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.VisaPeriodeUI, VisaPeriodeUIView, System.Guid>("PeriodeId");
    
    public VisaPeriodeUIView() 
            : base()
    {
    }
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string Commentaire
    {
      get
      {
        return GetValue(CommentaireProperty);
      }
      set
      {
        SetValue(CommentaireProperty, value);
      }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? EstPeriodeStandard
    {
      get
      {
        return GetValue(EstPeriodeStandardProperty);
      }
      set
      {
        SetValue(EstPeriodeStandardProperty, value);
      }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? EstVise
    {
      get
      {
        return GetValue(EstViseProperty);
      }
      set
      {
        SetValue(EstViseProperty, value);
      }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string LibelleExercice
    {
      get
      {
        return GetValue(LibelleExerciceProperty);
      }
      set
      {
        SetValue(LibelleExerciceProperty, value);
      }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid PeriodeId
    {
      get
      {
        return GetValue(PeriodeIdProperty);
      }
      set
      {
        SetValue(PeriodeIdProperty, value);
      }
    }
  }
}
