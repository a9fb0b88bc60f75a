/*
 * Integrates the report generator settings backup files matching *.WEZ, taken from the update
 * directory and its parent. For each file, the archive content is loaded; when it holds states or
 * forms, their identifiers are collected into a DefinitionEchangeParametrageGE. An integrator with
 * its own notification id is then created, given the GE settings upload service through
 * AddServiceDistant, and launched. Its business result is merged into the overall result. Success
 * historises and deletes the file, a DonneeIncorrecte violation renames it to .WEZ.ERR and
 * notifies the rename, and any other failure leaves the file where it was.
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
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;
    using Lanlavik.Compta.ComptaGenerale.Echanges;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.Diagnostics;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Classe de traitement ordonné d'intégration des fichiers WEZ.
    /// </summary>
    public partial class TraitementIntegrationFichiersWEZ : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe TraitementIntegrationFichiersWEZ.
        /// </summary>
        /// <param name="definition">Définition du traitement.</param>
        /// <param name="notifiable">Infrastructure de notification des messages.</param>
        /// <param name="comportementEnCasErreur">Comportement du Manager en cas d'erreur lors du traitement.</param>
        /// <param name="donneesPartagees">Données Partagées entre traitements ordonnées.</param>
        public TraitementIntegrationFichiersWEZ(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable,
                                                TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
            : base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*.WEZ")
        {
        }

        #endregion

        #region Méthodes de TraitementIntegrationFichiersWEZ

        /// <summary>
        /// Libellé du traitement.
        /// </summary>
        /// <value></value>
        protected override string MessageTraitement
        {
            get
            {
                // Label of this treatment, looked up by key in the application resources.
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersWEZ");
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
        /// Méthode interne d'exécution des fichiers WEZ à traiter.
        /// </summary>
        /// <returns>Résultat du traitement.</returns>
        protected override BusinessResult ExecuteInterne()
        {
            // Gathers the results of every file processed in this call; it stays a fresh, empty
            // result when there are no files.
            var businessResultTmp = new BusinessResult();

            // With no files to process, the method returns the empty result without building any
            // exchange.
            if (this.PossedeFichiersATraiter)
            {
                #region Traitement sur les sets WEZ
                // No try/catch surrounds the loop, so an exception from loading, integrating,
                // deleting or moving one file leaves the method and the files after it are not
                // processed in this call.
                foreach (var fichierWEZ in this.FichiersATraiter)
                {
                    // Both lists stay null when the archive content is null or holds neither
                    // states nor forms; the definition then carries null lists.
                    List<IdentifiantEtat> listeIdentifiantEtat = null;
                    List<IdentifiantForme> listeIdentifiantForme = null;

                    #region Récupération des identifiants
                    // A null content only skips identifier collection; the file is still sent to
                    // the integrator.
                    var contenu = DiffusionGERules.ChargerContenuArchive(fichierWEZ);

                    if (contenu != null)
                    {
                        // Identifiers are collected when at least one list has elements; for
                        // example, two states and no forms still qualifies.
                        if (EnumerableHelper.IsNullOrEmpty(contenu.ListeEtat) == false || EnumerableHelper.IsNullOrEmpty(contenu.ListeForme) == false)
                        {
                            // Both lists are filled through ref parameters, which is why they are
                            // declared before this block.
                            IntegrationParametrageRules.RecupererIdentifiantsFormeEtEtat(contenu, ref listeIdentifiantForme, ref listeIdentifiantEtat);
                        }
                    }
                    #endregion

                    // A new id for each file links this file's notification report to its
                    // integrator.
                    var notificationId = Guid.NewGuid();

                    #region Définition de l'échange.
                    // Définition de l'échange.
                    var definitionEchange = new DefinitionEchangeParametrageGE
                    {
                        IdentifiantEchange = EchangesRules.IdentifiantEchangeSauvegardeGE,
                        CodeUtilisateur = this.Definition.CodeUtilisateur,
                        ListeIdentifiantEtat = listeIdentifiantEtat,
                        ListeIdentifiantForme = listeIdentifiantForme,
                        FichiersPackage = new List<string>() { EchangesRules.NomFichierXMLEtats, EchangesRules.NomFichierXMLFormes },
                        CheminFichierEchange = fichierWEZ,
                        TitreRapport = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.RemonteeSauvegardeGEForm.TitreRapportTraitement"),
                        TypeRapport = EnumTreatmentType.RemonteeSauvegardeGE,
                        EstRemonteeAuto = true
                    };
                    #endregion

                    #region Lancement de l'échange.
                    // Notification de l'échange
                    var rapportNotificationClientEchange = new RapportNotificationClientEchangeBasique<NotificationEchangeBasique>(notificationId, definitionEchange);

                    // Création de l'intégrateur
                    var integrateur = EchangeBasiqueHelper.CreerIntegrateur<DefinitionEchangeParametrageGE, NotificationEchangeBasique, ParametreRetourEchangeBasique>(notificationId, rapportNotificationClientEchange, definitionEchange);
                    // The handler is attached before LancerTraitement and hands the integrator the
                    // remote GE settings upload method.
                    integrateur.AddServiceDistant += Integrateur_AddServiceDistant;

                    // The notifiable's business result, read right after this call, decides
                    // whether the file is deleted, renamed or left in place.
                    integrateur.LancerTraitement();
                    #endregion

                    #region Supervision des notifications
                    // Merged into the overall result returned by the treatment.
                    businessResultTmp.Merge(((PiloteNotifieurExecutableBase<NotificationEchangeBasique>)integrateur).Notifiable.BusinessResult);

                    // Both the success check and the rename branch below are per file.
                    if (((PiloteNotifieurExecutableBase<NotificationEchangeBasique>)integrateur).Notifiable.BusinessResult.IsSuccess)
                    {
                        // Historique le fichier
                        this.HistoriserFichierCorrectementTraite(fichierWEZ);

                        // Supprime le fichier.
                        File.Delete(fichierWEZ);
                    }
                    else if (((PiloteNotifieurExecutableBase<NotificationEchangeBasique>)integrateur).Notifiable.BusinessResult.HasViolations(COBusinessErrorKinds.DonneeIncorrecte))
                    {
                        // Only data errors rename the file. The name is fixed, ab.WEZ becoming
                        // ab.WEZ.ERR, so File.Move throws IOException if a file with that name
                        // already exists.
                        var fichierErrone = Path.ChangeExtension(fichierWEZ, ".WEZ.ERR");
                        // After the move the notification names the original file, its directory
                        // and the new error file name.
                        File.Move(fichierWEZ, fichierErrone);

                        ((PiloteNotifieurExecutableBase<NotificationEchangeBasique>)integrateur).Notifiable.OnNext
                            (
                                new NotificationEchangeBasique { Message = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesParametrageGE.EchangesParametrageGE.RenommageFichierWEZErreur", Path.GetFileName(fichierWEZ), Path.GetDirectoryName(fichierWEZ), Path.GetFileName(fichierErrone)) }
                            );
                    }
                    #endregion
                }
                #endregion
            }

            // Holds the merged results of all files handled in this call.
            return businessResultTmp;
        }
        #endregion

        /// <summary>
        /// Donne le service distant de remontée des sauvegardes du paramétrage du générateur d'états.
        /// </summary>
        private static Func<ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, DefinitionEchangeParametrageGE>, Guid, BusinessResult<ParametreRetourEchangeBasique>> Integrateur_AddServiceDistant()
        {
            // Returns the service's RemonterSauvegardeEchangesParametrageGE method as a delegate
            // bound to the service instance resolved when this handler runs.
            return Lanlavik.ServiceModel.ServiceProviderHelper<IEchangesParametrageGEService>.Instance.RemonterSauvegardeEchangesParametrageGE;
        }
    }
}
