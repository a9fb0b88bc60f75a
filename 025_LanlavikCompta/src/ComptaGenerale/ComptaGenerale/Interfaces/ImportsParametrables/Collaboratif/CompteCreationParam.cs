using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary>
  /// Paramètres nécessaires pour la création d'un compte dans EDFIP
  /// </summary>
  [DataContract]
  public class CompteCreationParam
  {
    /// <summary>
    /// Libellé du compte à créer
    /// </summary>
    [DataMember]
    public string LibelleCompte { get; set; }

    /// <summary>
    /// Compte central du compte à créer
    /// </summary>
    [DataMember]
    public string NumeroCentralisateur { get; set; }

    /// <summary>
    /// Numéro du compte à créer
    /// </summary>
    [DataMember]
    public string NumeroCompte { get; set; }

    /// <summary>
    /// Type du compte à créer
    /// </summary>
    [DataMember]
    public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte TypeDeCompte { get; set; }
  }
}
