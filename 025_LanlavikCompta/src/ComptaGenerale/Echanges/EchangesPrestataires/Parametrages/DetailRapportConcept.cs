using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Objet conseptuel de DetailRapport
  /// </summary>
  public class DetailRapportConcept
  {
    /// <summary>
    /// Titre extrait
    /// </summary>
    public string Titre { get; set; }

    /// <summary>
    /// Complément exercice
    /// </summary>
    public List<string> ComplementExercice { get; set; }

    /// <summary>
    /// Dictionnaire permettant d'associer un libellé à un exercice
    /// </summary>
    public Dictionary<string, string> DicoExoFiltre { get; set; }

    /// <summary>
    /// Gestionnaire d'erreur
    /// </summary>
    public BusinessResult GestionnaireErreur { get; set; }

    /// <summary>
    /// Dictionnaire avec pour libellé un exercice et pour valeur son compteur
    /// </summary>
    public Dictionary<string, int> DicoExoCompteur { get; set; }

    /// <summary>
    /// Type de notification
    /// </summary>
    public TypeNotification TypeNotification { get; set; }

    /// <summary>
    /// Type de traitement
    /// </summary>
    public TypeTraitementEchangesPrest TypeTraitement { get; set; }

    /// <summary>
    /// Flag indiquant si échanges en cours d'envoi
    /// </summary>
    public bool EstEnEnvoi { get; set; }

    /// <summary>
    /// Flag indiquant si détail du rapport nécessaire
    /// </summary>
    public bool EstDetailRapportNecessaire { get; set; }
  }
}
