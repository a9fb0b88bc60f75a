/*
 * Abstract base for contract account lookups. LoadEntities fetches the accounts through the data
 * provider and can drop those whose number starts with a prefix from the preferences. ViewToText
 * shows the account number. GererCreationCompteContratSiBesoin builds an account from typed text
 * and SaveNewEntity stores it. When no account can be built, a placeholder is kept in
 * CompteErreur: derived modules return it for its key, and SaveNewEntity skips it by reference.
 */
using System.Linq;
using System;
using System.Collections.Generic;

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Lookups
{
	/// <summary>
	/// Module de l'objet Compte contrat servant pour la validation de saisie, la lov de recherche.
	/// Sera rafraichi automatiquement lorsqu'on demande le rafraichisement d'un vue de compte contrat.
	/// </summary>
	public abstract class CompteContratLookupModuleBase<TSelf, TKey> : UICustomLookupModule<TSelf, CompteContrat, TKey, CompteContratLookupParams>
		where TSelf : CompteContratLookupModuleBase<TSelf, TKey>, new()
	{
		/// <summary>
		/// Contient le compte renvoyé en cas d'erreur.
		/// </summary>
		private CompteContrat _compteErreur = null;

		protected CompteContratLookupModuleBase()
		{
        }

        /// <summary>
        /// Contient le compte renvoyé en cas d'erreur.
        /// </summary>
        protected CompteContrat CompteErreur
		{
			get
			{
				return this._compteErreur;
			}
			set
			{
				this._compteErreur = value;
			}
		}
		

		/// <summary>
		/// Get the provider populate combos (load, search, filters and lookup !)
		/// </summary>
		protected CompteContratDataProvider DataProvider
		{
			get
			{
				return InstanceFor<CompteContratDataProvider>();
			}
		}


		protected CompteDataProvider CptGeneralDataProvider
		{
			get
			{
				return InstanceFor<CompteDataProvider>();
			}
		}


		protected override IEnumerable<CompteContrat> LoadEntities()
		{
			// Drops any placeholder from an earlier unknown entry, so key lookups after a reload
			// go back to the provider.
			this.CompteErreur = null;
			IEnumerable<CompteContrat> retVal;
			BusinessResult businessResult;
			retVal = DataProvider.GetEntities(out businessResult);
			// Filtering happens only when a result came back, passed CheckBusinessResult and the
			// params ask for exclusion.
			if(businessResult != null  && CheckBusinessResult(businessResult) && Params.Entity.ExclureComptesNonControle)
			{
				var rad = ManagerPreferenceContrat.ObtenirRadicauxNonControles();
				if(rad != null)
				{
					// Empty prefixes are skipped because StartsWith("") is always true and would
					// drop every account; with prefixes {"47"}, account "4710000" is removed
					// whatever its case.
					retVal = retVal.Where(c => !rad.Any(r => !string.IsNullOrEmpty(r) && c.CaracteristiqueCompteContrat.Compte.StartsWith(r,StringComparison.OrdinalIgnoreCase)));
				}
			}
			// ToList runs the deferred Where once here instead of on each enumeration of the list.
			return retVal.ToList();
		}
		protected override string ViewToText(EntityViewBase<CompteContrat> view)
		{
			return view.Entity.CaracteristiqueCompteContrat.Compte;
		}
		protected CompteContrat GererCreationCompteContratSiBesoin(string text)
		{
			
			
			BusinessResult result = null;
			this.CompteErreur = null;

			// Prefixes are handed to the provider so it can account for them when building the
			// account.
			string [] radicauxNonControles=ManagerPreferenceContrat.ObtenirRadicauxNonControles();
			// Empty text, missing params or creation turned off all give null, meaning no new
			// entity.
			if (Params != null && Params.Entity != null && !String.IsNullOrEmpty(text) && Params.Entity.GererCreationCompteContrat)
			{
				CompteContrat compteContrat = DataProvider.InitialiserCompteContratAPartirNumero(text, Params.Entity.EntreeComptaUIContext.IdDomaine,Params.Entity.EntreeComptaUIContext.DossierId, Params.Entity.CodeExercice,
				                                                                                 InstanceFor<ContextDossierCourant>().TailleNumeroCompte,radicauxNonControles,ref result);
				// Violations are raised through ThrowBusinessResult, and null is returned after
				// it.
				if(result.HasViolations())
				{
					ThrowBusinessResult(result);
					return null;
				}
				// No violation but no account: a placeholder with a fresh Id and the typed number
				// keeps the text in the field without being saved.
				if(compteContrat == null)
				{
					this.CompteErreur = new CompteContrat();
					this.CompteErreur.Id = Guid.NewGuid();
					this.CompteErreur.CaracteristiqueCompteContrat = new CaracteristiqueCompteContrat();
					this.CompteErreur.CaracteristiqueCompteContrat.Compte = text;
					compteContrat = this.CompteErreur;
				}
				return compteContrat;				
			}
			return null;
		}

		
		protected override void SaveNewEntity(CompteContrat newEntity)
		{
			// Reference check: the placeholder must never be sent to the service.
			if(newEntity == this.CompteErreur)
			{
				return;
			}
			CompteErreur = null;
			if(Params != null && Params.Entity != null && Params.Entity.GererCreationCompteContrat)
			{
				if(newEntity == null)
					throw new ArgumentNullException("newEntity");

				BusinessResult result;
				// Saved with the Base criteria set.
				ServiceProviderHelper<ICompteContratService>.Instance.EnregistrerCompteContrat(newEntity,
				                                                                       EnumCriteresEtendueCompteContrat.Base, out result);
				if(result.HasViolations())
				{
					ThrowBusinessResult(result);
					return;
				}
				// Clears the contract account cache so the next load includes the new account.
				CacheHelper.ClearAllCache(Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders.CompteContratDataProvider.CptContratCacheDescription);
			}
		}
	}
}
