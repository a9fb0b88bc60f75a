using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
  /// <summary>
  /// Arguments de l'événement d'appel au mapping des données.
  /// </summary>
  public class ConstruireDonneesFiltreEventArgs : EventArgs
  {
    /// <summary>
    /// Dictionnaire de correspondance des valeurs du filtre et des données de la grille.
    /// </summary>
    public Dictionary<string, string> DictionnaireDonnees { get; set; }

    /// <summary>
    /// Business result.
    /// </summary>
    public BusinessResult Br { get; set; }
  }
}
