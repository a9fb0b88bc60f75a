using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// Provider client qui charge du paramétrage organisé en DefinitionClasse/DefinitionAttribut/DefinitionVariable
	/// depuis le service de paramétrage ; une instance partagée sert le poste.
	/// [Early binding].
	/// </summary>
	public class FournisseurParametrageClient : FournisseurParametrageBase
	{
		private static readonly FournisseurParametrageClient _instance = new FournisseurParametrageClient();

		/// <summary>
		/// Constructeur
		/// </summary>
		protected FournisseurParametrageClient()
		{
		}

		/// <summary>
		/// Le fournisseur partagé du poste.
		/// </summary>
		public static FournisseurParametrageClient Instance
		{
			get { return _instance; }
		}

		/// <summary>
		/// Obtient le paramétrage d'un écran.
		/// </summary>
		/// <param name="ecranId">L'identifiant de l'écran.</param>
		/// <param name="contexte">Le contexte.</param>
		/// <returns>Le paramétrage de l'écran.</returns>
		public Data.BusinessResult<ParametrageEcran> ObtenirParametrageEcran(Guid ecranId, ContextePourFormuleOuValeur contexte)
		{
			return ServiceProviderHelper<IParametrageService>.Instance.ObtenirParametrageEcran(ecranId, contexte);
		}

		/// <inheritdoc />
		protected override Data.BusinessResult<List<DefinitionClasse>> ObtenirListeDefinitionClasseDepuisListeTeteDeGrappeInternal(IEnumerable<Guid> listeClasseMetierId, EnumProfondeurChargement profondeurChargement, ContextePourFormuleOuValeur contexte)
		{
			// Configuration still being edited is left out: only delivered data is loaded.
			return ServiceProviderHelper<IParametrageService>.Instance.ObtenirListeDefinitionClasseDepuisListeTeteDeGrappe(listeClasseMetierId, profondeurChargement, contexte, false);
		}

		/// <inheritdoc />
		protected override Data.BusinessResult<List<Guid>> ObtenirListeClasseMetierIdInternal(string perimetre, string codeClasse, ContextePourFormuleOuValeur contexte)
		{
			return ServiceProviderHelper<IParametrageService>.Instance.ObtenirListeClasseMetierId(perimetre, codeClasse, contexte);
		}

		/// <inheritdoc />
		protected override Data.BusinessResult<Guid> ObtenirNupleEnfantIdInternal(Guid relationNupleId, ContextePourFormuleOuValeur contexte)
		{
			return ServiceProviderHelper<IParametrageService>.Instance.ObtenirNupleEnfantId(relationNupleId, contexte);
		}

		/// <inheritdoc />
		protected override Data.BusinessResult<bool> VerifierExistenceParentObligatoireInternal(Guid classeMetierEnfantId, ContextePourFormuleOuValeur contexte)
		{
			return ServiceProviderHelper<IParametrageService>.Instance.VerifierExistenceParentObligatoire(classeMetierEnfantId, contexte);
		}

		/// <inheritdoc />
		protected override Data.BusinessResult<Dictionary<Guid, ProcessusPourUtilisation>> ObtenirProcessusPourListeClasseInternal(IEnumerable<Guid> listeClasseMetierId, ContextePourFormuleOuValeur contexte)
		{
			return ServiceProviderHelper<IParametrageService>.Instance.ObtenirProcessusPourListeClasse(listeClasseMetierId, contexte);
		}
	}
}
