using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Répartition des données du fichier COFTW.BELLATRO en fonction de l'EntiteInterne
  /// </summary>
  public class DispositionFichierCOFTW
  {
    /// <summary>
    /// Constructeur vide
    /// </summary>
    public DispositionFichierCOFTW()
    {
      // Every list starts empty, never null, so callers can add to them without checking first;
      // the setters are internal.
      ListeIndexExercice = new List<int>();
      ListeIndexAnalytique = new List<int>();
      ListeIndexCompte = new List<int>();
      ListeIndexTVA = new List<int>();
      ListeIndexJournal = new List<int>();
      ListeIndexEcriture = new List<int>();
      ListeIndexEcriSupprimee = new List<int>();
      ListeIndexLettrage = new List<int>();
      ListeIndexPointage = new List<int>();
    }

    /// <summary>
    /// Liste d'index des lignes d'Exercice
    /// </summary>
    public List<int> ListeIndexExercice { get; internal set; }

    /// <summary>
    /// Liste d'index des lignes d'EntiteInterne
    /// </summary>
    public List<int> ListeIndexAnalytique { get; internal set; }

    /// <summary>
    /// Liste d'index des lignes de Compte
    /// </summary>
    public List<int> ListeIndexCompte { get; internal set; }

    /// <summary>
    /// Liste d'index des lignes de TVA
    /// </summary>
    public List<int> ListeIndexTVA { get; internal set; }

    /// <summary>
    /// Liste d'index des lignes de Journal
    /// </summary>
    public List<int> ListeIndexJournal { get; internal set; }

    /// <summary>
    /// Liste d'index des lignes d'Ecriture
    /// </summary>
    public List<int> ListeIndexEcriture { get; internal set; }

    /// <summary>
    /// Liste d'index des lignes d'EcriSupprimee
    /// </summary>
    public List<int> ListeIndexEcriSupprimee { get; internal set; }

    /// <summary>
    /// Liste d'index des lignes de Lettrage
    /// </summary>
    public List<int> ListeIndexLettrage { get; internal set; }

    /// <summary>
    /// Liste d'index des lignes de Pointage
    /// </summary>
    public List<int> ListeIndexPointage { get; internal set; }
  }
}
