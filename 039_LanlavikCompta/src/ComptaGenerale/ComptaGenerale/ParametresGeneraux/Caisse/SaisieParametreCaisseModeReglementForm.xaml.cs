/*
 * Hosts the cash payment-method settings screen as a form that builds its XAML content and then
 * attaches a module made by the module factory. The Module property returns that module with its
 * concrete type, and the same form serves both the main-window use and the modal use chosen by the
 * module.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglement;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse
{
  /// <summary>
  /// SaisieParametreCaisseModeReglementForm
  /// </summary>
  public partial class SaisieParametreCaisseModeReglementForm : Progiciel.Windows.UIForm
  {
    private void InitializeModule()
    {
      // The module is stored in the inherited InternalModule, which the Module property reads
      // back.
      this.InternalModule = UIModuleFactory.CreateModule<SaisieParametreCaisseModeReglementModule>();
    }

    /// <summary>
    /// Module de l'écran SaisieParametreCaisseModeReglementModule
    /// </summary>
    public SaisieParametreCaisseModeReglementModule Module
    {
      get
      {
        // The cast throws if InternalModule holds a module of another type, and returns null if it
        // was never set.
        return (SaisieParametreCaisseModeReglementModule)this.InternalModule;
      }
    }

    /// <summary>
    /// Constructeur
    /// </summary>
    public SaisieParametreCaisseModeReglementForm()
    {
      InitializeComponent();
      // Runs after InitializeComponent, so the module is attached only once the XAML content
      // exists.
      this.InitializeModule();
    }
  }
}
