using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System.Collections;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Listes
{
  /// <summary>
  /// Fournit un accès à la liste des territoires de TVA
  /// </summary>
  public class TerritoireTVALookupModule : UICustomLookupModule<TerritoireTVALookupModule, TerritoireTVA, string>
  {
    #region Overridden methods
    /// <summary>
    /// Charge la liste des territoires
    /// </summary>
    protected override IEnumerable<TerritoireTVA> LoadEntities()
    {
      // Loads every VAT territory with no filter.
      BusinessResult<List<TerritoireTVA>> res = DataProvider.ChargerListeTerritoireTVA();
      CheckBusinessResult(res);
      if (res.Value == null)
      {
        // A null result becomes an empty list, so the lookup never enumerates null.
        res.Value = new List<TerritoireTVA>();
      }
      return res.Value;
    }

    /// <summary>
    /// Accesseur du fournisseur de données métier
    /// </summary>
    private TerritoireTVADataProvider DataProvider
    {
      get { return InstanceFor<TerritoireTVADataProvider>(TerritoireTVADataProvider.Description); }
    }

    /// <summary>
    /// Converti la clef d'une entité en entité
    /// </summary>
    protected override TerritoireTVA KeyToEntity(string key)
    {
      // Looks up a single territory by its code and checks the result.
      BusinessResult<TerritoireTVA> res = DataProvider.DonneTerritoireTVAParCode(key);
      CheckBusinessResult(res);
      return res.Value;
    }

    /// <summary>
    /// Converti une entité en clef
    /// </summary>
    protected override string EntityToKey(TerritoireTVA entity)
    {
      return entity.Code;
    }

    /// <summary>
    /// Converti une vue en son affichage textuel
    /// </summary>
    /// <param name="view">Vue à convertir</param>
    /// <returns>Texte correspondant à l'affichage de la vue</returns>
    protected override string ViewToText(EntityViewBase<TerritoireTVA> view)
    {
      // Shows the label; entry and storage use the code.
      return view.Entity.Libelle;
    }

    /// <summary>
    /// Signale une erreur métier lorsque le code saisi par l'utilisateur est inconnu.
    /// </summary> 
    /// <param name="text">Texte saisi.</param>
    /// <param name="e">Description de l'entité si elle existe</param>
    /// <returns>Toujours null.</returns>
    protected override TerritoireTVA UnknownValueToNewEntity(string text, UnknownValueToNewItemArgs e)
    {
      // Empty input clears the value with no error; non-empty unknown text is rejected with a
      // territory-specific error.
      if (!string.IsNullOrEmpty(text))
      {
        var res = new BusinessResult();
        res.AddError(BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CodeTerritoireInconnu, BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CodeTerritoireInconnu);
        CheckBusinessResult(res);
      }
      return null;
    }
    #endregion
  }
}
