namespace Lanlavik.CFGIP.Common.Sauvegarde
{
  /// <summary>
  /// paramètre pour la sérialisation pour la remontée
  /// </summary>
  public class ParamRemonteSauvegardeInterop
  {
    /// <summary>
    /// Obtient ou définit le fichier de sauvegarde.
    /// </summary>
    /// <value>Le nom du fichier a remonter.</value>
    public string FichierSauvegarde 
    { 
      get; 
      set; 
    }

    /// <summary>
    /// Obtient ou définit le nom de la base.
    /// </summary>
    /// <value>Le nom de la base de sauvegarde.</value>
    public string NomBase
    {
      get; 
      set;
    }

    /// <summary>
    /// Obtient ou définit le forçage de la mise à jour du DataSetLabel.
    /// </summary>
    /// <value>Forcer la mise à jour de l'info DataSetLabel en cas d'export.</value>
    public bool ForceMajDataSetLabel
    {
      get;
      set;
    }
  }
}
