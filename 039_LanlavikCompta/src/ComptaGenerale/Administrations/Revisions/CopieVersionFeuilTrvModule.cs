using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CopieVersionFeuilTrv;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamFeuilTrv;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using System;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Module de gestion de CopieVersionFeuilTrv
    /// </summary>
    public class CopieVersionFeuilTrvModule : UIItemModule<CopieVersionFeuilTrvUI, CopieVersionFeuilTrvUIView>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public CopieVersionFeuilTrvModule()
        {
            // Subscribes once per module instance: lookup init, live check on the number, and the
            // final check on save.
            VersionFeuilTrvLookupModule.LookupEvents[CopieVersionFeuilTrvUIView.VersionSrceIdProperty].Initialize += new System.EventHandler<InitializeLookupModuleEventArgs<VersionFeuilTrvLookupParam>>(CopieVersionFeuilTrvModule_Initialize);
            CopieVersionFeuilTrvUIView.NoVersionDestProperty.Changing += NoVersionDestProperty_Changing;
            Manager.SaveExecuted += new System.EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
        }
        /// <summary>
        /// Contrôle du numéro de la nouvelle version à la sauvegarde et mémorisation des informations de la nouvelle version
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Repeats on save the checks done while typing, since the Changing handler may not run
            // if the value was never edited.
            BusinessResult businessResult = new BusinessResult();

            // Contrôle : numero d'une version renseigner
            // Contrôle : numero d'une version non présente dans la liste des versions de la feuille de travail
            if (String.IsNullOrEmpty(CurrentItem.NoVersionDest))
            {
                businessResult.AddError(() => CurrentItem.NoVersionDest, BusinessErrorKindsCompta.Revisions.ErreurNumeroVersionFeuilTrvObligatoire, BusinessErrorResCompta.Revisions.NumeroVersionFeuilTrvObligatoire);
            }
            else if (_feuilTrv.ListeVersion.Exists(x => string.Equals(x.Numero, CurrentItem.NoVersionDest)))
            {
                businessResult.AddError(() => CurrentItem.NoVersionDest, BusinessErrorKindsCompta.Revisions.ErreurNumeroVersionFeuilTrvDejaExistant, BusinessErrorResCompta.Revisions.NumeroVersionFeuilTrvDejaExistant);
            }

            // When the check fails InfoNouvelleVersion is left as it was, which is null on a fresh
            // dialog.
            e.Success = CheckBusinessResult(businessResult);

            if(e.Success)
            {
                // A copy with a new key, so the caller receives data detached from the edited
                // CurrentItem.
                InfoNouvelleVersion = new CopieVersionFeuilTrvUI()
                                      {
                                          Key = Guid.NewGuid()
                                      };
                InfoNouvelleVersion.NoVersionDest = CurrentItem.NoVersionDest;
                InfoNouvelleVersion.VersionSrceId = CurrentItem.VersionSrceId;
            }
        }

        /// <summary>
        /// Appel les règles métiers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void NoVersionDestProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CopieVersionFeuilTrvUI, CopieVersionFeuilTrvUIView, string> e)
        {
            // Validates the proposed value before it is stored, against the worksheet's existing
            // versions.
            e.EntityView.CheckBusinessResult(FeuilTrvRules.VerificationNumeroVersion(e.ProposedValue, _feuilTrv.ListeVersion));
        }

        /// <summary>
        /// Permet de récupérer les informations nécessaires à l'affichage de la liste des versions feuille de travail
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CopieVersionFeuilTrvModule_Initialize(object sender, InitializeLookupModuleEventArgs<VersionFeuilTrvLookupParam> e)
        {
            // The lookup lists only versions of this worksheet, taken from _feuilTrv set by
            // InitialiserContexte.
            e.Params.ListeVersionFeuilTrv = _feuilTrv.ListeVersion;
        }
        /// <summary>
        /// Initialise les variables nécessaires à la création d'une nouvelle version de feuille de travail
        /// </summary>
        /// <param name="feuilTrv">Permet de récupérer la feuille de travail</param>
        /// <param name="versionACopierId">Permet de recuperer l'ID de la version à copier</param>
        public void InitialiserContexte(FeuilleTravail feuilTrv, Guid versionACopierId)
        {
            _feuilTrv = feuilTrv;

            // Fills the provider cache so GuidToVersion in LibStatutVersionSrce can resolve the
            // source version without a reload.
            InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).ChargerCacheVersionDepuisFeuilTrv(feuilTrv.ListeVersion);

            // Création d'une CopieVersionFeuilTrv (Info version copiée, info nouvelle version avec numéro de version à '')
            CurrentEntity = new CopieVersionFeuilTrvUI() { Key = Guid.NewGuid() };
            // BeginEdit comes before setting fields so the initial values belong to the edit
            // session.
            CurrentItem.BeginEdit();
            CurrentItem.VersionSrceId = versionACopierId;

            // Initialisation du numéro de version avec auto-incrémentation
            string numeroAutoIncremente;

            // Liste pour le calcul de l'auto-incrémentation
            System.Collections.Generic.List<string> numerosExistants = new System.Collections.Generic.List<string>();

            foreach (VersionFeuilTrv version in feuilTrv.ListeVersion)
            {
                numerosExistants.Add(version.Numero);
            }

            // Find returns null if versionACopierId is not among the worksheet versions, and
            // reading Numero then throws NullReferenceException. The existing numbers are passed
            // so the suggestion avoids duplicates.
            numeroAutoIncremente = FeuilTrvRules.IncrementerNumeroVersion(feuilTrv.ListeVersion.Find(x=>x.Id.IsEqual(versionACopierId)).Numero, numerosExistants);

            // An empty suggestion leaves the field blank for the user to fill in.
            if (!string.IsNullOrEmpty(numeroAutoIncremente))
            {
                CurrentItem.NoVersionDest = numeroAutoIncremente;
            }
        }
        #endregion

        #region Variables

        private FeuilleTravail _feuilTrv;
        #endregion

        #region Propriétés

        /// <summary>
        /// Propriétés permettant de récupérer les informations de la nouvelles version crée
        /// </summary>
        public CopieVersionFeuilTrvUI InfoNouvelleVersion { get; set; }

        /// <summary>
        /// Informations sur le statut de la version d'origine
        /// </summary>
        [DependOn("CurrentItem.VersionSrceId")]
        public string LibStatutVersionSrce
        {
            get
            {
                if (CurrentItem == null)
                {
                    return string.Empty;
                }

                VersionFeuilTrv vupcView = InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).GuidToVersion(CurrentItem.VersionSrceId);
                return vupcView.Statut.GetResourceString();
            }
        }

        /// <summary>
        /// Informations sur le statut de la version en cours de création    
        /// </summary>
        public string StatutVersionDest
        {
            get
            {
                // The new version's status does not depend on the source version.
                return FeuilTrvRules.ObtientStatutNouvelleVersion().GetResourceString();
            }
        }

        /// <summary>
        /// Libelle feuille de travail
        /// </summary>
        public string IntituleFeuilleTrv
        {
            get
            {
                // Reads _feuilTrv, so it is only meaningful after InitialiserContexte.
                return FeuilTrvRules.CreerLibelleFeuilTrv(_feuilTrv);
            }
        }
        #endregion
    }
}
