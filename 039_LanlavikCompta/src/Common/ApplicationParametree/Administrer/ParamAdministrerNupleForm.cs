using System;using System.Collections.Generic;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer 
{
  /// <summary>
  /// Parameters for the nuple administration screen, with the same layout as the business-class
  /// parameters but fewer return lists.
  /// </summary>
  public class ParamAdministrerNupleForm
  {
    /// <summary>
    /// Guid du nuple à sélectionner
    /// </summary>
    public Guid? NupleSelectionneeId { get; set; }

    /// <summary>
    /// Méthode de retour de la forme
    /// </summary>
    public Action<System.Guid?> ActionRetourPourSelection { get; set; }
    /// <summary>
    /// Méthode de retour sur la forme appelante lors de la fermeture de la forme
    /// </summary>
    public Action<List<ClasseMetierDonneeDefinition>, List<NupleDonneeDefinition>, List<Guid>> ActionRetour { get; set; }

    /// <summary>
    /// Booléen indiquant si le module parent est dans le mode édition ou ajout
    /// </summary>
    public bool ModuleParentEnCoursDeModif
    {
      // Tells the opened screen whether the parent module is in edit or add mode.
      get;
      set;
    }
  }
}
