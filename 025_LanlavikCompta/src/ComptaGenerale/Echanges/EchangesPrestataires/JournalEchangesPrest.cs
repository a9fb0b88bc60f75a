using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
  /// <summary>
  /// Objet Transfert représentant un journal pour les échanges avec les prestataires
  /// </summary>
  [DataContract]	
  public class JournalEchangesPrest
  {
    /// <summary>
    /// Mode de saisie
    /// </summary>
    [DataMember]
    public ClasseEcriture ClasseEcriture { get; set; }

    /// <summary>
    /// Code
    /// </summary>
    [DataMember]
    public string Code { get; set; }

    /// <summary>
    /// Compte de contrepartie
    /// </summary>
    [DataMember]
    public string CptContrepartie { get; set; }

    /// <summary>
    /// Date de cloture
    /// </summary>
    [DataMember]
    public DateTime DateCloture { get; set; }

    /// <summary>
    /// Mensuel
    /// </summary>
    [DataMember]
    public bool EstMensuel { get; set; }

    /// <summary>
    /// Libellé
    /// </summary>
    [DataMember]
    public string Libelle { get; set; }

    /// <summary>
    /// Type d'extourne
    /// </summary>
    [DataMember]
    public TypeExtourne? TypeExtourne { get; set; }

    /// <summary>
    /// Type de journal
    /// </summary>
    [DataMember]
    public string TypeJournal { get; set; }
  }
}
