using System;using Lanlavik.Compta.Common.ApplicationParametree.Administrer;using Lanlavik.Compta.Common.ApplicationParametree.Administrer.Modales;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer 
{
  /// <summary>
  /// Parameters for duplicating a setting. The callback to use depends on whether the setting is
  /// calculated or entered. A null ParametrageIdSelectionnee means the current setting is
  /// duplicated.
  /// </summary>
  public class ParamDupliquerParametrageForm
  {
    /// <summary>
    /// Donnée définition pour l'affichage du titre
    /// </summary>
    public UIDonneeDefinitionView DonneeDefinitionSelectionnee { get; set; }

    /// <summary>
    /// Paramétrage de donnée définition qui doit être dupliqué
    /// Si nul, alors la duplication se fait à partir du paramétrage courant
    /// </summary>
    public System.Guid? ParametrageIdSelectionnee { get; set; }

    /// <summary>
    /// Méthode de retour pour dupliquer un paramétrage calculé
    /// </summary>
    public System.Action<Guid, DonneeCalculeeParametrage, DonneeCalculeeParametrage> MethodeRetourDupliquerParametrageCalculee { get; set; }

    /// <summary>
    /// Méthode de retour pour dupliquer un paramétrage saisie
    /// </summary>
    public System.Action<Guid, DonneeSaisieParametrage, DonneeSaisieParametrage> MethodeRetourDupliquerParametrageSaisie { get; set; }
  }
}
