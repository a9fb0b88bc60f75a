using Lanlavik.Compta.Common.ApplicationParametree.Administrer;using System;using System.Collections.Generic;namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer 
{
  /// <summary>
  /// Parameters read by SaisieTexteEnrichiForm. Without ActionRetour, that form cannot be
  /// validated.
  /// </summary>
  public class ParamDonneeValeurForm
  {
    /// <summary>
    /// Valeur initiale à afficher
    /// </summary>
    public string Valeur { get; set; }

    /// <summary>
    /// Méthode de retour sur la forme appelante
    /// </summary>
    public Action<string> ActionRetour { get; set; }

    /// <summary>
    /// Boolean indiquant si la forme est en mode lecture ou écriture
    /// </summary>
    public bool EstEnConsultation { get; set; }
  }
}
