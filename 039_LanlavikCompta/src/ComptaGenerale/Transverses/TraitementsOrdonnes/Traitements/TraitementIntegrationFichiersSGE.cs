namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.Common.Interop;
	using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
	using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
	using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
	using Lanlavik.Data;

	/// <summary>
	/// Traitement d'intégration des fichiers SGE
	/// </summary>
	public class TraitementIntegrationFichiersSGE : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
	{
		private readonly EntreeAppliInteropService _serviceInterop;

		/// <summary>
		/// Le constructeur de la classe TraitementIntegrationFichiersSGE
		/// </summary>
		/// <param name="definition">definition du traitement</param>
		/// <param name="notifiable">notifiable pour le déclenchement des événements des traitements</param>
		/// <param name="comportementEnCasErreur">comportement à utiliser en cas d'erreur</param>
		/// <param name="donneesPartagees">données partagées entre les traitements</param>
		/// <param name="serviceInterop">Service d'interop</param>
		public TraitementIntegrationFichiersSGE(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees, EntreeAppliInteropService serviceInterop)
			: base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*.SGE")
		{
			_serviceInterop = serviceInterop;
		}

		/// <inheritdoc />
		protected override string MessageTraitement => ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersSGE");

		/// <inheritdoc />
		protected override BusinessResult ExecuteInterne()
		{
			BusinessResult businessResult = new BusinessResult();

			// Interop is tested here as well as in NeedExecute, so the legacy service is never
			// called when it is disallowed.
			if (ApplicationHelper.EstInteropAutorise && PossedeFichiersATraiter)
			{
				// on historisera les fichiers en entrée une fois les traitements effectués
				// mais on va régler le résultat intermédiaire sur l'un des fichiers, pour éviter que ce répertoire soit revu en entrée du traitement
				// durant le déroulement du traitement
				MemoriserFichiersATraiter();
				// The service is called once for all folders and is given no paths, so it finds
				// the files itself; the memorised list is used only for archiving.
				businessResult.Merge(_serviceInterop.TraitementFichierSGE());

				// On failure nothing is archived, so the same SGE files are still there for the
				// next run.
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
			// MAJBase is listed before MAJ, the same order as the REV task.
			AjouterRepertoireMAJBase();
			AjouterRepertoireMAJ();
		}
	}
}
