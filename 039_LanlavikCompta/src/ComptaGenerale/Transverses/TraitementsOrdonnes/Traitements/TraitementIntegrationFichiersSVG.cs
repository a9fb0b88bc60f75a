namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	using System.Collections.Generic;
	using System.IO;
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.Common.Interop;
	using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
	using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
	using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
	using Lanlavik.Data;

	/// <summary>
	/// Traitement d'intégration des fichiers de sauvegarde SVG et ISX
	/// </summary>
	public class TraitementIntegrationFichiersSVG : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
	{
		private readonly EntreeAppliInteropService _serviceInterop;

		/// <summary>
		/// Le constructeur de la classe TraitementIntegrationFichiersSVG
		/// </summary>
		/// <param name="definition">definition du traitement</param>
		/// <param name="notifiable">notifiable pour le déclenchement des événements des traitements</param>
		/// <param name="comportementEnCasErreur">comportement à utiliser en cas d'erreur</param>
		/// <param name="donneesPartagees">données partagées entre les traitements</param>
		/// <param name="serviceInterop">Service d'interop</param>
		public TraitementIntegrationFichiersSVG(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees, EntreeAppliInteropService serviceInterop)
			: base(definition, notifiable, comportementEnCasErreur, donneesPartagees, new List<string> { "*.SVG", "*.ISX" })
		{
			_serviceInterop = serviceInterop;
		}

		/// <inheritdoc />
		protected override string MessageTraitement => ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersSVG");

		/// <inheritdoc />
		protected override BusinessResult ExecuteInterne()
		{
			BusinessResult businessResult = new BusinessResult();

			if (ApplicationHelper.EstInteropAutorise && PossedeFichiersATraiter)
			{
				// Only files starting with BSTD, in any case, are memorised, so other SVG or ISX
				// files are never archived and stay in the folder.
				foreach (string cheminFichier in FichiersATraiter)
				{
					// Le traitement sur fichier ne traite que les fichiers préfixés par BSTD
					if (Path.GetFileName(cheminFichier).StartsWith("BSTD", System.StringComparison.CurrentCultureIgnoreCase))
					{
						MemoriserFichierATraiter(cheminFichier);
					}
				}

				// The interop call runs even when no file starts with BSTD; it is given no file
				// list, so it does its own selection.
				businessResult.Merge(_serviceInterop.TraitementFichiersSVG());

				// Archiving happens only on success, so a failed run leaves the BSTD files to be
				// processed again.
				if (businessResult.IsSuccess)
				{
					// Historisation des fichiers traités
					HistoriserFichiersMemorises();
				}
			}

			return businessResult;
		}

		/// <inheritdoc />
		public override bool NeedExecute => ApplicationHelper.EstInteropAutorise && base.NeedExecute;

		/// <inheritdoc />
		protected override void InitialiserListeRepertoiresCibles()
		{
			AjouterRepertoireMAJBase();
			AjouterRepertoireMAJ();
		}
	}
}
