using System;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	/// <summary>
	/// TraitementOrdonneSurFichiers pour l'intégration de fichiers IPA.
	/// </summary>
	public partial class TraitementIntegrationFichiersIPA<TDefinition> : TraitementOrdonneSurFichiers<TDefinition> where TDefinition : DefinitionTraitementOrdonneBase
	{
		#region Attributs

		/// <summary>
		/// Indique s'il existe un fichier de l'ancienne mouture d'IPA présent dans le répertoire de mise à jour
		/// (Non pris en compte par les Interfaces paramétrables).
		/// </summary>
		protected bool _possedeFichierAncienneMouture;		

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
		public TraitementIntegrationFichiersIPA(TDefinition definition, NotifiableTraitementsOrdonnes notifiable,
			TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
            : base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*.ipa")
        {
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
				return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementDossierFichiersIPA");
			}
		}

		#endregion Propriétés

        #region Méthodes

		/// <summary>
		/// Initialisation de la liste des répertoires cibles.
		/// </summary>
		protected override void InitialiserListeRepertoiresCibles()
        {
			// Both the base update folder and the update folder are scanned for "*.ipa" files.
			AjouterRepertoireMAJBase();
			AjouterRepertoireMAJ();
        }

        /// <summary>
        /// Méthode à redéfinir pour la mise en œuvre du aspects fonctionnels du traitement.
        /// </summary>
        protected override BusinessResult ExecuteInterne()
        {
            var retour = new BusinessResult();

            // With no file found the job returns an empty, successful result.
            if (PossedeFichiersATraiter)
            {
                foreach (string nomFichier in FichiersATraiter)
                {
                    // Files that fail the format check for the parameterised interface are never
                    // imported or deleted; they only set the old-format flag.
                    if (RulesEchangeBasique.EstFichierEchangeValide(nomFichier, EchangesRules.IdentifiantEchangeIpaInterface))
                    {
                        // A new id per file keeps each import's report separate.
                        Guid idTraitement = Guid.NewGuid();

                        var definition = new DefinitionEchangeIpa
                                             {
												 IdentifiantEchange = EchangesRules.IdentifiantEchangeIpaInterface,
												 CodeUtilisateur = Definition.CodeUtilisateur,
												 TitreRapport = ApplicationResources.Instance.GetStringByLanguage(
                                                     "ComptaGenerale.Echanges.EchangesIpa.EchangesIpaMessages.RapportTitreImportInterfaceParametrable", System.Globalization.CultureInfo.CurrentUICulture),
												 TypeRapport = EnumTreatmentType.TRAIMPIPA,
                                                 CheminFichierEchange = nomFichier
                                             };

                        // The report notification and the integrator share the same id and
                        // definition so messages land in this file's report.
                        var notification = new RapportNotificationClientEchangeBasique<NotificationEchangeBasique>(idTraitement, definition);

                        PiloteClientEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, DefinitionEchangeIpa, 
							NotificationEchangeBasique, ParametreRetourEchangeBasique, RapportNotificationClientEchangeBasique<NotificationEchangeBasique> > integrateur = EchangeBasiqueHelper.CreerIntegrateur<DefinitionEchangeIpa, NotificationEchangeBasique, ParametreRetourEchangeBasique>(idTraitement, notification, definition);
                        // Handler is attached before LancerTraitement so remote service requests
                        // during the import are caught.
                        integrateur.AddServiceDistant += Integrateur_AddServiceDistant;
                        integrateur.LancerTraitement();

                        // Errors from every file are merged; one failed file does not stop the
                        // others.
                        retour.Merge(integrateur.Notifiable.BusinessResult);

                        // Only a successful import records and removes the file; a failed one
                        // stays in place for the next start.
                        if (integrateur.Notifiable.BusinessResult.IsSuccess)
                        {
							// Recorded before deletion so the archiving job can still find it
							// among correctly handled files.
							HistoriserFichierCorrectementTraite(nomFichier);
                            File.Delete(nomFichier);
                        }
                    }
                    else
                    {
                        //fichier de l'ancienne mouture d'IPA, dont on ne gère pas le format, donc pas d'intégration.
						_possedeFichierAncienneMouture = true;
                    }
                }
            }
                        
            return retour;
        }

		#endregion

		/// <summary>
		/// Donne le service distant d'import IPA.
		/// </summary>
		private static Func<ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, DefinitionEchangeIpa>, Guid, BusinessResult<ParametreRetourEchangeBasique>> Integrateur_AddServiceDistant()
		{
			return Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.IEchangesIpaService>.Instance.ImporterIpa;
		}
	}
}
