using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// Traitement d'intégration des fichiers .ind présents dans les répertoires de mise à jour.
    /// </summary>
    public class TraitementIntegrationFichiersIND : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="definition">info sur le traitement</param>
        /// <param name="notifiable">permet de notifier d'integrer les resultats d'execution</param>
        /// <param name="comportementEnCasErreur">permet de savoir si l'on doit onpudier les erreurs ou les bloquer</param>
        /// <param name="donneesPartagees">permet de partager les informations entre les différents traitement ordonnés</param>
        public TraitementIntegrationFichiersIND(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
            : base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*.ind", true)
        {
        }

        #endregion Constructeur

        #region Propriétés

        /// <summary>
        /// Libellé du traitement
        /// </summary>
        protected override string MessageTraitement
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersIND");
            }
        }

        /// <summary>
        /// Le traitement doit-il s'exécuter ?
        /// </summary>
        public override bool NeedExecute
        {
            get
            {
                // Runs only where interop is allowed, in addition to the base condition.
                return ApplicationHelper.EstInteropAutorise
                    && base.NeedExecute;
            }
        }

        #endregion Propriétés

        /// <summary>
        /// Initialiser la liste des répertoires où l'on doit chercher les fichiers à traiter (uniquement pour les répertoires cibles)
        /// </summary>
        protected override void InitialiserListeRepertoiresCibles()
        {
            AjouterRepertoireMAJ();
            AjouterRepertoireMAJBase();
        }

        #region Méthodes

        #region Méthodes protégées

        /// <summary>
        /// Récupere les fichiers du répertoire maj pour les intégrer en BD
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult bResult = new BusinessResult();
            // The report id returned by this call is discarded here.
            TraiteFichiersInd();
            return bResult;
        }

        /// <summary>
        /// Traite les fichiers à traiter : 
        /// - Lis chaque fichier et écrit les lignes obtenues dans un fichier .DNI
        /// - Supprime le fichier traité
        /// - Créer et enregistre le rapport
        /// </summary>
        /// <returns>Identifiant du rapport créé, null si aucun fichier n'est à traiter</returns>
        protected virtual Guid? TraiteFichiersInd()
        {
            Guid? rapportId = null;

            if (PossedeFichiersATraiter)
            {
                //Variable permettant de savoir si l'on doit envoyer le fichier au service
                bool bTraiteAuService = false;
                StringBuilder msg = new StringBuilder();

                var user = ClientContext.Current.AuthenticatedUser.Login;

                // The id is generated on the client so it can be given to the report and returned
                // to the caller.
                rapportId = Guid.NewGuid();

                TreatmentReport rapport = RapportTraitementHelper.Creer(
                    ClientContext.Current.DomainId,
                    String.Empty,
                    user,
                    ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierRapport.IntegrationFichierInd", CultureInfo.CurrentUICulture),
                    Environment.MachineName,
                    EnumTreatmentType.ImportTfe,
                    rapportId);

                // The id is assigned again after creation so that the report's Id always equals
                // the returned value.
                rapport.Id = rapportId.Value;

                int i = 0;
                foreach (string cheminFichierInd in FichiersATraiter)
                {
                    msg.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierRapport.TraitementDonneesFichier", CultureInfo.CurrentUICulture, cheminFichierInd));

                    // Messages produced while reading the file are appended to msg, which becomes
                    // the report comment.
                    var lignesDataFile = InitialisationDossierManager.TraiterFichierInd(cheminFichierInd, msg);

                    if (lignesDataFile.HasElement())
                    {
                        // Writes a .DNI file next to the source, replacing only the extension; a
                        // file yielding no lines writes nothing.
                        File.WriteAllLines(Path.ChangeExtension(cheminFichierInd, ".DNI"), lignesDataFile);
                        bTraiteAuService = true;
                    }

                    // The .ind file is deleted whether or not it produced any lines.
                    File.Delete(cheminFichierInd);
                    ++i;
                    OnProgressTraitementInterne(i.ToString() + "/" + FichiersATraiter.Count.ToString());
                }

                rapport.Comment = msg.ToString().ToCharArray();
                // The state is Warning when at least one .DNI file of unprocessed lines was
                // written, and Success otherwise.
                RapportTraitementHelper.TerminerRapport(rapport, bTraiteAuService ? TreatmentState.Warning : TreatmentState.Success);
                ServiceProviderHelper<IInitialisationDossierService>.Instance.EnregistrerRapportTraitement(rapport);

            }
            return rapportId;
        }

        #endregion Méthodes protégées


        #endregion Méthodes
    }
}
