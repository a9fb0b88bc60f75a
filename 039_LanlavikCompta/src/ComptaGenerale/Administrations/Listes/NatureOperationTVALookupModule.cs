using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System.Collections;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Listes
{
  /// <summary>
  /// Fournit un accès à la liste des natures d'opération de TVA
  /// </summary>
  public class NatureOperationTVALookupModule : UICustomLookupModule<NatureOperationTVALookupModule, NatureOperationTVA, string>
  {
    #region Overridden methods
    /// <summary>
    /// Charge la liste des natures d'opérations
    /// </summary>
    protected override IEnumerable<NatureOperationTVA> LoadEntities()
    {
      // Loads the VAT operation types with no filter.
      BusinessResult<List<NatureOperationTVA>> res = DataProvider.ChargerListeNatureOperationTVA();
      CheckBusinessResult(res);
      if (res.Value == null)
      {
        // A null result becomes an empty list, so the lookup never enumerates null.
        res.Value = new List<NatureOperationTVA>();
      }
      return res.Value;
    }

    /// <summary>
    /// Accesseur du fournisseur de données métier
    /// </summary>
    private NatureOperationTVADataProvider DataProvider
    {
      get { return InstanceFor<NatureOperationTVADataProvider>(NatureOperationTVADataProvider.Description); }
    }

    /// <summary>
    /// Converti la clef d'une entité en entité
    /// </summary>
    protected override NatureOperationTVA KeyToEntity(string key)
    {
      // Looks up a single operation type by its code and checks the result.
      BusinessResult<NatureOperationTVA> res = DataProvider.DonneNatureOperationTVAParCode(key);
      CheckBusinessResult(res);
      return res.Value;
    }

    /// <summary>
    /// Converti une entité en clef
    /// </summary>
    protected override string EntityToKey(NatureOperationTVA entity)
    {
      return entity.Code;
    }

    /// <summary>
    /// Converti une vue en son affichage textuel
    /// </summary>
    /// <param name="view">Vue à convertir</param>
    /// <returns>Texte correspondant à l'affichage de la vue</returns>
    protected override string ViewToText(EntityViewBase<NatureOperationTVA> view)
    {
      // Shows the label, while the key stays the code.
      return view.Entity.Libelle;
    }
    #endregion
  }
}
