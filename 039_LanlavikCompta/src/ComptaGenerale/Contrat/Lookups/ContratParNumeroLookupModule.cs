/*
 * Supplies a single-pass lookup of contracts keyed by Guid. LoadEntities reads every contract from
 * ContratDataProvider, then reads each contract's account from CompteContratDataProvider. It joins
 * each pair into a ContratPourListeVisuel row through ObtenirContratPourListeVisuel. The base
 * class receives a cache description created with application scope, and ViewToText shows a row by
 * its contract number. A failed business result at either read stops the whole load.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Contrat.Liste;
using Lanlavik.Compta.ComptaGenerale.Contrat.Liste.EntitiesVisuel;
using Lanlavik.Data.Internal;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Lookups
{
    /// <summary>
    /// Module de lookup des contrat par numero 
    /// - une seule ligne die remplissage
    /// </summary>
    public class ContratParNumeroLookupModule : UILookupModuleOnePass<ContratParNumeroLookupModule,
                                                                        ContratPourListeVisuel, Guid>
    {
        #region Constructeur

        /// <summary>
        /// Passes the shared static cache description declared in the Cache region to the base
        /// class; that description is created with ObjectScope.Application.
        /// </summary>
        public ContratParNumeroLookupModule()
            : base(ContratPourListeVisuelCacheDescription)
        {
        }

        #endregion

        #region Methodes Privées

        /// <summary>
        /// Load the entities
        /// </summary>
        protected override IEnumerable<ContratPourListeVisuel> LoadEntities()
        {
            BusinessResult result = new BusinessResult();
            // The out parameter replaces the empty result created just above; a non-null result
            // that is not successful aborts the whole load.
            IEnumerable<Contrat> contrats = InstanceFor<ContratDataProvider>().GetEntities(out result);
            if (result != null && !result.IsSuccess)
            {
                // If ThrowBusinessResult returns without throwing, the method returns null rather
                // than an empty or partial list.
                ThrowBusinessResult(result);
                return null;
            }

            // Reset so that the per-contract checks below only see the result of their own account
            // read.
            result = null;
            CompteContratDataProvider compteContratDataProvider = InstanceFor<CompteContratDataProvider>();
            List<ContratPourListeVisuel> listeContratPourListeVisuel = new List<ContratPourListeVisuel>();
            foreach (Contrat contrat in contrats)
            {
                // One account read per contract, using the account id stored in the contract's
                // description; a single failed read drops the rows already built and returns null.
                CompteContrat compteContrat = compteContratDataProvider.KeyToEntity(contrat.Description.CompteContratId, out result);
                if (result != null && !result.IsSuccess)
                {
                    ThrowBusinessResult(result);
                    return null;
                }
                result = null;

                ContratPourListeVisuel contratPLV = ObtenirContratPourListeVisuel(contrat, compteContrat);
                if (result == null || result.IsSuccess)
                {
                    listeContratPourListeVisuel.Add(contratPLV);
                }
                else
                {
                    return null;
                }
            }

            return listeContratPourListeVisuel;
        }

        /// <summary>
        /// Obtenir un objet ContratPourListeVisuel à partir d'un objet Contrat
        /// </summary>
        public static ContratPourListeVisuel ObtenirContratPourListeVisuel(Contrat contrat, CompteContrat compteContrat)
        {
            // Missing related data becomes empty text: with no lessor the OrganismeLoueur column
            // is string.Empty, and with a null account the Cpt column is string.Empty instead of
            // the Compte value from CaracteristiqueCompteContrat.
            return new ContratPourListeVisuel
            {
                Id = contrat.Id,
                Numero = contrat.Description.Numero,
                NumeroOrdre = contrat.Description.NumeroOrdre,
                Libelle = contrat.Description.Libelle,
                MontantOrigine = contrat.Description.MontantOrigine,
                DateRealisation = contrat.Description.DateRealisation,
                OrganismeLoueur = contrat.Description.OrganismeLoueur == null ? string.Empty : contrat.Description.OrganismeLoueur.ToString(),
                Cpt = compteContrat == null ? string.Empty : compteContrat.CaracteristiqueCompteContrat.Compte
            };
        }

        /// <summary>
        /// The lookup's edit zone shows the contract number, not the label.
        /// </summary>
        protected override string ViewToText(EntityViewBase<ContratPourListeVisuel> view)
        {
            return view.Entity.Numero;
        }
        #endregion
        
        #region Cache

        /// <summary>
        /// Cache ContratParNumeroLookup
        /// </summary>
        public static readonly CacheDescription<Guid, ContratPourListeVisuel> ContratPourListeVisuelCacheDescription =
            new CacheDescription<Guid, ContratPourListeVisuel>(ObjectScope.Application);

        #endregion
    }
}
