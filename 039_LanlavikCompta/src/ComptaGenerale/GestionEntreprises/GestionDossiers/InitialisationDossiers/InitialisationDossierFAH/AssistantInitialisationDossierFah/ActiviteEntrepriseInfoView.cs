using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.Listes;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFah
{
    /// <summary>
    /// Vue pour l'entité <b>ActiviteEntrepriseInfo</b>
    /// </summary>
    public class ActiviteEntrepriseInfoView : Windows.Data.EntityViewBase<ActiviteEntrepriseInfo>
    {
        #region Constantes

        private const string _BA = "BA";

        #endregion

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ActiviteEntrepriseInfoView"/>.
        /// </summary>
        public ActiviteEntrepriseInfoView()
        {
            TypeDossierProperty.Changing += this.TypeDossierProperty_Changing;

            CategorieRevenuLookupModule.LookupEvents[CategorieRevenuProperty].Initialize += this.ActiviteEntrepriseInfoView_Initialize;
        }

        #endregion

        #region Events

        #region TypeDossierProperty

        private void TypeDossierProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ActiviteEntrepriseInfo, ActiviteEntrepriseInfoView, TypeDossier?> e)
        {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByView)
            {
                if (e.ProposedValue != null)
                {
                    if (e.ProposedValue == Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier.Agricole)
                    {
                        // Catégorie de revenu par défaut pour les professionnels = BA
                        e.EntityView.CategorieRevenu = _BA;
                    }
                    else
                    {
                        e.EntityView.CategorieRevenu = null;
                    }
                }
            }
        }

        #endregion

        #region CategorieRevenu

        private void ActiviteEntrepriseInfoView_Initialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<InitialisationDossierFahLookupParams> e)
        {
            e.Params.TypeDossier = this.TypeDossier;
        }

        #endregion

        #endregion

        #region Propriétés

        #region EtatActiviteAgricole

        public string EtatActiviteAgricole
        {
            get
            {
                if (this.UpdatingEntity?.TypeDossier == Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier.Agricole)
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.SaisieActiviteEntrepriseControl.ActiviteAgricoleOui");
                }
                else
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.SaisieActiviteEntrepriseControl.ActiviteAgricoleNon");
                }
            }
        }

        #endregion

        #endregion

        #region Propriétés générées

        #region ActiviteEntrepriseInfoViewInstance
        /// <summary>
        /// Propriété pour l'instance de la vue <b>ActiviteEntrepriseInfoView</b>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ActiviteEntrepriseInfo, ActiviteEntrepriseInfoView> ActiviteEntrepriseInfoViewInstance = new EntityInstanceProperty<ActiviteEntrepriseInfo, ActiviteEntrepriseInfoView>();
        #endregion

        #region TypeDossierProperty
        /// <summary>
        /// Propriété pour la propriété <see cref="ActiviteEntrepriseInfoView.TypeDossier"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteEntrepriseInfo, ActiviteEntrepriseInfoView, TypeDossier?> TypeDossierProperty = new EntityValueProperty<ActiviteEntrepriseInfo, ActiviteEntrepriseInfoView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier?>(nameof(ActiviteEntrepriseInfoView.TypeDossier));
        /// <summary>
        /// Obtient ou définit la valeur de TypeDossier.
        /// <br/>
        /// <b>Localisée</b> : Type de dossier
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier? TypeDossier
        {
            get
            {
                return this.GetValue(TypeDossierProperty);
            }
            set
            {
                this.SetValue(TypeDossierProperty, value);
            }
        }
        #endregion

        #region CategorieRevenuProperty
        /// <summary>
        /// Propriété pour la propriété <see cref="ActiviteEntrepriseInfoView.CategorieRevenu"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteEntrepriseInfo, ActiviteEntrepriseInfoView, string> CategorieRevenuProperty = new EntityValueProperty<ActiviteEntrepriseInfo, ActiviteEntrepriseInfoView, string>(nameof(ActiviteEntrepriseInfoView.CategorieRevenu));
        /// <summary>
        /// Obtient ou définit la valeur de CategorieRevenu.
        /// <br/>
        /// <b>Localisée</b> : Catégorie de revenu
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CategorieRevenu
        {
            get
            {
                return this.GetValue(CategorieRevenuProperty);
            }
            set
            {
                this.SetValue(CategorieRevenuProperty, value);
            }
        }
        #endregion
        #endregion
    }
}
