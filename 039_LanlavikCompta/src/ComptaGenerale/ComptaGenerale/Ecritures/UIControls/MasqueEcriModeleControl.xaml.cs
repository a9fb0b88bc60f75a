using System.Windows;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIControls;

/// <summary>
/// Permet la sélection du masque de saisie d'une écriture modèle.
/// </summary>
public partial class MasqueEcriModeleControl
{
    /// <summary>
    /// Masque de saisie des écritures modèles.
    /// </summary>
    public static readonly DependencyProperty
        MasqueSaisieProperty = DependencyProperty.Register("MasqueSaisie",
        typeof(MasqueSaisieEcriture), typeof(MasqueEcriModeleControl),
        new FrameworkPropertyMetadata(default(MasqueSaisieEcriture),
            FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    /// <summary>
    /// Masque de saisie des écritures modèles.
    /// </summary>
    public MasqueSaisieEcriture MasqueSaisie
    {
        get => (MasqueSaisieEcriture)GetValue(MasqueSaisieProperty);
        set => SetValue(MasqueSaisieProperty, value);
    }


    public MasqueEcriModeleControl()
    {
        InitializeComponent();
        // Only the inner control gets this as its DataContext, so its bindings reach MasqueSaisie
        // while this control keeps the DataContext inherited from its parent. MasqueSaisie binds
        // two-way by default, so the chosen mask flows back without Mode=TwoWay.
        x_MasqueSaisieControl.DataContext = this;
    }
}
