using Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	/// <summary>
	/// TraitementOrdonneBase pour l'historisation des fichiers traités lors de l'exécution de la sécurité fiscale. (Exécuté aprés le choix du dossier).
	/// </summary>
	public class TraitementHistorisationFichiersApresChoixDossier : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
	{
		#region Attributs/Propriétés

		/// <summary>
		/// Shared with the earlier jobs of the same phase; it holds the list of files they handled
		/// successfully.
		/// </summary>
		private readonly DonneesPartageesEntreTraitementsOrdonnes _donneesPartagees;
        
		#endregion

        #region Constructeurs

        /// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="definition">
		/// La définition du traitement.
		/// </param>
		/// <param name="notifiable">
		/// Notifiable.
		/// </param>
		/// <param name="comportementEnCasErreur">
		/// Comportement en cas d'erreur.
		/// </param>
		/// <param name="donneesPartagees">
		/// Les données partagées entre traitements.
		/// Utilisé pour connaitre les fichiers correctement traités.  
		/// </param>
		public TraitementHistorisationFichiersApresChoixDossier(DefinitionTraitementOrdonneApresChoixDossier definition,
			NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, 
			DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
            : base(definition, notifiable, comportementEnCasErreur)
        {
			// Must be the same instance the integration jobs wrote to, otherwise nothing gets
			// archived.
			_donneesPartagees = donneesPartagees;
        }

        #endregion

		#region Propriétés

		/// <summary>
		/// Message de notification.
		/// </summary>
		protected override string MessageTraitement
		{
			get
			{
				return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementHistorisationFichiers");
			}
		}

		#endregion Propriétés

		#region Méthodes

		/// <summary>
		/// Méthode à redéfinir pour la mise en œuvre du aspects fonctionnels du traitement.
		/// </summary>
		protected override BusinessResult ExecuteInterne()
		{
			// Only files recorded as correctly handled are archived; an empty list gives nothing
			// to archive. This job must run after the integration jobs of the after-choice phase.
			return TraitementOrdonneSurFichierHelper.HistoriserFichiers(_donneesPartagees.FichiersCorrectementTraites);
		}

		#endregion Méthodes
	}
}
