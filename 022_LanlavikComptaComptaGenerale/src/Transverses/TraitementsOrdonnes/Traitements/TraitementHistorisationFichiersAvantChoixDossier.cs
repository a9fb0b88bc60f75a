using Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	/// <summary>
	/// TraitementOrdonneBase pour l'historisation des fichiers traités lors de l'exécution d'un traitement ordonné. (Exécuté avant le choix du dossier).
	/// </summary>
	public class TraitementHistorisationFichiersAvantChoixDossier : TraitementOrdonneBase<DefinitionTraitementOrdonneBase>
	{
		#region Attributs/Propriétés

		/// <summary>
		/// Same shared object as the integration jobs of the before-choice phase; it tells which
		/// files to archive.
		/// </summary>
		private readonly DonneesPartageesEntreTraitementsOrdonnes _donneesPartagees;
        
		#endregion

        #region Constructeurs

        /// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="definition">
		/// La définition du traitement (par défaut).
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
		public TraitementHistorisationFichiersAvantChoixDossier(DefinitionTraitementOrdonneBase  definition,
			NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, 
			DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
            : base(definition, notifiable, comportementEnCasErreur)
        {
			// The instance must be the one passed to the integration jobs so their recorded files
			// are visible here.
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
			// Archives only what earlier jobs recorded as correctly handled, so it must be ordered
			// after them in the chain.
			return TraitementOrdonneSurFichierHelper.HistoriserFichiers(_donneesPartagees.FichiersCorrectementTraites);
		}

		#endregion Méthodes
	}
}
