using Lanlavik.Windows.Data;
using System;
using Lanlavik.Progiciel.Windows;
using System.Windows.Threading;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
  /// <summary>
  /// Classe du formulaire de saisie des type de convention
  /// Cette classe ne doit pas contenir de méthode avec une clause "virtual" sinon WPF ne peut pas l'initialiser
  /// </summary>
  public partial class SaisieTypeConventionForm : UIForm
  {
    #region UIForm

    ///<summary>
    ///Initialisation du module
    ///</summary>
    private void InitializeModule()
    {
      //Instanciation du module
      InternalModule = (Lanlavik.Windows.Data.Internal.IUIModule)UIModuleFactory.CreateModule<SaisieTypeConventionModule>();
    }

    /// <summary>
    /// Récupération du module instancié
    /// </summary>
    public new SaisieTypeConventionModule Module
    {
      get { return ((SaisieTypeConventionModule)InternalModule); }
    }
    #endregion

    #region Constructeur
    /// <summary>
    /// Constructeur de la classe <see cref="SaisieTypeConventionForm"/>
    /// </summary>
    public SaisieTypeConventionForm()
    {
      InitializeComponent();
      InitializeModule();

      // Deferred to Loaded priority so the filter lookup exists in the visual tree before it takes
      // focus; a direct call in the constructor would run before layout.
      Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() => 
      {
        Lanlavik.Windows.UIFocusManager.SetFocus(xFiltreTypeFlux);
      }), DispatcherPriority.Loaded);

      // Subscribed after InitializeModule, since Module is null until then and this line would
      // throw.
      Module.OnCreationTypeConvention += new EventHandler(Module_OnCreationTypeConvention);
    }

    private void Module_OnCreationTypeConvention(object sender, EventArgs e)
    {
      // Deferred so the new row is bound to the Description panel before xCode takes focus and the
      // tab is selected.
      Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
      {
        Lanlavik.Windows.UIFocusManager.SetFocus(xCode);
        Module.OngletDescriptionSelectionne = true;
      }), DispatcherPriority.Loaded);
    }

    #endregion

    #region IsScrollableDefault

    /// <summary>
    /// Indique si le conteneur du formulaire doit gérer la barre de défilement
    /// </summary>
    public override bool IsScrollableDefault
    {
      // The form manages scrolling itself, since the grid takes the star row and fills the
      // remaining height.
      get { return false; }
    }
    #endregion
  }
}
