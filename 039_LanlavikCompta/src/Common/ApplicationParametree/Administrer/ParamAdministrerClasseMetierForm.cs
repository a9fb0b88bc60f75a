using Lanlavik.Compta.Common.ApplicationParametree.Administrer;using System;using System.Collections.Generic;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer 
{
  /// <summary>
  /// Parameters for the business-class administration screen: the class to select first, plus
  /// callbacks for selection and for closing.
  /// </summary>
  public class ParamAdministrerClasseMetierForm
  {
    /// <summary>
    /// Guid de la classe métier à sélectionner
    /// </summary>
    public Guid? ClasseMetierSelectionneeId { get; set; }

    /// <summary>
    /// Méthode de retour de la forme
    /// </summary>
    public Action<System.Guid?> ActionRetourPourSelection { get; set; }
    /// <summary>
    /// Méthode de retour sur la forme appelante lors de la fermeture de la forme
    /// </summary>
    public Action<List<Guid>, List<ClasseMetierDonneeDefinition>, List<NupleDonneeDefinition>, List<Guid>, bool> ActionRetour { get; set; }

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
