/*
 * Lookup over Etat entities keyed by IdentifiantEtat and displayed by Code, whose list is loaded
 * only inside a client context built from the filter's ContexteTravail.
 * EtatEditionQueryDataProvider converts keys and entities both ways. The UtiliserValeursClient
 * field is created once per module and passed to the provider while loading.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.CFGIP.General;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Listes
{
    public class EtatEditionsLookupModuleNouveau : UICustomLookupModule<EtatEditionsLookupModuleNouveau, Etat, EtatView, IdentifiantEtat, EtatQuery>
    {
        private readonly UtiliserValeursClient _utiliserDonneesParametrees = UtiliserValeursClient.Creer();
        protected override string ViewToText(EtatView view)
        {
            return view.Entity.Code;
        }

        protected override Etat KeyToEntity(IdentifiantEtat key)
        {
            return InstanceFor<EtatEditionQueryDataProvider>().DonnerEtatParIdentifiantEtat(key);
        }

        protected override IdentifiantEtat EntityToKey(Etat entity)
        {
            return InstanceFor<EtatEditionQueryDataProvider>().DonnerIdentifiantEtatParEtat(entity);
        }

        protected override IEnumerable<Etat> LoadEntities()
        {
            BusinessResult<IEnumerable<Etat>> result = new BusinessResult<IEnumerable<Etat>>();
            // Without a working context nothing is queried, and the method falls through to return
            // an empty list.
            if (this.Params.Entity.ContexteTravail != null)
            {
                BusinessResult<IDisposable> valeursInitialisees = _utiliserDonneesParametrees.InitialiserContexte(this.Params.Entity.ContexteTravail);
                result.Merge(valeursInitialisees);
                if (result.IsSuccess)
                {
                    // Disposing the value returned by InitialiserContexte ends the context, so the
                    // provider call has to stay inside this block.
                    using (valeursInitialisees.Value)
                    {
                        result.MergeAll(InstanceFor<EtatEditionQueryDataProvider>().ChargerListeEtatParQuery(this.Params.Entity, _utiliserDonneesParametrees, true));
                    }
                }
                if (!result.IsSuccess)
                {
                    CheckBusinessResult(result);
                }
            }
            // A null value after a failure or a missing context becomes an empty list, so callers
            // never receive null.
            if(result.Value == null)
            {
                result.Value = new List<Etat>();
            }
            return result.Value;
        }
    }
}
