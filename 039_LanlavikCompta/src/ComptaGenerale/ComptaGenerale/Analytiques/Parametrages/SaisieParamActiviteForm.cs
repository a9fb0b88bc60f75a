/*
 * Sets up a form that creates its own module when constructed and links the xNavFiltreSecondaire
 * navigator to the xGridActivites grid.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
  public partial class SaisieParamActiviteForm : Lanlavik.Progiciel.Windows.UIForm
  {
    private void InitializeModule()
    {
#pragma warning disable 618
      // The Module property reads this value back, so the form has a module from construction
      // onward.
      this.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<SaisieParamActiviteModule>();
#pragma warning restore 618
    }

    /// <summary>
    /// Accès au module associé à l'Ucseran
    /// </summary>
    public new SaisieParamActiviteModule Module
    {
      get
      {
        // Throws InvalidCastException if InternalModule holds another module type, and returns
        // null if none is set.
        return (SaisieParamActiviteModule)base.InternalModule;
      }
      set
      {
        base.InternalModule = value;
      }
    }

    public SaisieParamActiviteForm()
    {
      InitializeComponent();
      InitializeModule();

      this.xNavFiltreSecondaire.LinkedDataGrid = this.xGridActivites;
    }
  }
}
