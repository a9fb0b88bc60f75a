using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// Traitement de récupération des informations d'échanges WebTransfert et TransfertPosteServeur se situant dans le fichier de maj de manière à les intégrer en BD.
    /// </summary>
    public class TraitementIntegrationFichiersParametrageTransfert : TraitementOrdonneBase<DefinitionTraitementOrdonneBase>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="definition">info sur le traitement</param>
        /// <param name="notifiable">permet de notifier d'integrer les resultats d'execution</param>
        /// <param name="comportementEnCasErreur">permet de savoir si l'on doit onpudier les erreurs ou les bloquer</param>
        public TraitementIntegrationFichiersParametrageTransfert(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
            : base(definition, notifiable, comportementEnCasErreur)
        {
        }

        #endregion Constructeur

        #region Propriétés

        #region override

        /// <summary>
        /// Libellé du traitement
        /// </summary>
        protected override string MessageTraitement
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersParametrageTransfert");
            }
        }

        /// <summary>
        /// Le traitement doit-il s'exécuter ?
        /// </summary>
        public override bool NeedExecute
        {
            get
            {
                // Skipped on the central server and in FAH mode; the base condition is only
                // evaluated once both of those allow it.
                return (ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.ServeurCentral)
                    && !ApplicationHelper.EstModeFAH
                    && base.NeedExecute;
            }
        }

        #endregion override

        #endregion Propriétés

        #region Méthodes

        #region Méthodes protégées

        /// <summary>
        /// Récupere les fichiers du répertoire maj pour les intégrer en BD
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult bResult = new BusinessResult();

            // Only the WebTransfert import's result is merged; the poste-serveur import returns
            // nothing here, so its failures never reach the returned result.
            bResult.Merge(TransfPSHelper.IntegrerFichierParametrageWebTransfertDepuisMaj(ApplicationHelper.CheminRepertoireMaj));
            TransfPSHelper.IntegrerFichierParametragePSDepuisMaj(ApplicationHelper.CheminRepertoireMaj);

            // The base update folder is read only outside FAH mode, and always after the regular
            // update folder, so its settings are imported last.
            if (!ApplicationHelper.EstModeFAH)
            {
                bResult.Merge(TransfPSHelper.IntegrerFichierParametrageWebTransfertDepuisMaj(ApplicationHelper.CheminRepertoireMajBase));
                TransfPSHelper.IntegrerFichierParametragePSDepuisMaj(ApplicationHelper.CheminRepertoireMajBase);
            }

            // Holds only the merged WebTransfert results.
            return bResult;
        }

        #endregion Méthodes protégées

        #endregion Méthodes
    }
}
