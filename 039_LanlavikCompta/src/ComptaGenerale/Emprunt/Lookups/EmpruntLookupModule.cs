/*
 * Feeds the loan lookup. It takes the loans passed in its parameters or, failing that, asks
 * EmpruntDataProvider for them, then converts them to display rows with their loan account and
 * sorts them with EmpruntComparer. Business results from each step are merged and handed to
 * ThrowBusinessResult, and each row shows the loan number.
 */
using System;
using System.Collections.Generic;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Liste;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups
{
    public class EmpruntLookupModule : UICustomLookupModule<EmpruntLookupModule, EmpruntPourListeVisuel, Guid, ListeEmpruntParams>
    {
        protected override IEnumerable<EmpruntPourListeVisuel> LoadEntities()
        {
            BusinessResult bresult = new BusinessResult();
            IEnumerable<Emprunt> emprunts = null;

            // Loans supplied with the parameters are used as given and the provider is not
            // queried; a null Params or Entity still reaches the provider, with a null filter.
            if (Params != null && Params.Entity != null && Params.Entity.Emprunts != null)
                emprunts = Params.Entity.Emprunts;
            else
            {
                ListeEmpruntParams param = null;
                if (Params != null)
                {
                    param = Params.Entity;
                }
                BusinessResult resProvider;
                emprunts = InstanceFor<EmpruntDataProvider>(EmpruntDataProvider.Description).GetEntities(param, out resProvider);
                bresult.Merge(resProvider);
            }

            BusinessResult res;
            var lstEmpruntPourListeVisuel = EmpruntAdaptateur.ObtenirEmpruntsPourListeVisuel(emprunts, InstanceFor<CompteEmpruntDataProvider>(CompteEmpruntDataProvider.Description), out res);
            bresult.Merge(res);

            // The merged result covers both loading and conversion, so failures from either step
            // are reported in this one call.
            ThrowBusinessResult(bresult);
            lstEmpruntPourListeVisuel.Sort(new EmpruntComparer());

            return lstEmpruntPourListeVisuel;
        }

        protected override string ViewToText(EntityViewBase<EmpruntPourListeVisuel> view)
        {
            return view.Entity.Numero;
        }

        protected override EmpruntPourListeVisuel KeyToEntity(Guid key)
        {
            BusinessResult bresult = new BusinessResult();
            EmpruntPourListeVisuel emprunt = null;

            var provider = InstanceFor<EmpruntDataProvider>(EmpruntDataProvider.Description);
            if (provider == null)
            {
                throw new InvalidOperationException("empruntDataProvider = null");
            }

            // The list this call returns is discarded and only its BusinessResult is used; the key
            // is looked up only if that result has no violations.
            provider.GetEntities(Params != null ? Params.Entity : null, out bresult);

            if (!bresult.HasViolations())
            {
                // An unknown key leaves emprunt null, which is what the method then returns.
                var res = provider.KeyToEntity(key);
                if (res != null)
                {
                    BusinessResult bresult2;
                    // The loan account is fetched by the description's CompteEmpruntId, and its
                    // result is merged with the earlier one.
                    emprunt = EmpruntAdaptateur.ObtenirEmpruntPourListeVisuel(res,
                        InstanceFor<CompteEmpruntDataProvider>(CompteEmpruntDataProvider.Description).KeyToEntity(res.Description.CompteEmpruntId, out bresult2));
                    bresult.Merge(bresult2);
                }
            }

            ThrowBusinessResult(bresult);

            return emprunt;
        }
    }
}
