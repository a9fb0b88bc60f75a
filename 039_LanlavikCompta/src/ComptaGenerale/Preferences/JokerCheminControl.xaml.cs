using Lanlavik.Windows;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Common.Lookups;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
  /// <summary>
  /// Interaction logic for JokerCheminControl.xaml
  /// </summary>
  public partial class JokerCheminControl : UIControl
  {
    public JokerCheminControl()
    {
      InitializeComponent();
      
      // Runs after InitializeComponent because PART_Lookup only exists once the XAML is loaded.
      // The handler is registered against this control's own lookup instance.
      Windows.Lookups.ExternalLookupModule<JokerPreferenceExternalLookupModule, PreferenceJoker, string, JokerPreferenceParametre>.LookupEvents[PART_Lookup].Initialize += JokerCheminControl_Initialize;
    }

    public Guid RubriqueId
    {
      get;
      set;
    }

    #region Properties

    /// <summary>
    /// Le chemin en "dur" du joker
    /// </summary>
    public string Text
    {
      // Defaults to an empty string, never null, until set.
      get { return (string)GetValue(TextProperty); }
      set { SetValue(TextProperty, value); }
    }

    #endregion Properties

    #region Statement

    /// <summary>
    /// Identify the <see cref="Text"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty TextProperty =
      DependencyProperty.Register(
                                    "Text",
                                    typeof(string),
                                    typeof(JokerCheminControl),
                                    new PropertyMetadata(string.Empty)
                                    );

    #endregion Statement

    #region Events

    /// <summary>
    /// Passe de l'identifiant de la rubrique pour charger la lookup correspondante.
    /// </summary>
    private void JokerCheminControl_Initialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<JokerPreferenceParametre> e)
    {
      // RubriqueId is read only when the lookup initializes, so it must be set before then. If it
      // is never set, the lookup is filtered by Guid.Empty.
      e.Params.IdRubrique = RubriqueId;
    }

    /// <summary>
    /// Exécution de la commande, et passage du control à la méthode.
    /// </summary>
    private void PART_BoutonChemin_Click(object sender, RoutedEventArgs e)
    {
      // Command must be assigned before the button is clicked. The button itself is passed as the
      // parameter.
      Command.Execute(sender);
    }

    /// <summary>
    /// La commande du bouton chemin.
    /// </summary>
    public ICommand Command
    {
      get;
      set;
    }

    #endregion Events
  }
}
