namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Data;
    using Lanlavik.Diagnostics;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Classe de traitement ordonné d'intégration des fichiers XGE présents dans un répertoire.
    /// </summary>
    public class TraitementIntegrationFichiersXGE : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneApresChoixDossier>
    {
        #region Constructeurs
        /// <summary>
        /// Constructeur de la classe TraitementIntegrationFichiersXGE.
        /// </summary>
        /// <param name="definition">Définition du traitement.</param>
        /// <param name="notifiable">Infrastructure de notification des messages.</param>
        /// <param name="comportementEnCasErreur">Comportement du Manager en cas d'erreur lors du traitement.</param>
        /// <param name="donneesPartagees">Données Partagées entre traitements ordonnées.</param>
        public TraitementIntegrationFichiersXGE(DefinitionTraitementOrdonneApresChoixDossier definition,
                                                NotifiableTraitementsOrdonnes notifiable,
                                                TypeComportementEnErreur comportementEnCasErreur,
                                                DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
            : base(definition, notifiable, comportementEnCasErreur, donneesPartagees)
        {
        }
        #endregion

        #region Méthodes de TraitementIntegrationFichiersXGE
        /// <summary>
        /// Libellé du traitement.
        /// </summary>
        /// <value></value>
        protected override string MessageTraitement
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersXGE");
            }
        }

        /// <summary>
        /// Ajout des répertoires concernés par le traitement dans la liste globale.
        /// </summary>
        protected override void InitialiserListeRepertoiresCibles()
        {
            // Intégration dans le répertoire des mises à jour
            this.AjouterRepertoireMAJ();

            // Intégration dans le répertoire parent des mises à jours
            this.AjouterRepertoireMAJBase();

            // Récupération du répertoire du dossier, car il peut être entré en ligne de commande par l'utilisateur.
            if (this.Definition.RepertoireDossier.IsNullOrEmpty())
            {
                // The folder path is looked up by id only when it was not already given, and a
                // failed lookup leaves it empty.
                var result = ServiceProviderHelper<IDossierService>.Instance.ObtenirRepertoireDossierParId(this.Definition.DossierId, this.Definition.DomaineId);

                if (result.IsSuccess)
                    this.Definition.RepertoireDossier = result.Value;
            }

            // With no folder path, only the update folders are searched.
            if (!this.Definition.RepertoireDossier.IsNullOrEmpty())
                this.AjouterRepertoireDossier(this.Definition.RepertoireDossier);
        }

        /// <summary>
        /// Initialise la liste des Search Patterns.
        /// </summary>
        /// <returns>Liste des Search Patterns.</returns>
        protected override List<string> InitialiseSearchPatterns()
        {
            // The pattern is the folder code followed by the XGE mask, so only files named for the
            // current folder are matched.
            return new List<string>() { string.Format(System.Globalization.CultureInfo.InvariantCulture, this.Definition.CodeDossier + "{0}", BramerioEchangeRules.MasqueXGE) };
        }

        /// <summary>
        /// Le trautement a-t-il besoin d'être executé ?
        /// </summary>
        public override bool NeedExecute
        {
            get
            {
                // The definition check comes first, and the folder's Bramerio setting, which needs
                // a service call, is checked only when everything before it is true.
                return TraitementOrdonneSurFichierHelper.EstTraitementFichierDossierAExecuterSuivantDefinition(this.Definition)
                    && base.NeedExecute
                    && this.PossedeFichiersATraiter
                    && this.DossierUtiliseBramerio();
            }
        }

        /// <summary>
        /// Méthode interne d'exécution des fichiers de paramétrages à traiter.
        /// </summary>
        /// <returns>Résultat du traitement.</returns>
        protected override BusinessResult ExecuteInterne()
        {
            var businessResultTmp = new BusinessResult();

            if (this.PossedeFichiersATraiter)
            {
                int indexFichierEnCours = 0;
                // The streaming service is taken once for every file and is released in the
                // finally block, even when an import throws.
                var service = ServiceProviderHelper<IBramerioEchangeStreamingService>.Instance;

                try
                {
                    foreach (string fichierXge in this.FichiersATraiter)
                    {
                        using (var fileStream = StreamHelperBrameRio.FileToStream(fichierXge))
                        {
                            // A file that yields no stream is skipped with no error and no
                            // progress report.
                            if (fileStream != null)
                            {
                                var parametreImporterDonneesParametrees = new ParametreImporterDonneesParametrees
                                {
                                    InStream = fileStream,
                                    EstModeMigration = false,
                                    Fichier = fichierXge,
                                    DomaineId = ClientContext.Current.DomainId,
                                    Login = ClientContext.Current.AuthenticatedUser.Login,
                                    NomPoste = Environment.MachineName
                                };

                                using (var stream = service.ImporterDonneesParametrees(parametreImporterDonneesParametrees))
                                {
                                    businessResultTmp.Merge(stream.Br);

                                    // Tests the result of this file only, so each imported file
                                    // is deleted or moved even after an earlier one failed.
                                    if (stream.Br.IsSuccess == true)
                                    {
                                        // Suppression ou déplacement du fichier Xge sélectionné
                                        BramerioEchangeRules.SupprimerOuDeplacerFichierSelonListeRapportTraitement(
                                            fichierXge,
                                            SerialisationHelperBrameRio.DeserialiserStream<List<Progiciel.Data.Treatment.TreatmentReport>>(stream.Stream),
                                            ApplicationHelper.ObtenirRepertoireDossier(this.Definition.RepertoireDossier));
                                    }

                                    indexFichierEnCours++;
                                    // Progress is shown as count over total, for example "3/7".
                                    base.OnProgressTraitementInterne(indexFichierEnCours.ToString() + COConstantesLocales.Character_Slash + this.FichiersATraiter.Count.ToString());

                                    continue;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    ServiceStreamingHelper.LibererServiceStreaming(service);
                }
            }

            return businessResultTmp;
        }

        private bool DossierUtiliseBramerio()
        {
            var dossierUtiliseBramerio = false;
            // An empty or null folder id is treated as not using Bramerio, which turns NeedExecute
            // false without calling the service.
            if (!GuidHelper.IsNullOrEmpty(this.Definition.DossierId))
            {
                var result = ServiceProviderHelper<IPrefGeneraleService>.Instance.ObtenirDossierUtiliseBramerio(this.Definition.DossierId);

                if (result.IsSuccess)
                    dossierUtiliseBramerio = result.Value;
            }
            return dossierUtiliseBramerio;
        }
        #endregion
    }
}
