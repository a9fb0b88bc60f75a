using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Transverses.Updater;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	/// <summary>
	/// TraitementOrdonneBase pour la copie des fichier d'update/patch de GC..
	/// </summary>
	public class TraitementCopieUpdatePatch : TraitementOrdonneBase<DefinitionTraitementOrdonneBase>
	{
        #region Constructeurs

        /// <param name="definition">
		/// La définition du traitement(par défaut).
		/// </param>
		/// <param name="notifiable">
		/// Notifiable.
		/// </param>
		/// <param name="comportementEnCasErreur">
		/// Comportement en cas d'erreur.
		/// </param>
		public TraitementCopieUpdatePatch(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
			: base(definition, notifiable, comportementEnCasErreur)
		{ }

		#endregion

		#region Propriétés

		/// <summary>
		/// Message de notification.
		/// </summary>
		protected override string MessageTraitement
		{
			get
			{
				return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementCopieUpdatePatch");
			}
		}

		/// <summary>
		/// Traitement requis.
		/// </summary>
		public override bool NeedExecute
		{
			// In FAH mode the job is always skipped, whatever the base rule says.
			get { return !ApplicationHelper.EstModeFAH && base.NeedExecute; }
		}

		#endregion Propriétés

		#region Méthodes


		/// <summary>
		/// Méthode à redéfinir pour la mise en œuvre du aspects fonctionnels du traitement.
		/// </summary>
		protected override BusinessResult ExecuteInterne()
		{
			var retour = new BusinessResult();

			// Outside network mode the job does nothing and reports success.
			if (ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Reseau)
				return retour;

			try
			{
				// Only single-seat and roaming installs apply the patch; other network installs
				// return success without touching it.
				if (ApplicationHelper.EstInstallationMonoposte ||
					ApplicationHelper.EstInstallationNomade)
					TraitementUpdateDeploiement.GestionPatchGI();
			}
			catch (Exception ex)
			{
				// Errors are traced and swallowed, so a failed patch never fails the job chain and
				// the result stays successful.
				Lanlavik.Diagnostics.Trace.Write("Erreur sur un traitement de l'updater : " + ex.Message, Lanlavik.Diagnostics.TraceLevel.Error);
			}

			return retour;
		}

		#endregion Méthodes
	}
}
