using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.Common.Attributes;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
  /// <summary>
  /// Classe de traitement d'intégration de fichiers au format IEF 
  /// </summary>
  public class TraitementIntegrationFichiersIEFUI : TraitementIntegrationFichiersIEF
  {
    #region Constructeur
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="definition">Définition du traitement ordonné</param>
    /// <param name="notifiable">Composant permettant de notifier le client web avec Lanlavik.Data.BusinessRule.Violation</param>
    /// <param name="comportementEnCasErreur">Comportement du traitement en cas d'erreur</param>
    /// <param name="donneesPartagees">les données transmises entre les traitements ordonnés</param>
    public TraitementIntegrationFichiersIEFUI(DefinitionTraitementOrdonneBase definition
                                            , NotifiableTraitementsOrdonnes notifiable
                                            , TypeComportementEnErreur comportementEnCasErreur
                                            , DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
                                            : base(definition, notifiable, comportementEnCasErreur, donneesPartagees) { }
    #endregion 

    #region ProtectedMethods
    /// <summary>
    /// Exécution du traitement
    /// </summary>
    /// <returns>résultat du traitement</returns>
    protected override BusinessResult ExecuteInterne()
    {
      // The import itself runs in the base class. This override only adds the display step
      // afterwards and never changes the result it gets back.
      BusinessResult  resultat = base.ExecuteInterne();

      //Si le traitement n'est pas lancé en silence
      if (!Definition.EstTraitementSilencieux)
      {
        //On affiche les violations s'il y'en a
        Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(resultat);
      }
      // The same result is returned whether or not the violations were shown, so a silent run
      // still passes its violations to the caller.
      return resultat;
    }
    #endregion
  }
}
