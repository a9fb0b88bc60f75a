using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// IdFonctionnel de la table EnregistrementPointageComptable
  /// </summary>
  public class IdFonctionnelPointageMvt
  {
    /// <summary>
    /// La date du mouvement concerné
    /// </summary>
    [Key]
    public System.DateTime Date { get; set; }

    /// <summary>
    /// Le numéro de compte du mouvement concerné
    /// </summary>
    [Key]
    public string NumeroCompte { get; set; }

    /// <summary>
    /// L'id fonctionnel du mouvement concerné
    /// </summary>
    [Key]
    public System.Guid MouvementId { get; set; }
  }
}
