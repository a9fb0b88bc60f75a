namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  using System;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;

  /// <summary>
  /// Informations sur l'élément rechercher
  /// </summary>
  public class ElementRechercher
  {
    /// <summary>
    /// An explicit parameterless constructor; every member is set afterwards through its setter.
    /// </summary>
    public ElementRechercher( )
    {
      
    }

    /// <summary>
    /// Type de l'élément rechercher
    /// </summary>
    public EnumTypeElement TypeElement { get; set; }

    /// <summary>
    /// Identifiant de l'élément rechercher
    /// </summary>
    public Guid ElementId { get; set; }

    /// <summary>
    /// Information supplémentaire sur l'élément rechercher (Classe Métier: Nom de la classe)
    /// </summary>
    public string CodeElement { get; set; }

    /// <summary>
    /// Identifiant d'un élément paramétrable de l'élément rechercher sinon à NULL
    /// </summary>
    public Guid ElementParametrableId { get; set; }

    /// <summary>
    /// Libellé de l'élément rechercher
    /// </summary>
    public string Libelle { get; set; }

    /// <summary>
    /// Date et heure de sa dernière modification
    /// </summary>
    public DateTime? DateModification { get; set; }

    /// <summary>
    /// Identifiant de l'utilisateur pour qui ont doit suppriler cet élément dans sa liste d'élément récemment modifié
    /// </summary>
    public String UtilisateurId { get; set; }
  }
}
