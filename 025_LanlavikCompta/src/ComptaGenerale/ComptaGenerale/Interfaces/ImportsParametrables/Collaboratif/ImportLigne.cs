using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
  /// <summary>
  /// Ligne d'import structurée en fonction des informations de bloc, colonne et segment d'une interface.
  /// </summary>
  [DataContract]
  public class ImportLigne
  {
    /// <summary>
    /// Permet de connaitre la ligne lors du parcours d'un fichier d'import
    /// </summary>
    [DataMember]
    public int NumeroLigneOrigine { get; set; }

    /// <summary>
    /// Value de la ligne
    /// </summary>
    [DataMember]
    public String Ligne { get; set; }

    /// <summary>
    /// Colonnes du fichier
    /// </summary>
    [DataMember]
    public Segment Segment { get; set; }

    /// <summary>
    /// Les segments de la ligne doivent être parcourus dans l'ordre de leur définition dans l'interface
    /// </summary>
    [DataMember]
    public List<ImportValeurChamps> ListeColonneValeurChamps { get; set; }

    /// <summary>
    /// Initialisation de l'objet ligne d'import.
    /// </summary>
    public ImportLigne()
    {
    }
  }
}
