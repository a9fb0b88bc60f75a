/*
 * Lookup that lists the currency ids of the current dossier, leaving out the default currency of
 * the entry context.
 */
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Listes
{
  public class DeviseDossierLookupModule : UIValueLookupModule<DeviseDossierLookupModule, string, LookupParamsEmpty>
  {
    private ContextDossierCourant _contexteDossierCourant
    {
      get { return InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description); }
    }

    private DevisesBusinessDataProvider _fournisseurDevises
    {
      get { return InstanceFor<DevisesBusinessDataProvider>(DevisesBusinessDataProvider.DefaultDescription); }
    }

    protected override IEnumerable<string> LoadValues()
    {
      List<string> listeDevisesDossier = new List<string>();

      // Reads all currencies of the current dossier; a failed result or an empty list gives an
      // empty lookup.
      BusinessResult<List<DeviseEntreprise>> resultatListeDevises = _fournisseurDevises.LireToutesDeviseEntreprise(_contexteDossierCourant.DossierCourant.Id);
      if (CheckBusinessResult(resultatListeDevises)
          && !resultatListeDevises.Value.IsNullOrEmpty())
      {
        foreach (var deviseDossier in resultatListeDevises.Value)
        {
          // The comparison ignores case. With dossier currencies EUR and USD and a default id
          // "eur", only USD is returned.
          if (!string.Equals(deviseDossier.Id, EntreeComptaUIContext.GetContext(this).DeviseParDefautId, System.StringComparison.OrdinalIgnoreCase))
            listeDevisesDossier.Add(deviseDossier.Id);
        }
      }

      return listeDevisesDossier;
    }
  }
}
