using System;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
  /// <summary>
  /// Objet retourné lors de la récupération des dossiers
  /// </summary>
  [DataContract]
  public class GetCompaniesResponse
  {
    /// <summary>
    /// Nombre de résultats trouvés
    /// </summary>
    [DataMember(Name = "count")]
    public int Count {get; set;}
        
    /// <summary>
    /// Intervalle d'entrées retournées
    /// </summary>
    [DataMember(Name = "range")]
    public int Range {get; set;}

    /// <summary>
    /// Numero de fichier
    /// </summary>
    [DataMember(Name = "file_number")]
    public string FileNumber {get; set;}

    /// <summary>
    /// Retour page suivante
    /// </summary>
    [DataMember(Name = "next")]
    public string Next {get; set;}

    /// <summary>
    /// Retour page précédente
    /// </summary>
    [DataMember(Name = "previous")]
    public string Previous {get; set;}

    /// <summary>
    /// Résultats
    /// </summary>
    [DataMember(Name = "results")]
    public FactomosCompany[] Results {get; set;}

    
    /// <summary>
    /// "Last" : Accès à la dernière page de résultats
    /// </summary>
    [DataMember(Name = "last")]
    public string Last {get;set;}

  
  }
}
