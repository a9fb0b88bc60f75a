/*
 * Lookup over EtatForme entities keyed by their Guid Id and displayed by CodeForme. Loading opens
 * a client context from Params.Entity.ContexteTravail and queries EtatFormeQueryDataProvider while
 * that context is open. Key to entity goes through the provider, while entity to key reads Id
 * directly.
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
    public class EtatFormeLookupModuleNouveau : UICustomLookupModule<EtatFormeLookupModuleNouveau, EtatForme, EtatFormeView, Guid, EtatFormeQuery>
    {
        private readonly UtiliserValeursClient _utiliserDonneesParametrees = UtiliserValeursClient.Creer();
        protected override string ViewToText(EtatFormeView view)
        {
            return view.Entity.CodeForme;
        }

        protected override Guid EntityToKey(EtatForme entity)
        {
            return entity.Id;
        }

        protected override EtatForme KeyToEntity(Guid key)
        {
            return InstanceFor<EtatFormeQueryDataProvider>().DonnerEtatFormeParIdentifiantEtatForme(key);
        }

        protected override IEnumerable<EtatForme> LoadEntities()
        {
            BusinessResult<IEnumerable<EtatForme>> result = new BusinessResult<IEnumerable<EtatForme>>();

            // The context is opened from ContexteTravail as given; if opening fails, the merged
            // failure makes the query below be skipped.
            BusinessResult<IDisposable> valeursInitialisees = _utiliserDonneesParametrees.InitialiserContexte(this.Params.Entity.ContexteTravail);
            result.Merge(valeursInitialisees);
            if (result.IsSuccess)
            {
                using (valeursInitialisees.Value)
                {
                    result.MergeAll(InstanceFor<EtatFormeQueryDataProvider>().ChargerListeEtatFormeParQuery(this.Params.Entity, _utiliserDonneesParametrees));
                }
            }
            // CheckBusinessResult runs on every path, and the returned Value can be null when
            // opening the context or the query fails.
            CheckBusinessResult(result);
            return result.Value;
        }
    }
}
