using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes.FeuilleTravailLookup;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamFeuilTrv;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes
{
    /// <summary>
    /// Module de lookup correspondant aux <see cref="FeuilleTravail"/>
    /// </summary>
    public class FeuilleTravailLookupModule : UICustomLookupModule<FeuilleTravailLookupModule, FeuilleTravail, FeuilleTravailLookup.FeuilleTravailView, Guid, FeuilleTravailLookupParam>
    {
        /// <summary>
        /// Module de gestion des feuilles de travail
        /// </summary>
        private ParamFeuilTrvDataProvider FeuilleTravailDataProvider => this.InstanceFor(ParamFeuilTrvDataProvider.Description);

        /// <summary>
        /// Fournit la liste des entités du lookup
        /// </summary>
        /// <returns>Liste de <see cref="FeuilleTravail"/></returns>
        protected override IEnumerable<FeuilleTravail> LoadEntities()
        {
            // An empty or missing scope yields an empty list, as does a failed provider result.
            if (!GuidHelper.IsNullOrEmpty(this.Params.Entity.PerimetreId))
            {
                BusinessResult<List<FeuilleTravail>> result = this.FeuilleTravailDataProvider.ChargerListeFeuilleTravail(this.Params.Entity.PerimetreId);
                if (CheckBusinessResult(result))
                {
                    List<FeuilleTravail> listeFeuilleTravail = new List<FeuilleTravail>();
                    foreach (FeuilleTravail feuille in result.Value)
                    {
                        // A sheet with no activation record at all has never been activated or
                        // deactivated and is always listed.
                        if (feuille.ListeEtatActivation is null || feuille.ListeEtatActivation.Count == 0)
                        {
                            /* Cas où la fdt ni n'a jamais été activée (active), ni désactivée (inactive) */
                            listeFeuilleTravail.Add(feuille);
                        }
                        else
                        {
                            /* Recherche de l'état de l'activation sur le domaine courant */
                            IEnumerable<ActivationFeuilTrv> activationFeuilTrv = feuille.ListeEtatActivation.Where(etat => etat.DomaineActivationId.Equals(ClientContext.Current.DomainId));

                            /* Conditions à remplir soit :
                             * Ajouter à la liste des fêtures de travail feuille dont pas d'activationFeuilTrv (donc, jamais activée ni désactivée i.e. active ni inactive)
                             * Ou :
                             * Ajouter à la liste des fêtures de travail feuille dont l'activation est actif sur le domaine de la session courante */
                            if (activationFeuilTrv is null || !activationFeuilTrv.HasElement())
                            {
                                // Records exist but none for the current session domain, so the
                                // sheet counts as untouched there and is listed.
                                listeFeuilleTravail.Add(feuille);
                            }
                            else
                            {
                                // Only the first record for the current domain is consulted; any
                                // further records for the same domain are ignored.
                                if (activationFeuilTrv.First().EstActifSurDomaine)
                                {
                                    listeFeuilleTravail.Add(feuille);
                                }
                            }
                        }
                    }

                    // Sorting by code happens before the type filter, so the filtered sequence
                    // keeps code order.
                    if (listeFeuilleTravail.HasElement())
                    {
                        listeFeuilleTravail = listeFeuilleTravail.OrderBy(f => f.Code).ToList();

                        if (this.Params.Entity.FiltrerParType)
                        {
                            // Returns a deferred query that reads Params each time it is
                            // enumerated, unlike the materialised list returned otherwise.
                            return listeFeuilleTravail.Where(feuille => feuille.TypeFeuille.Equals(this.Params.Entity.TypeFeuilleTravail));
                        }
                    }                    
                    return listeFeuilleTravail;
                }
            }
            return new List<FeuilleTravail>();
        }

        /// <summary>
        /// Résoud une clé en une entité d'objet métier associée
        /// </summary>
        /// <param name="key">Clé de type quelqconque</param>
        /// <returns>L'instance de FeuilleTravail correspondant à la clé <paramref name="key"/></returns>
        protected override FeuilleTravail KeyToEntity(Guid key)
        {
            return this.FeuilleTravailDataProvider.GuidToFeuilleTravail(key);
        }

        /// <summary>
        /// Convertisseur d'une vue en texte
        /// </summary>
        /// <param name="view">La vue à convertir</param>
        /// <returns>La propriété <see cref="FeuilleTravailView.Code"/> de la vue</returns>
        protected override string ViewToText(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes.FeuilleTravailLookup.FeuilleTravailView view)
        {
            return view.Code;
        }
    }
}
