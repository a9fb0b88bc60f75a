namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
  using System.CodeDom.Compiler;

  using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
  using Lanlavik.Windows.Data;
  using Lanlavik.Windows.Data.PropertyDescription;

  /// <summary>
  /// Cette classe permet de véhiculer et de gérer l'état du modèle 
  /// <see cref="ParamNoteEtat"/>.
  /// </summary>
  public class ParamNoteEtatView : EntityViewBase<ParamNoteEtat>
  {
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<ParamNoteEtat, ParamNoteEtatView> ParamNoteEtatViewInstance =
      new EntityInstanceProperty<ParamNoteEtat, ParamNoteEtatView>();

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<ParamNoteEtat, ParamNoteEtatView, string> CommentaireProperty =
      new EntityValueProperty<ParamNoteEtat, ParamNoteEtatView, string>("Commentaire");

    /// <summary>
    /// Obtient ou définit le commentaire.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string Commentaire
    {
      get { return this.GetValue<string>(CommentaireProperty); }
      set { this.SetValue<string>(CommentaireProperty, value); }
    }
  }
}
