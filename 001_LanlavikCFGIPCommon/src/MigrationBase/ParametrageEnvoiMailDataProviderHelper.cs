using Lanlavik.ComponentModel;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
  /// <summary>
  /// Helper du Fournisseur de paramétrage d'envoi des mails de notification
  /// </summary>
  public static class ParametrageEnvoiMailDataProviderHelper
  {
    /// <summary>
    /// Enregistrement la description
    /// </summary>
    /// <param name="description">la description</param>
    public static void RegisterParametrageEnvoiMailDataProviderHelper(IObjectDescription description)
    {
      // Redirects the reference so later resolutions use the given implementation.
      ParametrageEnvoiMailDataProviderHelperDescription.TranslateFor(description);
    }

    /// <summary>
    /// la référence sur la description du fournisseur
    /// </summary>
    //- Position:PropertyDescriptionCache
    public static readonly RefObjectDescription<IMoulineParametrageEnvoiMail> ParametrageEnvoiMailDataProviderHelperDescription = new RefObjectDescription<IMoulineParametrageEnvoiMail>();
    //+
  }
}
