using Lanlavik.ComponentModel;

namespace Lanlavik.CFGIP.Common.Sauvegarde
{
  /// <summary>
  /// Helper du pilote de sauvegarde
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "Doit être lancée à la première utilisation")]
  public static class PiloteSauvegardeHelper
  {
    /// <summary>
    /// static constructor.
    /// </summary>
    static PiloteSauvegardeHelper()
    {
      DefaultDescription.TranslateFor(PiloteSauvegarde.DefaultDescription);
    }

    /// <summary>
    /// The Default description.
    /// </summary>
    public static readonly RefObjectDescription<IPiloteSauvegarde> DefaultDescription = new RefObjectDescription<IPiloteSauvegarde>();

    /// <summary>
    /// Enregistre la description pour la poursuivre
    /// </summary>
    /// <param name="description">description</param>
    public static void RegisterDescription(IObjectDescription description)
    {
      DefaultDescription.TranslateFor(description);
    }
  }
}
