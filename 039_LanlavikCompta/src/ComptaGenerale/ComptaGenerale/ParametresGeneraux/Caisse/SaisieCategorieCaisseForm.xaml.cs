/*
 * Hosts the cash category entry screen as a form that builds its XAML content and then attaches a
 * module made by the module factory. The Module property returns that module with its concrete
 * type.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse
{
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Media.Animation;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieCategorieCaisse;
  using Lanlavik.Windows;
  using Lanlavik.Windows.Data;
  using Lanlavik.Windows.Data.Internal;

  /// <summary>
  /// SaisieCategorieCaisseForm
  /// </summary>
  public partial class SaisieCategorieCaisseForm : Progiciel.Windows.UIForm
  {
    private void InitializeModule()
    {
      // The module is stored in the inherited InternalModule, which the Module property reads
      // back.
      this.InternalModule = UIModuleFactory.CreateModule<SaisieCategorieCaisseModule>();
    }

    /// <summary>
    /// Module de l'écran SaisieCategorieCaisseModule
    /// </summary>
    public SaisieCategorieCaisseModule Module
    {
      get
      {
        // The cast throws if InternalModule holds a module of another type, and returns null if it
        // was never set.
        return (SaisieCategorieCaisseModule)this.InternalModule;
      }
    }

    /// <summary>
    /// Constructeur
    /// </summary>
    public SaisieCategorieCaisseForm()
    {
      InitializeComponent();
      // Runs after InitializeComponent, so the module is attached only once the XAML content
      // exists.
      this.InitializeModule();
    }
  }
}
