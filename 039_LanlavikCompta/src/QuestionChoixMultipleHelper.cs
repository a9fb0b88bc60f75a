using Lanlavik.Compta.Common.ApplicationParametree.Administrer;using System.Collections.Generic;using System.Linq;namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer.Modales
{
  /// <summary>
  /// Shows the multiple-choice dialog modally and returns the chosen key, or null when the user
  /// cancels or nothing matching was picked.
  /// </summary>
  public static class QuestionChoixMultipleHelper
  {

    public static T? AfficherQuestion<T>(string messageId, Dictionary<T, string> listeReponse) where T : struct
    {
      return AfficherQuestion<T>(messageId, listeReponse, null);
    }

    /// <summary>
    /// Keys follow list order from 0. For example, ["A","B","C"] gives 0→A, 1→B and 2→C, and
    /// choosing "B" returns 1.
    /// </summary>
    public static int? AfficherQuestion(string messageId, List<string> listeReponse, params object[] args)
    {
      int i = 0;
      var dicReponse = listeReponse.ToDictionary<string, int, string>(s => i++, s => s);
      return AfficherQuestion<int>(messageId, dicReponse, args);
    }

    /// <summary>
    /// Affiche une question à choix multiple
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="messageId">Identifiant LanlavikMessage du message à afficher(le texte doit contenir une mention "Question" en fin de phrase)</param>
    /// <param name="listeReponse">La liste des réponses(la clé est transmise lors du retour de l'événement)</param>
    /// <param name="args">Paramètres optionnel, en cas de texte dynamique. Exemple : message = "Msg {0} - {1}", paramètre vaut 1-2</param>
    public static T? AfficherQuestion<T>(string messageId, Dictionary<T, string> listeReponse, params object[] args) where T : struct
    {
      QuestionChoixMultipleForm form = new QuestionChoixMultipleForm();
      form.Initialiser(messageId, listeReponse, args);
      form.ShowDialog();
      // Returns null if the dialog was cancelled or if the tag is not a T, for instance when the
      // key type does not match.
      if (form.EstValide && form.ElementSelection is T)
      {
        return (T)form.ElementSelection;
      }
      return null;
    }
  }
}
