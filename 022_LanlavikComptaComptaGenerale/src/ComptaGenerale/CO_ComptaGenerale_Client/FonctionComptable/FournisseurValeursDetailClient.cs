using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Common.Metier.Parametrages.PlanModeles.TableauDynamiques.ClasseMappees.Definition;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// Classe de FournisseurValeursDetailClient
	/// </summary>
	public class FournisseurValeursDetailClient : FournisseurValeursArbre
	{

		/// <summary>
		/// One detail provider is created per instance and shared by both properties, so the base
		/// class and callers use the same object.
		/// </summary>
		private readonly FournisseurExtractionComptableDetailClient _fournisseurFonctionComptable = new FournisseurExtractionComptableDetailClient();

		/// <summary>
		/// Fournisseur pour les fonctions comptables pour les rapports comptables de détail des comptes.
		/// </summary>
		public FournisseurExtractionComptableDetailClient FournisseurExtractionComptableDetail => _fournisseurFonctionComptable;

		/// <inheritdoc />
		public override FournisseurExtractionComptableBase FournisseurFonctionComptable => _fournisseurFonctionComptable;

		/// <inheritdoc />
		public FournisseurValeursDetailClient(ContextePourFormuleOuValeur contexte,
			FournisseurParametrageBase fournisseurParametrage,
			Lanlavik.ComponentModel.IObjectProvider provider)
			: base(contexte, fournisseurParametrage, provider)
		{
		}
	}
}
