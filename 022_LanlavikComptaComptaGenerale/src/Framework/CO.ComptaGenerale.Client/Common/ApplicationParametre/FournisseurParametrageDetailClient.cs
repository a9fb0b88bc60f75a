using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// Provider client qui charge du paramétrage organisé en DefinitionClasse/DefinitionAttribut/DefinitionVariable.
	/// [Early binding].
	/// </summary>
	public class FournisseurParametrageDetailClient : FournisseurParametrageClient
	{
		/// <summary>
		/// Fixed at construction, so every load made through this instance either includes
		/// configuration still being edited or excludes it; a different choice needs a new
		/// provider.
		/// </summary>
		private readonly bool _chargerParametrageEnCours;

		public FournisseurParametrageDetailClient(bool chargerParametrageEnCours)
		{
			_chargerParametrageEnCours = chargerParametrageEnCours;
		}

		protected override Data.BusinessResult<List<DefinitionClasse>> ObtenirListeDefinitionClasseDepuisListeTeteDeGrappeInternal(IEnumerable<Guid> listeClasseMetierId, EnumProfondeurChargement profondeurChargement, ContextePourFormuleOuValeur contexte)
		{
			// Same call as the base contract, plus the flag forwarded unchanged so the service
			// decides whether in-progress configuration is included.
			return ServiceProviderHelper<IParametrageService>.Instance.ObtenirListeDefinitionClasseDetailleDepuisListeTeteDeGrappe(listeClasseMetierId, profondeurChargement, contexte, _chargerParametrageEnCours);
		}
	}
}
