using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System.Collections;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Listes
{
  /// <summary>
  /// Fournit un accès à la liste des taux/lignes d'un formulaire de TVA
  /// </summary>
  public class LigneDeFormulaireTVALookupModule : UICustomLookupModule<LigneDeFormulaireTVALookupModule, LigneFormulaireTVA, string, LigneDeFormulaireLookupParams>
  {
    /// <summary>
    /// Charge la liste les taux/lignes d'un formulaire
    /// </summary>
    protected override IEnumerable<LigneFormulaireTVA> LoadEntities()
    {
      // The lines belong to the form given in the parameters, so Params and its entity must be set
      // before loading.
      BusinessResult<List<LigneFormulaireTVA>> res = DataProvider.ChargerListeLignesFormulaireTVA(Params.Entity.CodeFormulaireTVA);
      CheckBusinessResult(res);
      if (res.Value == null)
      {
        // A null result becomes an empty list, so the lookup never enumerates null.
        res.Value = new List<LigneFormulaireTVA>();
      }
      return res.Value;
    }

    /// <summary>
    /// Accesseurs du fournisseurs
    /// </summary>
    private FormulaireTVADataProvider DataProvider
    {
      get { return InstanceFor<FormulaireTVADataProvider>(FormulaireTVADataProvider.Description); }
    }

    /// <summary>
    /// Converti la clef d'une entité en entité
    /// </summary>
    protected override LigneFormulaireTVA KeyToEntity(string key)
    {
      // A line code is only unique within its form, so the lookup uses the form code together with
      // the key.
      BusinessResult<LigneFormulaireTVA> res = DataProvider.DonneLigneFormulaireTVAParCode(Params.Entity.CodeFormulaireTVA, key);
      CheckBusinessResult(res);
      return res.Value;
    }

    /// <summary>
    /// Converti une entité en clef
    /// </summary>
    protected override string EntityToKey(LigneFormulaireTVA entity)
    {
       return entity.Code;
    }

    /// <summary>
    /// Converti une vue en son affichage textuel
    /// </summary>
    /// <param name="view">Vue à convertir</param>
    /// <returns>Texte correspondant à l'affichage de la vue</returns>
    protected override string ViewToText(EntityViewBase<LigneFormulaireTVA> view)
    {
      // Shows the line's label; the key stays the code.
      return view.Entity.Libelle;
    }

    /// <summary>
    /// Signale une erreur métier lorsque le code saisi par l'utilisateur est inconnu.
    /// </summary>
    /// <param name="text">Texte saisi.</param>
    /// <param name="e">Description de l'entité si elle existe</param>
    /// <returns>Toujours null.</returns>
    protected override LigneFormulaireTVA UnknownValueToNewEntity(string text, UnknownValueToNewItemArgs e)
    {
      // Empty input is treated as clearing the field, so no error is raised; any other unknown
      // text raises an error.
      if (!string.IsNullOrEmpty(text))
      {
        var res = new BusinessResult();
        res.AddError(BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CodeLigneFormulaireTVAInconnue, BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CodeLigneFormulaireTVAInconnue);
        // Reports the unknown-code error through the lookup's result check.
        CheckBusinessResult(res);
      }
      return null;
    }
  }

  /// <summary>
  /// Fournit des paramètres aux lookup de type <see cref="LigneDeFormulaireTVALookupModule"/>
  /// </summary>
  public class LigneDeFormulaireLookupParams
  {
    /// <summary>
    /// Code du formulaire de TVA
    /// </summary>
    public string CodeFormulaireTVA { get; set; }
  }
}
