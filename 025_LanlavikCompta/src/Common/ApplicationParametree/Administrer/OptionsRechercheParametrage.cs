namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  using System;
  using System.Collections.Generic;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;

  /// <summary>
  /// Informations sur les options de recherche
  /// </summary>
  public class OptionsRechercheParametrage
  {
    /// <summary>
    /// The parameterless constructor leaves the lists null and PerimetreId as an empty Guid.
    /// </summary>
    public OptionsRechercheParametrage()
    {
    }

    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="OptionsRechercheParametrage"/>.
    /// </summary>
    /// <param name="texteRechercher"></param>
    /// <param name="nombreMaximalResultat"></param>
    /// <param name="typeDeRecherche"></param>
    /// <param name="listeGroupeTypeElement"></param>
    /// <param name="listePerimetre"></param>
    /// <param name="perimetreId"></param>
    public OptionsRechercheParametrage(string texteRechercher, int? nombreMaximalResultat, EnumTypeRecherche typeDeRecherche, List<EnumGroupeTypeElement> listeGroupeTypeElement, List<Guid> listePerimetre, Guid perimetreId)
    {
      // The lists are stored by reference, not copied. The caller's later edits show through here.
      this.TexteRechercher = texteRechercher;
      // A null value leaves the number of results unbounded by these options.
      this.NombreMaximalResultat = nombreMaximalResultat;
      this.TypeDeRecherche = typeDeRecherche;
      this.ListeGroupeTypeElement = listeGroupeTypeElement;
      this.ListePerimetreId = listePerimetre;
      // In DB mode, this is always the model's perimeter.
      this.PerimetreId = perimetreId;
    }

    /// <summary>
    /// Texte a rechercher
    /// </summary>
    public string TexteRechercher { get; set; }

    /// <summary>
    /// Nombre maximal de résultats renvoyés par la recherche
    /// </summary>
    public int? NombreMaximalResultat { get; set; }

    /// <summary>
    /// Type de recherche
    /// </summary>
    public EnumTypeRecherche TypeDeRecherche { get; set; }

    /// <summary>
    /// Liste des groupes de type d'élements sur lesquels faire la recherche
    /// </summary>
    public List<EnumGroupeTypeElement> ListeGroupeTypeElement { get; set; }

    /// <summary>
    /// Liste des Ids des périmetres sur lesquels faire la recherche
    /// </summary>
    public List<Guid> ListePerimetreId { get; set; }

    /// <summary>
    /// Périmétre de la version du paramétrage demandée par le client. En mode DB, le périmétre de la version est toujours celui du modèle.
    /// </summary>
    public Guid PerimetreId { get; set; }

  }
}
