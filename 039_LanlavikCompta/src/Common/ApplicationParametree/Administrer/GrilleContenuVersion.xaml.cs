/*
 * Hosts a grid of VersionElementView items in a WPF user control and exposes its settings as
 * dependency properties that a parent view can set or bind. Most of these properties only store a
 * value and have no change callback. Five boolean ones drive column visibility instead: each
 * callback maps true to Visible and false to Collapsed and hands the result to
 * FunctionManager.SetOverrideVisibility for one named column. Those column fields are assigned by
 * InitializeComponent in the constructor, so the callbacks depend on it having run.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Interaction logic for GrilleContenuVersion.xaml
  /// </summary>
  public partial class GrilleContenuVersion : UserControl
  {
    #region Constructeur
    public GrilleContenuVersion()
    {
        // Builds the elements from the markup and assigns the x-prefixed column fields that the
        // visibility callbacks read, so it has to run before any of those properties change.
        InitializeComponent();
    }
    #endregion

    #region Propriétés

    /// <summary>
    /// Registered with a null callback, so the default is null and setting a menu triggers nothing
    /// in this class.
    /// </summary>
    public static readonly DependencyProperty ContextMenuGrilleProperty = DependencyProperty.Register("ContextMenuGrille", typeof(ContextMenu), typeof(GrilleContenuVersion), new UIPropertyMetadata((PropertyChangedCallback)(null)));
    public ContextMenu ContextMenuGrille
    {
        get { return (ContextMenu)GetValue(ContextMenuGrilleProperty); }
        set { SetValue(ContextMenuGrilleProperty, value); }
    }

    /// <summary>
    /// Holds the VersionElementView items; the default is null and replacing the list runs no code
    /// here.
    /// </summary>
    public static readonly DependencyProperty ListeContenuVersionProperty = DependencyProperty.Register("ListeContenuVersion", typeof(ListView<VersionElementView>), typeof(GrilleContenuVersion), new UIPropertyMetadata((PropertyChangedCallback)(null)));
    public ListView<VersionElementView> ListeContenuVersion
    {
        get { return (ListView<VersionElementView>)GetValue(ListeContenuVersionProperty); }
        set { SetValue(ListeContenuVersionProperty, value); }
    }

    public static readonly DependencyProperty LibelleProperty = DependencyProperty.Register("Libelle", typeof(string), typeof(GrilleContenuVersion), new UIPropertyMetadata((PropertyChangedCallback)(null)));
    public string Libelle
    {
        get { return (string)GetValue(LibelleProperty); }
        set { SetValue(LibelleProperty, value); }
    }

    /// <summary>
    /// The default is false and WPF runs the callback only when the value actually changes, so a
    /// control left at false never calls SetOverrideVisibility for the patch column from this code;
    /// the first call comes when true is set.
    /// </summary>
    public static readonly DependencyProperty VisibiliteModifEnCoursProperty = DependencyProperty.Register("VisibiliteModifEnCours", typeof(bool), typeof(GrilleContenuVersion), new UIPropertyMetadata(false, VisibiliteModifEnCoursChanged));
    public bool VisibiliteModifEnCours
    {
        get { return (bool)GetValue(VisibiliteModifEnCoursProperty); }
        set { SetValue(VisibiliteModifEnCoursProperty, value); }
    }
    /// <summary>
    /// One static callback serves every instance, and the sender tells which control changed.
    /// Example: setting true on one grid gives e.NewValue true, so Visible is applied to that
    /// grid's own xColonnePatch.
    /// </summary>
    private static void VisibiliteModifEnCoursChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      GrilleContenuVersion lGrilleContenuVersion = sender as GrilleContenuVersion;

      // The as-cast yields null for any object that is not this control, and then nothing is
      // applied.
      if (lGrilleContenuVersion != null)
        FunctionManager.SetOverrideVisibility(lGrilleContenuVersion.xColonnePatch, (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed);
    }

    /// <summary>
    /// Same pattern as the patch column, with false as the default.
    /// </summary>
    public static readonly DependencyProperty VisibiliteElementALivrerProperty = DependencyProperty.Register("VisibiliteElementALivrer", typeof(bool), typeof(GrilleContenuVersion), new UIPropertyMetadata(false, VisibiliteElementALivrerChanged));
    public bool VisibiliteElementALivrer
    {
        get { return (bool)GetValue(VisibiliteElementALivrerProperty); }
        set { SetValue(VisibiliteElementALivrerProperty, value); }
    }
    /// <summary>
    /// Drives xColonneALivrer: true becomes Visible, false becomes Collapsed.
    /// </summary>
    private static void VisibiliteElementALivrerChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      GrilleContenuVersion lGrilleContenuVersion = sender as GrilleContenuVersion;

      if (lGrilleContenuVersion != null)
        FunctionManager.SetOverrideVisibility(lGrilleContenuVersion.xColonneALivrer, (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed);
    }

    /// <summary>
    /// Holds a Visibility value directly instead of a bool, defaults to Visible and has no
    /// callback.
    /// </summary>
    public static readonly DependencyProperty VisibiliteEnteteGrilleProperty = DependencyProperty.Register("VisibiliteEnteteGrille", typeof(Visibility), typeof(GrilleContenuVersion), new UIPropertyMetadata(Visibility.Visible));
    public Visibility VisibiliteEnteteGrille
    {
        get { return (Visibility)GetValue(VisibiliteEnteteGrilleProperty); }
        set { SetValue(VisibiliteEnteteGrilleProperty, value); }
    }

    /// <summary>
    /// The default is false, so the deletion column is overridden only after a change away from it.
    /// </summary>
    public static readonly DependencyProperty VisibiliteColonneEstSuppressionProperty = DependencyProperty.Register("VisibiliteColonneEstSuppression", typeof(bool), typeof(GrilleContenuVersion), new UIPropertyMetadata(false, VisibiliteColonneEstSuppressionChanged));
    public bool VisibiliteColonneEstSuppression
    {
        get { return (bool)GetValue(VisibiliteColonneEstSuppressionProperty); }
        set { SetValue(VisibiliteColonneEstSuppressionProperty, value); }
    }
    /// <summary>
    /// Drives xColonneSuppr, mapping the new value the same way as the other column callbacks.
    /// </summary>
    private static void VisibiliteColonneEstSuppressionChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      GrilleContenuVersion lGrilleContenuVersion = sender as GrilleContenuVersion;

      if (lGrilleContenuVersion != null)
        FunctionManager.SetOverrideVisibility(lGrilleContenuVersion.xColonneSuppr, (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed);
    }

    /// <summary>
    /// The default is Extended; the value is only stored, since no callback is registered.
    /// </summary>
    public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register("SelectionMode", typeof(Microsoft.Windows.Controls.DataGridSelectionMode), typeof(GrilleContenuVersion), new UIPropertyMetadata(Microsoft.Windows.Controls.DataGridSelectionMode.Extended));
    public Microsoft.Windows.Controls.DataGridSelectionMode SelectionMode
    {
      get { return (Microsoft.Windows.Controls.DataGridSelectionMode)GetValue(SelectionModeProperty); }
      set { SetValue(SelectionModeProperty, value); }
    }

    /// <summary>
    /// The default is false and no callback is registered, so changing it runs no code in this
    /// class.
    /// </summary>
    public static readonly DependencyProperty AfficherAnimationChargementProperty = DependencyProperty.Register("AfficherAnimationChargement", typeof(bool), typeof(GrilleContenuVersion), new UIPropertyMetadata(false));
    public bool AfficherAnimationChargement
    {
      get { return (bool)GetValue(AfficherAnimationChargementProperty); }
      set { SetValue(AfficherAnimationChargementProperty, value); }
    }

    /// <summary>
    /// The column this property drives is xColAnomalie, as the callback below shows.
    /// </summary>
    public static readonly DependencyProperty VisibiliteColonneStatutProperty = DependencyProperty.Register("VisibiliteColonneStatut", typeof(bool), typeof(GrilleContenuVersion), new UIPropertyMetadata(false, VisibiliteColonneStatutChanged));
    public bool VisibiliteColonneStatut
    {
      get { return (bool)GetValue(VisibiliteColonneStatutProperty); }
      set { SetValue(VisibiliteColonneStatutProperty, value); }
    }
    /// <summary>
    /// Applies Visible or Collapsed to xColAnomalie according to the new value.
    /// </summary>
    private static void VisibiliteColonneStatutChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      GrilleContenuVersion lGrilleContenuVersion = sender as GrilleContenuVersion;

      if (lGrilleContenuVersion != null)
        FunctionManager.SetOverrideVisibility(lGrilleContenuVersion.xColAnomalie, (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed);
    }

    /// <summary>
    /// The default is false, so the modification-date column is overridden only once the value
    /// changes.
    /// </summary>
    public static readonly DependencyProperty VisibiliteColonneDateModificationProperty = DependencyProperty.Register("VisibiliteColonneDateModification", typeof(bool), typeof(GrilleContenuVersion), new UIPropertyMetadata(false, VisibiliteColonneDateModificationChanged));
    public bool VisibiliteColonneDateModification
    {
      get { return (bool)GetValue(VisibiliteColonneDateModificationProperty); }
      set { SetValue(VisibiliteColonneDateModificationProperty, value); }
    }
    /// <summary>
    /// Drives xColonneDateModif: setting true applies Visible, and setting false afterwards applies
    /// Collapsed.
    /// </summary>
    private static void VisibiliteColonneDateModificationChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      GrilleContenuVersion lGrilleContenuVersion = sender as GrilleContenuVersion;

      if (lGrilleContenuVersion != null)
        FunctionManager.SetOverrideVisibility(lGrilleContenuVersion.xColonneDateModif, (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed);
    }
    #endregion

  }
}
