using Lanlavik.Compta.Common.ApplicationParametree.Administrer;using Lanlavik.Compta.Common.ApplicationParametree.Commun;using System;using System.Collections.Generic;namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer 
{
  /// <summary>
  /// Parameters for the data-definition search: lookup locks, type, format and calculated filters,
  /// and the selection callback.
  /// </summary>
  public class ParamDonneeDefinitionRechercherForm
  {
    /// <summary>
    /// Détermine si le sélecteur de version doit être bloqué ou non
    /// </summary>
    public bool BloquerLookupVersion { get; set; }

    /// <summary>
    /// Détermine si le sélecteur de nuple doit être bloqué ou non
    /// </summary>
    public bool BloquerLookupNuple { get; set; }

    /// <summary>
    /// Détermine si l'utilisateur peut ou non chercher des données définitions calculées
    /// </summary>
    public bool? EstDonneeCalulee { get; set; }

    /// <summary>
    /// Détermine le type de donnée
    /// </summary>
    public EnumTypeDonnee? TypeDonnee { get; set; }

    /// <summary>
    /// Détermine le format de données
    /// </summary>
    public string Format { get; set; }
    
    /// <summary>
    /// Méthode de retour sur la forme appelante
    /// structure du param : List des DonneeDefinition sélectionné par l'utilisateur dans la grille de recherche
    /// </summary>
    public Action<List<DonneeDefinition>> ActionRetour { get; set; }

    /// <summary>
    /// Booléen indiquant si l'effacement du filtre est activé
    /// </summary>
    public bool ActiverEffacerFiltre { get; set; }

    /// <summary>
    /// Détermine si le client a le droit de sélectionner N données définitions ou non 
    /// En monosélection il ne pourra en renvoyer qu'une
    /// En multisélection il peut en renvoyer N
    /// </summary>
    public bool EstMultiSelection { get; set; }
  }
}
