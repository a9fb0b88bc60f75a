using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
  /// <summary>
  /// Arguments de l'événement d'appel à la construction du mainformatstate après chargement.
  /// </summary>
  public class MainFormatStateApresChargementEventArgs : EventArgs
  {
    /// <summary>
    /// Représente la valeur sérialisée de la vue.
    /// </summary>
    public string ValeurSerialisee { get; set; }

    /// <summary>
    /// Indique si une initialisation est en cours.
    /// C'est-à-dire, si l'utilisateur est en train de faire une initialisation des vues.
    /// </summary>
    public bool EstReinitialisationEnCours { get; set; }

    /// <summary>
    /// Représente le mainformatstate courant.
    /// </summary>
    public MainFormatState FormatState { get; set; }

    /// <summary>
    /// Business result.
    /// </summary>
    public BusinessResult Br { get; set; }
  }
}
