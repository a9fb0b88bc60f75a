using System;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class DonneeSaisieParametrageView : EntityViewBase<DonneeSaisieParametrage>, Lanlavik.Compta.Common.ApplicationParametree.Commun.IDateApplication
    {
        private static readonly ComponentModel.IObjectProvider _objectProvider = new ComponentModel.ObjectContext(null);
        private Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre _perimetreActuel;

        #region Instance et ViewState

        public static readonly ViewValueProperty<DonneeSaisieParametrageView, bool> ExpressionMetierChangedProperty
            = new ViewValueProperty<DonneeSaisieParametrageView, bool>("ExpressionMetierChanged");

        #endregion Instance et ViewState

        #region Propriétés

        #region propriétés div. calculées

        /// <summary>
        /// Périmètre actuel
        /// </summary>
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre PerimetreActuel
        {
            get
            {
                if (_perimetreActuel == null)
                {
                    BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> retour =
                        Lanlavik.Compta.Common.ApplicationParametree.Commun.UIVuePerimetreRules.ObtenirPerimetre(this.PerimetreId, _objectProvider);
                    if (CheckBusinessResult(retour))
                    {
                        _perimetreActuel = retour.Value;
                    }
                }
                return _perimetreActuel;
            }
        }

        /// <summary>
        /// Propriété ViewState qui est positionnée à vrai si l'expression métier de la donnée a été modifiée.
        /// </summary>
        public bool ExpressionMetierChanged
        {
            get
            {
                return this.GetValue<bool>(ExpressionMetierChangedProperty);
            }
            set
            {
                this.SetValue<bool>(ExpressionMetierChangedProperty, value);
            }
        }

        /// <summary>
        /// Obtient les informations sur la modification de l'entité sous forme d'un tooltip.
        /// </summary>
        [DependOn("LoginUtilisateur")]
        [DependOn("DateModification")]
        public string InformationModification
        {
            get
            {
				return Lanlavik.ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageGeneraux.InfoBulleModif", this.LoginUtilisateur, this.DateModification);
            }
        }

        #endregion propriétés div. calculées

        #region propriétés naturelles

        #region Propriété Id

        /// <summary>
        /// Id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, System.Guid> IdProperty =
             new EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, System.Guid>("Id");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        #endregion Propriété Id

        #region Propriété ControleSaisie

        /// <summary>
        /// ControleSaisie
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.ControleSaisie, Lanlavik.Compta.Common.ApplicationParametree.Commun.ControleSaisieView> ControleSaisieProperty =
             new EntityReferenceProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.ControleSaisie, Lanlavik.Compta.Common.ApplicationParametree.Commun.ControleSaisieView>("ControleSaisie");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.ControleSaisieView ControleSaisie
        {
            get { return GetValue(ControleSaisieProperty); }
        }

        #endregion Propriété ControleSaisie

        #region Propriété DateDebutApplication

        /// <summary>
        /// DateDebutApplication
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, System.Nullable<System.DateTime>> DateDebutApplicationProperty =
             new EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, System.Nullable<System.DateTime>>("DateDebutApplication");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutApplication
        {
            get { return GetValue(DateDebutApplicationProperty); }
            set { SetValue(DateDebutApplicationProperty, value); }
        }

        #endregion Propriété DateDebutApplication

        #region Propriété DonneeDefinitionId

        /// <summary>
        /// DonneeDefinitionId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, System.Guid> DonneeDefinitionIdProperty =
             new EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, System.Guid>("DonneeDefinitionId");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DonneeDefinitionId
        {
            get { return GetValue(DonneeDefinitionIdProperty); }
            set { SetValue(DonneeDefinitionIdProperty, value); }
        }

        #endregion Propriété DonneeDefinitionId

        #region Propriété DonneeFormuleReprise

        /// <summary>
        /// DonneeFormuleReprise
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView> DonneeFormuleRepriseProperty =
             new EntityReferenceProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView>("DonneeFormuleReprise");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView DonneeFormuleReprise
        {
            get { return GetValue(DonneeFormuleRepriseProperty); }
        }

        #endregion Propriété DonneeFormuleReprise

        #region Propriété DonneeFormuleInitialisation

        /// <summary>
        /// DonneeFormuleInitialisation
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView> DonneeFormuleInitialisationProperty =
             new EntityReferenceProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView>("DonneeFormuleInitialisation");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView DonneeFormuleInitialisation
        {
            get { return GetValue(DonneeFormuleInitialisationProperty); }
        }

        #endregion Propriété DonneeFormuleInitialisation

        #region Propriété EstPlanComptableAgricole

        /// <summary>
        /// EstPlanComptableAgricole
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, System.Nullable<bool>> EstPlanComptableAgricoleProperty =
             new EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, System.Nullable<bool>>("EstPlanComptableAgricole");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstPlanComptableAgricole
        {
            get { return GetValue(EstPlanComptableAgricoleProperty); }
            set { SetValue(EstPlanComptableAgricoleProperty, value); }
        }

        #endregion Propriété EstPlanComptableAgricole

        #region Propriété PerimetreId

        /// <summary>
        /// PerimetreId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, System.Guid> PerimetreIdProperty =
             new EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, System.Guid>("PerimetreId");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get { return GetValue(PerimetreIdProperty); }
            set { SetValue(PerimetreIdProperty, value); }
        }

        #endregion Propriété PerimetreId

        #region Propriété LoginUtilisateur

        /// <summary>
        /// LoginUtilisateur
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, string> LoginUtilisateurProperty =
             new EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, string>("LoginUtilisateur");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LoginUtilisateur
        {
            get { return GetValue(LoginUtilisateurProperty); }
            set { SetValue(LoginUtilisateurProperty, value); }
        }

        #endregion Propriété LoginUtilisateur

        #region Propriété DateModification

        /// <summary>
        /// DateModification
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, System.Nullable<System.DateTime>> DateModificationProperty =
             new EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, DonneeSaisieParametrageView, System.Nullable<System.DateTime>>("DateModification");
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateModification
        {
            get { return GetValue(DateModificationProperty); }
            set { SetValue(DateModificationProperty, value); }
        }

        #endregion Propriété DateModification

        #endregion propriétés naturelles

        #endregion Propriétés

        #region Analyser
        /// <summary>
        /// Analyser la donnée paramétrée
        /// </summary>
        public static BusinessResult Analyser(DonneeSaisieParametrageView parametrage)
        {
            BusinessResult r = new BusinessResult();
            r.Merge(Lanlavik.Compta.Common.ApplicationParametree.Commun.UIParseurRules.Analyser(parametrage.DonneeFormuleInitialisation));
            if (r.IsSuccess)
            {
                r.Merge(Lanlavik.Compta.Common.ApplicationParametree.Commun.UIParseurRules.Analyser(parametrage.DonneeFormuleReprise));
                if (r.IsSuccess)
                {
                    r.Merge(Lanlavik.Compta.Common.ApplicationParametree.Commun.UIParseurRules.Analyser(parametrage.ControleSaisie.DonneeFormule));
                }
            }
            return r;
        }

        #endregion

