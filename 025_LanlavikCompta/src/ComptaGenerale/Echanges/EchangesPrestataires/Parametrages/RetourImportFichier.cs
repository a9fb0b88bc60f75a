using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Retour du service import fichier
  /// </summary>
  [MessageContract]
  public class RetourImportFichier : ResponseBase
  {
    /// <summary>
    /// Id du rapport
    /// </summary>	
    [MessageHeader]
    public Guid RapportId { get; set; }

    /// <summary>
    /// Indique s'il existe un fichier de rejet a retourner au client
    /// </summary> 
    [MessageHeader]
    public bool ExisteFichierRejet { get; set; }
  }
}
