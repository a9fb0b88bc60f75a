using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// Recherche du chemin d'instances qu'une formule (une condition) parcourt.
	/// </summary>
	public static class EvaluateurChemin
	{
		/// <summary>
		/// Obtient le premier nœud d'instance ou de relation (classe ou nuple) de la formule ; d'une alternative,
		/// seule la branche que la condition choisit (évaluée sur l'instance) est parcourue.
		/// </summary>
		/// <param name="formule">La formule.</param>
		/// <param name="fournisseur">Le fournisseur de valeurs des conditions.</param>
		/// <param name="instanceClasseMetierPeriodeInstanceId">L'instance courante, Guid.Empty pour aucune.</param>
		/// <param name="instanceClasseMetierPeriodeInstanceOrigineId">L'instance d'origine des chemins.</param>
		/// <returns>Le nœud du chemin, null si la formule n'en parcourt pas.</returns>
		public static BusinessResult<Noeud> ObtenirCheminEvaluation(Noeud formule, FournisseurValeursBase fournisseur, Guid instanceClasseMetierPeriodeInstanceId,
			Guid? instanceClasseMetierPeriodeInstanceOrigineId = null)
		{
			var result = new BusinessResult<Noeud>();
			result.Value = RechercherChemin(formule, fournisseur, instanceClasseMetierPeriodeInstanceId, instanceClasseMetierPeriodeInstanceOrigineId, result);
			return result;
		}

		private static Noeud RechercherChemin(Noeud noeud, FournisseurValeursBase fournisseur, Guid instanceId, Guid? instanceOrigineId, BusinessResult br)
		{
			switch (noeud)
			{
				case null:
					return null;
				case NoeudInstanceClasseOuNuple _:
				case NoeudRelationClasseOuNuple _:
					return noeud;
				case NoeudDonnee noeudDonnee:
					return noeudDonnee.InstancePorteuseAbsolue;
				case NoeudSiAlorsSinon alternative:
					{
						BusinessResult<object> condition = FournisseurValeurRules.EvaluerFormule(alternative.FilsSi, fournisseur, instanceId, instanceOrigineId);
						br.Merge(condition);
						if (!br.IsSuccess)
						{
							return null;
						}

						return RechercherChemin(condition.Value is bool estVraie && estVraie ? alternative.FilsAlors : alternative.FilsSinon, fournisseur, instanceId, instanceOrigineId, br);
					}
				case NoeudUnaire unaire:
					return RechercherChemin(unaire.Fils, fournisseur, instanceId, instanceOrigineId, br);
				case NoeudBinaire binaire:
					return RechercherChemin(binaire.FilsGauche, fournisseur, instanceId, instanceOrigineId, br)
						?? RechercherChemin(binaire.FilsDroit, fournisseur, instanceId, instanceOrigineId, br);
				case NoeudTernaire ternaire:
					return RechercherChemin(ternaire.FilsUn, fournisseur, instanceId, instanceOrigineId, br)
						?? RechercherChemin(ternaire.FilsDeux, fournisseur, instanceId, instanceOrigineId, br)
						?? RechercherChemin(ternaire.FilsTrois, fournisseur, instanceId, instanceOrigineId, br);
				default:
					return null;
			}
		}
	}
}
