/*
 * Integrates the dashboard backup files matching *.TDB, taken from the update directory and its
 * parent, one file at a time. For each file, the identifier lists read from the archive go into a
 * DefinitionEchangeTdb. An integrator is created with its own notification id and report, the TDB
 * backup upload service is supplied through AddServiceDistant, and the treatment is launched. The
 * integrator's business result is merged into the overall result and decides what happens to the
 * file: on success it is historised and deleted, otherwise it is renamed to a free .TDB.ERR name
 * and a notification reports the rename.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    using Lanlavik.CFGIP.Common;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
    using Lanlavik.Compta.ComptaGenerale.Echanges;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb;
    using Lanlavik.Data;
    using Lanlavik.Diagnostics;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Classe de traitement ordonné d'intégration des fichiers TDB ArrêtéMensuel.
    /// </summary>
    public partial class TraitementIntegrationFichiersTDB : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe TraitementIntegrationFichiersTDB.
        /// </summary>
        /// <param name="definition">Définition du traitement.</param>
        /// <param name="notifiable">Infrastructure de notification des messages.</param>
        /// <param name="comportementEnCasErreur">Comportement du Manager en cas d'erreur lors du traitement.</param>
        /// <param name="donneesPartagees">Données Partagées entre traitements ordonnées.</param>
        public TraitementIntegrationFichiersTDB(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable,
                                                TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
            : base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*.TDB")
        {
        }

        #endregion

        #region Méthodes de TraitementIntegrationFichiersTDB

        #region Redéfinition de volatiles protégées ou propriétés protégées redéfinies de TraitementsOrdonnesManager
        /// <summary>
        /// La manager a t'il besoin d'être executé ?
        /// </summary>
        /// <value></value>
        public override Boolean NeedExecute
        {
            get
            {
                // Runs only when the base conditions hold and the file search found files; &&
                // short-circuits, so PossedeFichiersATraiter is read only once base.NeedExecute is
                // true.
                return base.NeedExecute && this.PossedeFichiersATraiter;
            }
        }
        #endregion

        /// <summary>
        /// Libellé du traitement.
        /// </summary>
        /// <value></value>
        protected override string MessageTraitement
        {
            get
            {
                // Label of this treatment, looked up by key in the application resources.
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersTDB");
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
        }

        /// <summary>
        /// Méthode interne d'exécution des fichiers TDB à traiter.
        /// </summary>
        /// <returns>Résultat du traitement.</returns>
        protected override BusinessResult ExecuteInterne()
        {
            // Gathers the results of every file processed in this call; it stays a fresh, empty
            // result when there are no files.
            var businessResultTmp = new BusinessResult();

            // Execution checks for files again, so an empty file list returns the empty result
            // without building any exchange.
            if (this.PossedeFichiersATraiter)
            {
                // No try/catch surrounds the loop, so an exception from loading, integrating,
                // deleting or moving one file leaves the method and the files after it are not
                // processed in this call.
                foreach (var nomFichier in this.FichiersATraiter)
                {
                    #region Récupération des identifiants
                    // Both identifier lists are read from the same file path and are passed
                    // unchanged into the exchange definition below.
                    var listeIdentifiantTdb = EchangesTdbRules.ChargerListeIdTdbArchive(nomFichier);
                    var listeIdentifiantIndicateur = EchangesTdbRules.ChargerListeIdIndicateurArchive(nomFichier);
                    #endregion

                    // A new id for each file links this file's notification report to its
                    // integrator.
                    var notificationId = Guid.NewGuid();

                    #region Définition de l'échange.
                    // Définition de l'échange.
                    var definitionEchange = new DefinitionEchangeTdb
                    {
                        IdentifiantEchange = EchangesRules.IdentifiantEchangeTdb,
                        CodeUtilisateur = this.Definition.CodeUtilisateur,
                        ListeIdentifiantTdb = listeIdentifiantTdb,
                        ListeIdentifiantIndicateur = listeIdentifiantIndicateur,
                        FichiersPackage = new List<String>() { EchangesRules.NomFichierXMLTdb, EchangesRules.NomFichierXMLIndicateurs },
                        CheminFichierEchange = nomFichier,
                        TitreRapport = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesTdb.Messages.TitreRapportTraitementRemonteeSauvegarde"),
                        TypeRapport = EnumTreatmentType.RemonteeSauvegardeTDB,
                        EstRemonteeAuto = true
                    };
                    #endregion

                    #region Lancement de l'échange.
                    // Notification de l'échange
                    var rapportNotificationClientEchange = new RapportNotificationClientEchangeBasique<NotificationEchangeBasique>(notificationId, definitionEchange);

                    // Création de l'intégrateur
                    var integrateur = EchangeBasiqueHelper.CreerIntegrateur<DefinitionEchangeTdb, NotificationEchangeBasique, ParametreRetourEchangeBasique>(notificationId, rapportNotificationClientEchange, definitionEchange);
                    // The handler is attached before LancerTraitement and hands the integrator the
                    // remote TDB backup upload method.
                    integrateur.AddServiceDistant += Integrateur_AddServiceDistant;

                    // Lancement de l'integration
                    integrateur.LancerTraitement();
                    #endregion

                    #region Supervision des notifications
                    // The cast to PiloteNotifieurExecutableBase gives access to the notifiable and
                    // throws InvalidCastException if the integrator is of another type. The result
                    // is merged whether or not it succeeded, so this file's errors appear in the
                    // returned result.
                    businessResultTmp.Merge(((PiloteNotifieurExecutableBase<NotificationEchangeBasique>)integrateur).Notifiable.BusinessResult);

                    // Si l'intégration s'est bien passée.
                    if (((PiloteNotifieurExecutableBase<NotificationEchangeBasique>)integrateur).Notifiable.BusinessResult.IsSuccess)
                    {
                        // Historique le fichier
                        this.HistoriserFichierCorrectementTraite(nomFichier);

                        // Supprime le fichier.
                        File.Delete(nomFichier);
                    }
                    else
                    {
                        // A name that does not exist yet is chosen, so the move does not collide
                        // with the error file left by an earlier failure of a file with the same
                        // name.
                        var fichierErrone = GetNomFichierErreur(nomFichier);

                        // The notification sent next names the original file, its directory and
                        // the new error file name.
                        File.Move(nomFichier, fichierErrone);

                        ((PiloteNotifieurExecutableBase<NotificationEchangeBasique>)integrateur).Notifiable.OnNext
                            (
                                new NotificationEchangeBasique
                                {
                                    Message = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesTdb.Messages.RenommageFichierTDBErreur", Path.GetFileName(nomFichier), Path.GetDirectoryName(nomFichier), Path.GetFileName(fichierErrone))
                                }
                            );
                    }
                    #endregion
                }
            }

            // Holds the merged results of all files handled in this call.
            return businessResultTmp;
        }

        /// <summary>
        /// Builds the error file name for a failed file. For example, ab.TDB becomes ab.TDB.ERR; if
        /// that exists, the loop tries ab (1).TDB.ERR, then ab (2).TDB.ERR, and so on until a name
        /// is free.
        /// </summary>
        private static string GetNomFichierErreur(string nomFichier)
        {
            // ChangeExtension replaces only the last extension, so ab.TDB gives ab.TDB.ERR in the
            // same directory.
            var fichierErrone = Path.ChangeExtension(nomFichier, ".TDB.ERR");
            if (File.Exists(fichierErrone))
            {
                var index = 0;
                // The pattern keeps the directory and the name without its last extension, then
                // adds a counter in parentheses; string.Format fills {0} below.
                var pattern = Path.Combine(Path.GetDirectoryName(nomFichier), Path.GetFileNameWithoutExtension(nomFichier) + " ({0})" + ".TDB.ERR");

                do
                {
                    // Counting starts at 1 because the unnumbered name was already found to be
                    // taken.
                    index++;
                    fichierErrone = string.Format(pattern, index);
                } while (File.Exists(fichierErrone));
            }

            // The returned name is only checked for existence, not reserved; the caller passes it
            // straight to File.Move.
            return fichierErrone;
        }
        #endregion

        /// <summary>
        /// Donne le service distant de remontée des sauvegardes de tableaux de bord.
        /// </summary>
        private static Func<ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, DefinitionEchangeTdb>, Guid, BusinessResult<ParametreRetourEchangeBasique>> Integrateur_AddServiceDistant()
        {
            // Returns the service's RemonterSauvegardeEchangesTdb method as a delegate bound to
            // the service instance resolved when this handler runs.
            return Lanlavik.ServiceModel.ServiceProviderHelper<IEchangesTdbService>.Instance.RemonterSauvegardeEchangesTdb;
        }
    }
}
