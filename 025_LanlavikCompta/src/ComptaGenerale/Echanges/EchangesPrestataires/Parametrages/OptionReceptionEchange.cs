using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  ///<summary>
  /// Options de réception des rapports d'échanges
  /// </summary>
  public class OptionReceptionEchange
  {
    /// <summary>
    /// Type de rapport à afficher
    /// </summary>
    public TypeRapportAffiche TypeRapportAffiche { get; set; }

    /// <summary>
    /// Identifiant du traitement
    /// </summary>
    public Guid IdentifiantTraitement { get; set; }

    /// <summary>
    /// Indique si on affiche le BR de contrôle ou non pendant la réception COFTW
    /// </summary>
    public bool AfficherBrControleCOFTW { get; set; }

    /// <summary>
    /// Indique si on lance manuellement ou automatiquement la réception WWZ
    /// </summary>
    public bool ReceptionWWZAutomatique { get; set; }
  }
}