#region Constructeur

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DonneeSaisieParametrage, DonneeSaisieParametrageView>
            DonneeSaisieParametrageViewInstance = new EntityInstanceProperty<DonneeSaisieParametrage, DonneeSaisieParametrageView>();

        static DonneeSaisieParametrageView()
        {
            DonneeSaisieParametrageViewInstance.Validating += DonneeSaisieParametrageViewInstance_Validating;
            DonneeSaisieParametrageViewInstance.SetDefaultValues += DonneeSaisieParametrageViewInstance_SetDefaultValues;
        }

        private static void DonneeSaisieParametrageViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<DonneeSaisieParametrage, DonneeSaisieParametrageView> e)
        {
            e.NewEntity.Id = Guid.NewGuid(); 
            e.NewEntity.PerimetreId = Commun.ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
            e.NewEntity.ControleSaisie = new Commun.ControleSaisie();
            e.NewEntity.DonneeFormuleInitialisation = new Commun.DonneeFormule();
            e.NewEntity.DonneeFormuleReprise = new Commun.DonneeFormule();
            e.NewEntity.LoginUtilisateur = Commun.ApplicationParametreeUIContext.DefaultContext.CodeUtilisateur;
            e.NewEntity.DateModification = DateTime.Now;
        }

        private static void DonneeSaisieParametrageViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DonneeSaisieParametrage, DonneeSaisieParametrageView> e)
        {
            e.BusinessResult.Merge(Analyser(e.EntityView));
        }

#endregion

    }
}
