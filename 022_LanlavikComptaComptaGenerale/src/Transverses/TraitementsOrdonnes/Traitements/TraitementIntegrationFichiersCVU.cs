namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Data;
    using Lanlavik.Diagnostics;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Classe de traitement ordonné d'intégration des fichiers de formats de vues présents dans un répertoire.
    /// </summary>
    public class TraitementIntegrationFichiersCVU : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe TraitementIntegrationFichiersCVU.
        /// </summary>
        /// <param name="definition">Définition du traitement.</param>
        /// <param name="notifiable">Infrastructure de notification des messages.</param>
        /// <param name="comportementEnCasErreur">Comportement du Manager en cas d'erreur lors du traitement.</param>
        /// <param name="donneesPartagees">Données Partagées entre traitements ordonnées.</param>
        public TraitementIntegrationFichiersCVU(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable,
                                                TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
            : base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*.cvu")
        {
        }

        #endregion

        #region Méthodes de TraitementIntegrationFichiersCVU

        /// <summary>
        /// Libellé du traitement.
        /// </summary>
        /// <value></value>
        protected override string MessageTraitement
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationCVU");
            }
        }

        /// <summary>
        /// Ajout des répertoires concernés par le traitement dans la liste globale.
        /// </summary>
        protected override void InitialiserListeRepertoiresCibles()
        {
            // Intégration dans le répertoire des mises à jour
            this.AjouterRepertoireMAJ();
        }

        #region Redéfinition de volatiles protégées ou propriétés protégées redéfinies de TraitementsOrdonnesManager
        /// <summary>
        /// La manager a t'il besoin d'être executé ?
        /// </summary>
        /// <value></value>
        public override Boolean NeedExecute
        {
            get
            {
                return base.NeedExecute && this.PossedeFichiersATraiter;
            }
        }
        #endregion

        /// <summary>
        /// Méthode interne d'exécution des fichiers de formats de vues à traiter.
        /// </summary>
        /// <returns>Résultat du traitement.</returns>
        protected override BusinessResult ExecuteInterne()
        {
            var businessResultTmp = new BusinessResult();

            if (this.PossedeFichiersATraiter)
            {
                TransfertVue vuesATransferer = null;

                foreach (string cheminFichier in this.FichiersATraiter)
                {
                    try
                    {
                        // On récupère les données à importer
                        List<Vue> listeVue;

                        using (Stream stream = File.OpenRead(cheminFichier))
                        {
                            vuesATransferer = (TransfertVue)new DataContractSerializer(typeof(TransfertVue)).ReadObject(stream);
                        }
                        listeVue = vuesATransferer.ListeVue;
                        var resultatFichier = new BusinessResult();

                        // Common views are deleted before the import so the file replaces them
                        // rather than adding to them; if the deletion fails, nothing is imported
                        // from this file.
                        if (vuesATransferer.DoitSupprimerVuesCommunes == true)
                        {
                            // Suppression des vues communes
                            BusinessResult suppressionResult = ServiceProviderHelper<IVueService>.Instance.SupprimerToutesVuesCommunes();
                            resultatFichier.Merge(suppressionResult);

                            if (suppressionResult.IsSuccess)
                            {
                                // Import des vues
                                resultatFichier.Merge(ImporterVues(listeVue));
                            }
                        }
                        else
                        {
                            // Import des vues
                            resultatFichier.Merge(ImporterVues(listeVue));
                        }

                        businessResultTmp.Merge(resultatFichier);

                        // This checks the result of the current file only, so a file that imports
                        // correctly is deleted even when an earlier file has failed.
                        if (resultatFichier.IsSuccess)
                        {
                            // Suppression du fichier
                            File.Delete(cheminFichier);
                        }
                    }
                    catch (IOException exc)
                    {
                        Trace.Write(exc);
                        businessResultTmp.AddError(BusinessErrorKinds.IORef.ThrownError, exc.Message);
                    }
                }
            }

            return businessResultTmp;
        }

        /// <summary>
        /// Imports only views whose creator login is not blank and exists as a user code; other
        /// views are dropped without an error.
        /// </summary>
        private static BusinessResult ImporterVues(List<Vue> listeVue)
        {
            var result = new BusinessResult();

            var listeVueAInserer = new List<Vue>();

            foreach (Vue vue in listeVue)
            {
                if (string.IsNullOrWhiteSpace(vue.LoginCreateur) == false)
                {
                    /* On vérifie que le codeUtilisateur existe bien : 
                     * seules les vues dont l'utilisateur créateur existe sont importées. */
                    BusinessResult<bool> existe = ServiceProviderHelper<IUtilisateursService>.Instance.CodeUtilisateurExiste(vue.LoginCreateur);
                    // A failed existence check is recorded in the result but only skips that view,
                    // so the other views are still imported.
                    result.Merge(existe);

                    if (existe.IsSuccess && existe.Value)
                    {
                        listeVueAInserer.Add(vue);
                    }
                }
            }

            // The save service is not called when no view qualified, including when the list is
            // empty.
            if (listeVueAInserer.HasElement())
            {
                result.Merge(ServiceProviderHelper<IVueService>.Instance.EnregistrerImport(listeVueAInserer));
            }

            return result;
        }
        #endregion
    }
}
