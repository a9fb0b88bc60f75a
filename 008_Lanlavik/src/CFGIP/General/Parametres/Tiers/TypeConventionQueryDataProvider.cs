/*
 * Provides the type conventions that match a QueryTypeConvention through a cached query provider.
 * The static constructor installs the rule that decides when two queries share a cache entry.
 * LoadEntities builds the list either from a partner's own conventions or by filtering the full
 * list by partner type and EDI format, and it ends by keeping only active conventions.
 * EstQueryNull treats a query with no criteria like a null query.
 */
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    public class TypeConventionQueryDataProvider : QueryBusinessDataProviderBase<TypeConventionQueryDataProvider, System.Guid, TypeConvention, QueryTypeConvention>
    {
        static TypeConventionQueryDataProvider()
        {
            Description.QueryCacheDescription = new QueryCacheDescription<System.Guid, TypeConvention, QueryTypeConvention>();
            // The handler is registered before any query runs, so lookups in the query cache use
            // the equality below.
            Description.QueryCacheDescription.AreEqualsEvent += TypeConventionQueryCacheDescription_AreEqualsEvent;
        }

        /// <summary>
        /// Two queries with no criteria are equal, while a null query against one with criteria is
        /// not. When neither query has a partner id, partner type and EDI format must both match.
        /// Once either query has a partner id, only the ids are compared and the other criteria are
        /// ignored; for example, {partner P, type A} and {partner P, format B} share an entry.
        /// </summary>
        private static bool TypeConventionQueryCacheDescription_AreEqualsEvent(QueryTypeConvention publicQuery, QueryTypeConvention cachedQuery)
        {
            if (EstQueryNull(publicQuery) && EstQueryNull(cachedQuery))
            {
                return true;
            }
            else if (publicQuery == null || cachedQuery == null)
            {
                return false;
            }
            else if (!publicQuery.PartenaireId.HasValue &&
                    !cachedQuery.PartenaireId.HasValue)
            {
                return publicQuery.TypePartenaire == cachedQuery.TypePartenaire &&
                    publicQuery.FormatEDI == cachedQuery.FormatEDI;
            }
            return GuidHelper.IsEqual(publicQuery.PartenaireId, cachedQuery.PartenaireId);
        }

        protected override BusinessResult<IEnumerable<TypeConvention>> LoadEntities(QueryTypeConvention query)
        {
            //on charge tout : 
            var finaleResult = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireListeTypeConvention();
            // A null query keeps the full list, subject only to the final activity filter.
            if (query != null)
            {
                var listeFinale = new List<TypeConvention>();
                // A partner id replaces the other criteria: a query that has one ignores
                // TypePartenaire and FormatEDI.
                if (!query.PartenaireId.IsNullOrEmpty())
                {
                    var tiersConvetions = ServiceProviderHelper<IPartenaireService>.Instance.LireListePartenaireTypeConvention(query.PartenaireId.Value);
                    finaleResult.Merge(tiersConvetions);
                    if (finaleResult.IsSuccess)
                    {
                        // Each convention linked to the partner is read by its TypeConventionId;
                        // reads that fail or return nothing are skipped without affecting the
                        // result.
                        foreach (var typeConvention in tiersConvetions.Value)
                        {
                            var convention = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(typeConvention.TypeConventionId);
                            if (convention.IsSuccess && convention.Value != null)
                            {
                                listeFinale.Add(convention.Value);
                            }
                        }
                        var partenaireResult = InstanceFor<PartenairesBusinessDataProvider>(PartenairesBusinessDataProvider.DefaultDescription).LirePartenaire(query.PartenaireId.Value);
                        finaleResult.Merge(partenaireResult);
                        if (finaleResult.IsSuccess)
                        {
                            // For an EntityGroup partner, the conventions of every EDIProvider
                            // partner are added too, so a group gets its own conventions plus
                            // those of the EDI providers.
                            if (partenaireResult.Value.TypePartenaire.Value == TypePartenaire.EntityGroup)
                            {
                                var listePartenaires = ServiceProviderHelper<IPartenaireService>.Instance.LireListePartenaires(new CriteresPartenaire { TypePartenaire = TypePartenaire.EDIProvider });
                                finaleResult.Merge(listePartenaires);
                                if (listePartenaires.IsSuccess)
                                {
                                    foreach (var partenaire in listePartenaires.Value)
                                    {
                                        var listeConventions = ServiceProviderHelper<IPartenaireService>.Instance.LireListePartenaireTypeConvention(partenaire.Id);
                                        finaleResult.Merge(listeConventions);
                                        if (listeConventions.IsSuccess)
                                        {
                                            foreach (var item in listeConventions.Value)
                                            {
                                                // Conventions already in the list are skipped by Id,
                                                // so a convention shared by several providers
                                                // appears once.
                                                if (listeFinale.Where(conventions => GuidHelper.IsEqual(conventions.Id, item.TypeConventionId)).FirstOrDefault() == null)
                                                {
                                                    var convention = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(item.TypeConventionId);
                                                    if (convention.IsSuccess && convention.Value != null)
                                                    {
                                                        listeFinale.Add(convention.Value);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The partner's conventions replace the full list, even if a later merge
                        // has marked the result as failed.
                        finaleResult.Value = listeFinale;
                    }
                }
                else
                {
                    // The type and format filters stack, so a convention must match both when both
                    // are set.
                    if (query.TypePartenaire.HasValue)
                    {
                        // A convention matches when one of its partner types equals the requested
                        // one; an EntityGroup request also accepts conventions offered to
                        // EDIProvider.
                        finaleResult.Value = finaleResult.Value.Where(typeConv => typeConv.ListeTypePartenaire.Any(typePartenaire => typePartenaire.TypePartenaire == query.TypePartenaire.Value || query.TypePartenaire == TypePartenaire.EntityGroup && typePartenaire.TypePartenaire == TypePartenaire.EDIProvider));
                    }
                    if (query.FormatEDI.HasValue)
                    {
                        finaleResult.Value = finaleResult.Value.Where(typeConv => typeConv.ListeFormatEDI.Any(formatEDI => formatEDI.FormatEDI == query.FormatEDI.Value));
                    }
                }
            }
            // This filter applies on every path and keeps the conventions that
            // PartenaireRules.ConventionActive accepts for their start and end dates. The Where
            // calls are deferred, so all the filters run when the result is enumerated.
            finaleResult.Value = finaleResult.Value.Where(typeConv => PartenaireRules.ConventionActive(typeConv.DateDebut, typeConv.DateFin));
            return finaleResult;
        }

        /// <summary>
        /// Returns true for a null query or for one whose three criteria are all unset.
        /// </summary>
        private static bool EstQueryNull(QueryTypeConvention query)
        {
            if (query == null || (!query.PartenaireId.HasValue && !query.FormatEDI.HasValue && !query.TypePartenaire.HasValue))
            {
                return true;
            }
            return false;
        }
    }
}
