using Lanlavik.Compta.Common.ApplicationParametree.Administrer;using System;using System.Collections.Generic;namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer 
{
  /// <summary>
  /// Parameters for the reclassing screen, opened when a business class or a nuple is being
  /// deleted.
  /// </summary>
  public class ParamDonneeDefinitionReclasserForm
  {
    /// <summary>
    /// Guid de la classe métier à supprimer
    /// </summary>
    public System.Guid? ClasseMetierSupprimeeId { get; set; }

    /// <summary>
    /// Guid du nuple à supprimer
    /// </summary>
    public System.Guid? NupleSupprimeeId { get; set; }

    /// <summary>
    /// Méthode de retour sur la forme appelante lors de la fermeture de la forme
    /// </summary>
    public Action<List<ClasseMetierDonneeDefinition>, List<NupleDonneeDefinition>, List<Guid>> ActionRetour { get; set; }
  }
}
