/*
 * Provides a comment block control with two text areas, one for the accumulated comments and one
 * for a comment line, both linked to the control's own dependency properties. Its parts are shown,
 * hidden or made editable through right-type overrides. The constructor wires these links and
 * subscribes to data context changes. The handler enables the inner control only when a data
 * context exists, and overrides the rights of the rows and blocks based on Historise and
 * AfficheBlocs as they are at that moment. RetourDroitInitial sets the comments area's right and,
 * through its change callback, gives the comment line the opposite right, while a modify-comment
 * button takes its right from CorrigerCommentaireRightType.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Rights;


namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.UIControls
{
  /// <summary>
  /// Logique d'interaction pour AssociesBlocnotesControl.xaml
  /// </summary>
  public partial class AssociesBlocnotesControl : Lanlavik.Windows.UIControl
  {
    #region Déclarations
    /// <summary>
    /// Holds the full comment text. Like every property here it binds two way by default, so a
    /// binding on it writes edits back to its source without setting Mode.
    /// </summary>
    public static readonly DependencyProperty CommentairesProperty =
      DependencyProperty.Register("Commentaires", typeof(String), typeof(AssociesBlocnotesControl),
       new FrameworkPropertyMetadata(string.Empty,
         FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    public static readonly DependencyProperty LigneCommentaireProperty =
     DependencyProperty.Register("LigneCommentaire", typeof(String), typeof(AssociesBlocnotesControl),
       new FrameworkPropertyMetadata(string.Empty,
         FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    /// <summary>
    /// Indique si on doit historiser le commentaire ou le remplacer.
    /// </summary>
    public static readonly DependencyProperty HistoriseProperty =
     DependencyProperty.Register("Historise", typeof(Boolean), typeof(AssociesBlocnotesControl),
       new FrameworkPropertyMetadata(true,
         FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    /// <summary>
    /// Indique si on doit afficher les bocs ou pas.
    /// </summary>
    public static readonly DependencyProperty AfficheBlocsProperty =
     DependencyProperty.Register("AfficheBlocs", typeof(Boolean), typeof(AssociesBlocnotesControl),
       new FrameworkPropertyMetadata(true,
         FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    /// <summary>
    /// Right given to the comments area. The default ReadOnly raises no change, so
    /// RetourDroitInitialChanged first runs only when a different value is set.
    /// </summary>
    public static readonly DependencyProperty RetourDroitInitialProperty =
     DependencyProperty.Register("RetourDroitInitial", typeof(RightType), typeof(AssociesBlocnotesControl),
       new FrameworkPropertyMetadata(RightType.ReadOnly,
         FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, RetourDroitInitialChanged));

    /// <summary>
    /// Right applied to the modify-comment button through the binding made in the constructor; the
    /// default is Hidden.
    /// </summary>
    public static readonly DependencyProperty CorrigerCommentaireRightTypeProperty =
     DependencyProperty.Register("CorrigerCommentaireRightType", typeof(RightType), typeof(AssociesBlocnotesControl),
       new FrameworkPropertyMetadata(RightType.Hidden,
         FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
    #endregion

    #region Constructeur
    public AssociesBlocnotesControl()
    {
      InitializeComponent();

      // The inner control gets this control as its data context, so its bindings resolve against
      // these properties. The outer data context set by the parent stays free to trigger
      // CommentaireControl_DataContextChanged.
      xCommentaireControl.DataContext = this;

      this.CreateDataLink(this.xLignesCommentaire, ExtendedRichTextBox.FormatedTextProperty, "LigneCommentaire");

      this.CreateDataLink(this.xCommentaires, ExtendedRichTextBox.FormatedTextProperty, "Commentaires");

      // The comments area takes its right override from RetourDroitInitial.
      this.CreateDataLink(this.xCommentaires, FunctionManager.OverrideRightTypeProperty, "RetourDroitInitial");

      this.DataContextChanged += new DependencyPropertyChangedEventHandler(CommentaireControl_DataContextChanged);

      this.xActionModifierCommentaire.Command = ModifierCommentaireCommand;
      // The binding's source is this control itself, not the data context, so the button follows
      // CorrigerCommentaireRightType whatever the parent supplies.
      BindingOperations.SetBinding(this.xActionModifierCommentaire, FunctionManager.OverrideRightTypeProperty,
                                   new Binding
                                   {
                                     Path = new PropertyPath("CorrigerCommentaireRightType"),
                                     Source = this,
                                   });
    }

    private void CommentaireControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      // A null data context disables the whole inner control, and any non-null one enables it.
      if (e.NewValue != null)
        this.xCommentaireControl.IsEnabled = true;
      else
        this.xCommentaireControl.IsEnabled = false;

      // Historise and AfficheBlocs are read only here, so they count only if they are set before
      // the data context changes. Nothing in this class resets these overrides afterwards.
      if (!this.Historise)
      {
        //Si on ne saisit pas d'historique on affiche que le bloc de saisie
        FunctionManager.SetOverrideRightType(this.xRowAjoutCommentaireBlock, RightType.Update);
        FunctionManager.SetOverrideRightType(this.xRowLignesCommentaire, RightType.Hidden);
      }
      else
      {
        // With history on and AfficheBlocs false, both blocks are hidden. With AfficheBlocs true,
        // nothing is overridden.
        if (!this.AfficheBlocs)
        {
          FunctionManager.SetOverrideRightType(this.xCommentairesBlock, RightType.Hidden);
          FunctionManager.SetOverrideRightType(this.xAjoutCommentaireBlock, RightType.Hidden);
        }
      }

    }
    #endregion

    #region DelegateCommand
    private DelegateCommand _modifierCommentaireCommand;
    public DelegateCommand ModifierCommentaireCommand
    {
      get
      {
        // Created on first read and then kept, unless a value assigned through the setter replaces
        // it.
        if (_modifierCommentaireCommand == null)
          _modifierCommentaireCommand = new DelegateCommand("ModifierCommentaireCommand", typeof(AssociesBlocnotesControl),
                                                             ModifierCommentaireCommand_Execute);
        return _modifierCommentaireCommand;
      }
      set { _modifierCommentaireCommand = value; }
    }

    private void ModifierCommentaireCommand_Execute(object parameter)
    {
      return;
    }
    #endregion
    #region Propriétés
    public String Commentaires
    {
      get { return (String)this.GetValue(CommentairesProperty); }
      set { this.SetValue(CommentairesProperty, value); }
    }

    public String LigneCommentaire
    {
      get { return (String)this.GetValue(LigneCommentaireProperty); }
      set { this.SetValue(LigneCommentaireProperty, value); }
    }

    public bool Historise
    {
      get { return (Boolean)this.GetValue(HistoriseProperty); }
      set { this.SetValue(HistoriseProperty, value); }
    }

    public bool AfficheBlocs
    {
      get { return (Boolean)this.GetValue(AfficheBlocsProperty); }
      set { this.SetValue(AfficheBlocsProperty, value); }
    }

    public RightType RetourDroitInitial
    {
      get { return (RightType)this.GetValue(RetourDroitInitialProperty); }
      set { this.SetValue(RetourDroitInitialProperty, value); }
    }

    private static void RetourDroitInitialChanged(DependencyObject d,
                                              DependencyPropertyChangedEventArgs e)
    {

      // Gives the comment line the opposite right: ReadOnly on the comments area makes the line
      // Update, and Update makes it ReadOnly. Any other value, such as Hidden, leaves the line's
      // override as it was.
      if ((RightType)e.NewValue == RightType.ReadOnly)
      {
        FunctionManager.SetOverrideRightType((d as AssociesBlocnotesControl).xLignesCommentaire,
                                                             RightType.Update);
      }
      else if ((RightType)e.NewValue == RightType.Update)
      {
        FunctionManager.SetOverrideRightType((d as AssociesBlocnotesControl).xLignesCommentaire,
                                                             RightType.ReadOnly);
      }
    }

    public RightType CorrigerCommentaireRightType
    {
      get { return (RightType)GetValue(CorrigerCommentaireRightTypeProperty); }
      set { SetValue(CorrigerCommentaireRightTypeProperty, value); }
    }
    #endregion
  }
}
