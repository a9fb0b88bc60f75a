/*
 * Gathers the identifiers that a set of screen settings marks as immutable: each screen's
 * automatic visa rule and relevance condition, plus, for work screens, their instance selection
 * criteria, validation rules, and filtered and sorted business-class relations. The result is a
 * lazy LINQ Concat chain, so it reads nothing until enumerated and keeps duplicates.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Contient les règles de gestion liées aux paramétrages d'écran.
    /// </summary>
    public static class ParamEcranRules
    {
        /// <summary>
        /// Construit la liste des identifiants d'élément immuable au sein d'un paramétrage d'écran.
        /// </summary>
        /// <param name="listeEcran">Liste des paramétrages d'écran.</param>
        /// <returns>La liste des identifiants d'élément immuable.</returns>
        public static IEnumerable<Guid> ConstituerListeElementImmuable(IEnumerable<ParamEcran> listeEcran)
        {
            var listeGuid = listeEcran.Select(v => v.RegleVisaAuto.Id);
            listeGuid = listeGuid.Concat(listeEcran.Select(v => v.RegleConditionPertinence.Id));

            var listeEcranPourTravail = listeEcran.Where(p => p.TypeEcran == EnumTypeEcran.EcranTravail);
            if (listeEcranPourTravail.Any())
            {
                // Only screens that pass the work-screen filter have their ParamEcranTravail read.
                listeGuid = listeGuid.Concat(listeEcranPourTravail.Select(v => v.ParamEcranTravail.CriteresSelectionInstance.Id));

                // Screens with a null validation-rule list are dropped before SelectMany, which
                // would otherwise throw on that null when enumerated.
                var listeGuidRegleValidation = listeEcranPourTravail.Where(v => v.ParamEcranTravail.ListeRegleValidation != null).SelectMany(v => v.ParamEcranTravail.ListeRegleValidation).Select(rv => rv.Id);
                if (listeGuidRegleValidation.IsNotNullOrEmpty())
                {
                    listeGuid = listeGuid.Concat(listeGuidRegleValidation);
                }

                var listeGuidCritereFiltree = listeEcranPourTravail.Where(p => p.ParamEcranTravail.ListeRelationClasseMetierFiltree != null).SelectMany(ec => ec.ParamEcranTravail.ListeRelationClasseMetierFiltree.Select(rcm => rcm.Id));
                if (listeGuidCritereFiltree.IsNotNullOrEmpty())
                {
                    listeGuid = listeGuid.Concat(listeGuidCritereFiltree);
                }

                var listeGuidCritereTriee = listeEcranPourTravail.Where(p => p.ParamEcranTravail.ListeRelationClasseMetierTriee != null).SelectMany(ec => ec.ParamEcranTravail.ListeRelationClasseMetierTriee.Select(rcm => rcm.Id));
                if (listeGuidCritereTriee.IsNotNullOrEmpty())
                {
                    listeGuid = listeGuid.Concat(listeGuidCritereTriee);
                }
            }

            // One ordinary screen and one work screen with two validation rules and no filtered or
            // sorted relations yield 2 + 2 + 1 + 2 = 7 identifiers.
            return listeGuid;
        }
    }
}
