/*
 * Lookup of VAT forms. It loads either every form or only the forms for the periodicity of the
 * entity passed in Params, resolves keys through the data provider and shows each form by its
 * code.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Listes
{
  public class FormulaireTVALookupModule : UICustomLookupModule<FormulaireTVALookupModule, FormulaireTVA, string, FormulaireTVALookupParams>
  {

    private bool VerifierPresenceFiltre()
    {
      // A filter applies only when Params carries an entity whose PeriodiciteTVA has a value.
      if (Params != null && Params.Entity != null)
      {
        return Params.Entity.PeriodiciteTVA.HasValue;
      }
      return false;
    }

    protected override IEnumerable<FormulaireTVA> LoadEntities()
    {
      BusinessResult<List<FormulaireTVA>> res;
      if (VerifierPresenceFiltre())
      {
        
        // When filtering, DateDeclaration must also be set, since its Value is read
        // unconditionally along with the dossier type code.
        res = DataProvider.ChargerListeFormulairePourUnePeriodicite(Params.Entity.TypeDossierCode, Params.Entity.PeriodiciteTVA.Value, Params.Entity.DateDeclaration.Value);
        ThrowBusinessResult(res);
      }
      else 
      {
        res = DataProvider.ChargerListeFormulairesTVA();
        CheckBusinessResult(res);
      }
      // A null list from either path is replaced by an empty one, so the lookup never receives
      // null.
      if (res.Value == null)
      {
        res.Value = new List<FormulaireTVA>();
      }
      return res.Value;
    }

    private FormulaireTVADataProvider DataProvider
  {
      get { return InstanceFor<FormulaireTVADataProvider>(FormulaireTVADataProvider.Description); }
    }

    // Converti la clef d'une entité en entité
    protected override FormulaireTVA KeyToEntity(string key)
    {
      // Resolves a key by asking the provider for that code, not by searching the loaded list.
      BusinessResult<FormulaireTVA> res = DataProvider.DonneFormulaireTVAParCode(key);
      CheckBusinessResult(res);
      return res.Value;
    }

    // Converti une entité en clef
    protected override string EntityToKey(FormulaireTVA entity)
    {
      return entity.Code;
    }

    /// <summary>
    /// Converti une vue en son affichage textuel
    /// </summary>
    /// <param name="view">Vue à convertir</param>
    /// <returns>Texte correspondant à l'affichage de la vue</returns>
    protected override string ViewToText(EntityViewBase<FormulaireTVA> view)
    {
      return view.Entity.Code;
    }
  }
}
