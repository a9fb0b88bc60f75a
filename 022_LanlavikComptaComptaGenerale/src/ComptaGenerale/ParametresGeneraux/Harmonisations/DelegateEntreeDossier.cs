using System;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
  /// <summary>
  /// Signature de la méthode corrsepondant à l'activation d'une entrée dans un dossier (dossier créé)
  /// </summary>
  /// <param name="dossierId">dossier cible de l'action</param>
  /// <param name="typeEntreeDossier">type d'entrée du dossier</param>
  /// <returns>résultat du test</returns>
  /// <relation type="derive" idRef="11118314" />
  /// <relation type="templateHeader" />
  public delegate Lanlavik.Data.BusinessResult DelegateEntreeDossier(Guid dossierId, TypeEntreeDossier typeEntreeDossier);
}
