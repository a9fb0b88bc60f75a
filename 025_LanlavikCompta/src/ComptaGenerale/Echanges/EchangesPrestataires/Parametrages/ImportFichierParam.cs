using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument;
using Lanlavik.Compta.ComptaGenerale.Echanges.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Description résumée de ImportFichierParam.
  /// </summary>
  [MessageContract]
  public class ImportFichierParam : StreamParameters
  {
    /// <summary>
    /// Code du dossier
    /// </summary>
    [MessageHeader]
    public string CodeDossier { get; set; }

    /// <summary>
    /// Code de l'utilisateur
    /// </summary>
    [MessageHeader]
    public string CodeUtilisateur { get; set; }

    /// <summary>
    /// Chemin du fichier à traiter en cas de traitement par chemin
    /// </summary>
    [MessageHeader]
    public string CheminFichier { get; set; }

    /// <summary>
    /// Tells how the reject file from this import is stored.
    /// </summary>
    [MessageHeader]
    public TypeStockageFichierRejet TypeStockageFichierRejet { get; set; }

    /// <summary>
    /// Repertoire TPS
    /// </summary>
    [MessageHeader]
    public string RepertoireTPS { get; set; }

    /// <summary>
    /// Le flux client utilise ou va utiliser le chemin ou le flux.
    /// </summary>
    [MessageHeader]
    public TypeFluxFichier TypeFluxFichier { get; set; }

    /// <summary>
    /// Document management settings, sent as a message header next to the streamed body.
    /// </summary>
    [MessageHeader]
    public ParamDocumentGed ParametrageGED { get; set; }
  }
}
