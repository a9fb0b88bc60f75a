using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
  /// <summary>
  /// Arguments de l'événement d'appel à la construction du mainformatstate avant sauvegarde.
  /// </summary>
  public class ConstruireFormatStateAvantSauvegardeEventArgs : EventArgs
  {
    /// <summary>
    /// Représente le mainformatstate courant.
    /// </summary>
    public MainFormatState MfCourant { get; set; }

    /// <summary>
    /// Représente le mainformatstate à sauvegarder.
    /// </summary>
    public MainFormatState FormatStateASauvegarder { get; set; }

    /// <summary>
    /// Business result.
    /// </summary>
    public BusinessResult Br { get; set; }
  }
}
