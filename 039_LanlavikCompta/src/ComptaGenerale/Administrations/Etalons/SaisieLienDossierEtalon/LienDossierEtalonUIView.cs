using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon
{
    /// <summary>
    /// Classe d'aide pour la vue métier 'vu LienDossierEtalonUI'.
    /// </summary>
    /// <seealso cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUI"/>
    public class LienDossierEtalonUIView : EntityViewBase<LienDossierEtalonUI>
    {
        #region Driven Properties

        /// <summary>
        /// Driven Property pour définir le Droit sur les saisies de TVA
        /// </summary>
        public static readonly ViewValueProperty<LienDossierEtalonUIView, RightType> TVARightTypeProperty =
            new ViewValueProperty<LienDossierEtalonUIView, RightType>("TVARightType", RightType.Update);

        /// <summary>
        /// Driven Property pour définir le Droit sur les saisies de Journaux
        /// </summary>
        public static readonly ViewValueProperty<LienDossierEtalonUIView, RightType> JournauxRightTypeProperty =
            new ViewValueProperty<LienDossierEtalonUIView, RightType>("JournauxRightType", RightType.Update);

        /// <summary>
        /// Driven Property pour définir le Droit sur les saisies d'immobilisations
        /// </summary>
        public static readonly ViewValueProperty<LienDossierEtalonUIView, RightType> ImmosRightTypeProperty =
            new ViewValueProperty<LienDossierEtalonUIView, RightType>("ImmosRightType", RightType.Update);

        /// <summary>
        /// Driven Property pour définir le Droit sur les saisies d'emprunts et contrats de location
        /// </summary>
        public static readonly ViewValueProperty<LienDossierEtalonUIView, RightType> EmpruntsContratsRightTypeProperty =
            new ViewValueProperty<LienDossierEtalonUIView, RightType>("EmpruntsContratsRightType", RightType.Update);

        /// <summary>
        /// Driven Property pour définir le Droit sur les saisies de stocks
        /// </summary>
        public static readonly ViewValueProperty<LienDossierEtalonUIView, RightType> StocksRightTypeProperty =
            new ViewValueProperty<LienDossierEtalonUIView, RightType>("StocksRightType", RightType.Update);

        /// <summary>
        /// Driven Property pour définir le Droit sur les saisies de caisses
        /// </summary>
        public static readonly ViewValueProperty<LienDossierEtalonUIView, RightType> CaisseRightTypeProperty =
            new ViewValueProperty<LienDossierEtalonUIView, RightType>("CaisseRightType", RightType.Update);

        /// <summary>
        /// Driven Property pour définir le Droit sur les saisies analytiques
        /// </summary>
        public static readonly ViewValueProperty<LienDossierEtalonUIView, RightType> AnalytiqueRightTypeProperty =
            new ViewValueProperty<LienDossierEtalonUIView, RightType>("AnalytiqueRightType", RightType.Update);

        /// <summary>
        /// Droit sur les saisies de TVA
        /// </summary>
        public RightType TVARightType
        {
            get { return GetValue(TVARightTypeProperty); }
            set { SetValue(TVARightTypeProperty, value); }
        }

        /// <summary>
        /// Droit sur les saisies de Journaux
        /// </summary>
        public RightType JournauxRightType
        {
            get { return GetValue(JournauxRightTypeProperty); }
            set { SetValue(JournauxRightTypeProperty, value); }
        }

        /// <summary>
        /// Droit sur les saisies d'immobilisations
        /// </summary>
        public RightType ImmosRightType
        {
            get { return GetValue(ImmosRightTypeProperty); }
            set { SetValue(ImmosRightTypeProperty, value); }
        }

        /// <summary>
        /// Droit sur les saisies d'emprunts et contrats de location
        /// </summary>
        public RightType EmpruntsContratsRightType
        {
            get { return GetValue(EmpruntsContratsRightTypeProperty); }
            set { SetValue(EmpruntsContratsRightTypeProperty, value); }
        }

        /// <summary>
        /// Droit sur les saisies de stocks
        /// </summary>
        public RightType StocksRightType
        {
            get { return GetValue(StocksRightTypeProperty); }
            set { SetValue(StocksRightTypeProperty, value); }
        }

        /// <summary>
        /// Droit sur les saisies de caisses
        /// </summary>
        public RightType CaisseRightType
        {
            get { return GetValue(CaisseRightTypeProperty); }
            set { SetValue(CaisseRightTypeProperty, value); }
        }

        /// <summary>
        /// Droit sur les saisies analytiques
        /// </summary>
        public RightType AnalytiqueRightType
        {
            get { return GetValue(AnalytiqueRightTypeProperty); }
            set { SetValue(AnalytiqueRightTypeProperty, value); }
        }

        #endregion

        private DossierEtalon _dossierEtalonEnCours;

        #region Editable Bindable Properties

        /// <summary>
        /// Propriété OverlappingEntityViewInstancePropertyDescriptor pour l'accès à l'instance de propriétés de la vue métier 'vu
        /// LienDossierEtalonUI' depuis des <see cref="System.Windows.Data.Binding"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LienDossierEtalonUI, LienDossierEtalonUIView>
            LienDossierEtalonUIViewInstance =
                new EntityInstanceProperty<LienDossierEtalonUI, LienDossierEtalonUIView>();

        /// <summary>
        /// Propriété InputPropertyDescriptor associée à la propriété de la vue métier
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.DomaineDossierEtalonId">vu
        /// LienDossierEtalonUIView</see> pour l'accès via des <see cref="System.Windows.Data.Binding"/> Wpf.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, int?>
            DomaineDossierEtalonIdProperty =
                new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, int?>("DomaineDossierEtalonId");

        /// <summary>
        /// Accède à la valeur de la propriété 'domaine de dossier étalon id'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineDossierEtalonId
        {
            get { return GetValue(DomaineDossierEtalonIdProperty); }
            set { SetValue(DomaineDossierEtalonIdProperty, value); }
        }

        /// <summary>
        /// Propriété InputPropertyDescriptor associée à la propriété de la vue métier
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.DossierEtalonId">vu
        /// LienDossierEtalonUIView</see> pour l'accès via des <see cref="System.Windows.Data.Binding"/> Wpf.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Guid?> DossierEtalonIdProperty =
                new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Guid?>("DossierEtalonId");

        /// <summary>
        /// Accède à la valeur de la propriété 'dossier étalon id'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? DossierEtalonId
        {
            get { return GetValue(DossierEtalonIdProperty); }
            set { SetValue(DossierEtalonIdProperty, value); }
        }

        /// <summary>
        /// Propriété InputPropertyDescriptor associée à la propriété de la vue métier
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.EstValide">vu
        /// LienDossierEtalonUIView</see> pour l'accès via des <see cref="System.Windows.Data.Binding"/> Wpf.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?> EstValideProperty =
                new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?>("EstValide");

        /// <summary>
        /// Accède à la valeur de la propriété 'est valide'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstValide
        {
            get { return GetValue(EstValideProperty); }
            set { SetValue(EstValideProperty, value); }
        }

        /// <summary>
        /// Propriété InputPropertyDescriptor associée à la propriété de la vue métier
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.NoOrdre">vu
        /// LienDossierEtalonUIView</see> pour l'accès via des <see cref="System.Windows.Data.Binding"/> Wpf.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, int?> NoOrdreProperty =
                new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, int?>("NoOrdre");

        /// <summary>
        /// Accède à la valeur de la propriété 'no ordre'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? NoOrdre
        {
            get { return GetValue(NoOrdreProperty); }
            set { SetValue(NoOrdreProperty, value); }
        }

        /// <summary>
        /// Propriété InputPropertyDescriptor associée à la propriété de la vue métier
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleAnalytique">vu
        /// LienDossierEtalonUIView</see> pour l'accès via des <see cref="System.Windows.Data.Binding"/> Wpf.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?> PossedeRoleAnalytiqueProperty =
                new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?>("PossedeRoleAnalytique");

        /// <summary>
        /// Accède à la valeur de la propriété 'possede role analytique'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeRoleAnalytique
        {
            get { return GetValue(PossedeRoleAnalytiqueProperty); }
            set { SetValue(PossedeRoleAnalytiqueProperty, value); }
        }

        /// <summary>
        /// Propriété InputPropertyDescriptor associée à la propriété de la vue métier
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleComptes">vu
        /// LienDossierEtalonUIView</see> pour l'accès via des <see cref="System.Windows.Data.Binding"/> Wpf.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?> PossedeRoleComptesProperty =
                new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?>("PossedeRoleComptes");

        /// <summary>
        /// Accède à la valeur de la propriété 'possede role comptes'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeRoleComptes
        {
            get { return GetValue(PossedeRoleComptesProperty); }
            set { SetValue(PossedeRoleComptesProperty, value); }
        }

        /// <summary>
        /// Propriété InputPropertyDescriptor associée à la propriété de la vue métier
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleEmpruntsContrats">vu
        /// LienDossierEtalonUIView</see> pour l'accès via des <see cref="System.Windows.Data.Binding"/> Wpf.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?> PossedeRoleEmpruntsContratsProperty =
                new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?>("PossedeRoleEmpruntsContrats");

        /// <summary>
        /// Accède à la valeur de la propriété 'possede role emprunts contrats'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeRoleEmpruntsContrats
        {
            get { return GetValue(PossedeRoleEmpruntsContratsProperty); }
            set { SetValue(PossedeRoleEmpruntsContratsProperty, value); }
        }

        /// <summary>
        /// Propriété InputPropertyDescriptor associée à la propriété de la vue métier
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleImmos">vu
        /// LienDossierEtalonUIView</see> pour l'accès via des <see cref="System.Windows.Data.Binding"/> Wpf.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?> PossedeRoleImmosProperty =
                new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?>("PossedeRoleImmos");

        /// <summary>
        /// Accède à la valeur de la propriété 'possede role immos'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeRoleImmos
        {
            get { return GetValue(PossedeRoleImmosProperty); }
            set { SetValue(PossedeRoleImmosProperty, value); }
        }

        /// <summary>
        /// Propriété InputPropertyDescriptor associée à la propriété de la vue métier
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleJournaux">vu
        /// LienDossierEtalonUIView</see> pour l'accès via des <see cref="System.Windows.Data.Binding"/> Wpf.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?> PossedeRoleJournauxProperty =
                new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?>("PossedeRoleJournaux");

        /// <summary>
        /// Accède à la valeur de la propriété 'possede role journaux'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeRoleJournaux
        {
            get { return GetValue(PossedeRoleJournauxProperty); }
            set { SetValue(PossedeRoleJournauxProperty, value); }
        }

        /// <summary>
        /// Propriété InputPropertyDescriptor associée à la propriété de la vue métier
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleLibelles">vu
        /// LienDossierEtalonUIView</see> pour l'accès via des <see cref="System.Windows.Data.Binding"/> Wpf.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?> PossedeRoleLibellesProperty =
                new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?>("PossedeRoleLibelles");

        /// <summary>
        /// Accède à la valeur de la propriété 'possede role libelles'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeRoleLibelles
        {
            get { return GetValue(PossedeRoleLibellesProperty); }
            set { SetValue(PossedeRoleLibellesProperty, value); }
        }

        /// <summary>
        /// Propriété InputPropertyDescriptor associée à la propriété de la vue métier
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleModelesEcritures">vu
        /// LienDossierEtalonUIView</see> pour l'accès via des <see cref="System.Windows.Data.Binding"/> Wpf.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?> PossedeRoleModelesEcrituresProperty =
                new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?>("PossedeRoleModelesEcritures");

        /// <summary>
        /// Accède à la valeur de la propriété 'possede role modeles ecritures'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeRoleModelesEcritures
        {
            get { return GetValue(PossedeRoleModelesEcrituresProperty); }
            set { SetValue(PossedeRoleModelesEcrituresProperty, value); }
        }

        /// <summary>
        /// Propriété InputPropertyDescriptor associée à la propriété de la vue métier
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleParamGen">vu
        /// LienDossierEtalonUIView</see> pour l'accès via des <see cref="System.Windows.Data.Binding"/> Wpf.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?> PossedeRoleParamGenProperty =
                new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?>("PossedeRoleParamGen");

        /// <summary>
        /// Accède à la valeur de la propriété 'possede role param gen'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeRoleParamGen
        {
            get { return GetValue(PossedeRoleParamGenProperty); }
            set { SetValue(PossedeRoleParamGenProperty, value); }
        }

        /// <summary>
        /// Propriété InputPropertyDescriptor associée à la propriété de la vue métier
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleStocks">vu
        /// LienDossierEtalonUIView</see> pour l'accès via des <see cref="System.Windows.Data.Binding"/> Wpf.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?> PossedeRoleStocksProperty =
                new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?>("PossedeRoleStocks");

        /// <summary>
        /// Accède à la valeur de la propriété 'possede role stocks'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeRoleStocks
        {
            get { return GetValue(PossedeRoleStocksProperty); }
            set { SetValue(PossedeRoleStocksProperty, value); }
        }

        /// <summary>
        /// Propriété InputPropertyDescriptor associée à la propriété de la vue métier
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleTVA">vu
        /// LienDossierEtalonUIView</see> pour l'accès via des <see cref="System.Windows.Data.Binding"/> Wpf.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?> PossedeRoleTVAProperty =
                new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?>("PossedeRoleTVA");

        /// <summary>
        /// Accède à la valeur de la propriété 'possede role t v a'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeRoleTVA
        {
            get { return GetValue(PossedeRoleTVAProperty); }
            set { SetValue(PossedeRoleTVAProperty, value); }
        }

        /// <summary>
        /// Propriété InputPropertyDescriptor associée à la propriété de la vue métier
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.DossierEtalonCode">vu
        /// LienDossierEtalonUIView</see> pour l'accès via des <see cref="System.Windows.Data.Binding"/> Wpf.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, string> DossierEtalonCodeProperty =
                new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, string>("DossierEtalonCode");

        /// <summary>
        /// Accède à la valeur de la propriété 'dossier etalon code'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DossierEtalonCode
        {
            get { return GetValue(DossierEtalonCodeProperty); }
            set { SetValue(DossierEtalonCodeProperty, value); }
        }

        /// <summary>
        /// Propriété InputPropertyDescriptor associée à la propriété de la vue métier
        /// <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleCaisse">vu
        /// LienDossierEtalonUIView</see> pour l'accès via des <see cref="System.Windows.Data.Binding"/> Wpf.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?> PossedeRoleCaisseProperty =
                new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, bool?>("PossedeRoleCaisse");

        /// <summary>
        /// Accède à la valeur de la propriété 'possede role caisse'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeRoleCaisse
        {
            get { return GetValue(PossedeRoleCaisseProperty); }
            set { SetValue(PossedeRoleCaisseProperty, value); }
        }

        #endregion

        #region Properties

        private DossierEtalonDataProvider _dossierEtalonDataProvider
        {
            get
            {
                return Module.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description);
            }
        }

        public DossierEtalon dossierEtalonEnCours
        {
            get
            {
                if (!GuidHelper.IsNullOrEmpty(DossierEtalonId))
                {
                    if (_dossierEtalonEnCours == null || !GuidHelper.IsEqual(DossierEtalonId, _dossierEtalonEnCours.Id))
                    {
                        var br = _dossierEtalonDataProvider.ChargerDossierEtalon(DossierEtalonId.Value);
                        if (br.IsSuccess && br.Value != null)
                        {
                            _dossierEtalonEnCours = br.Value;
                        }
                        else
                        {
                            _dossierEtalonEnCours = null;
                            CheckBusinessResult(br);
                        }
                    }
                }
                else
                {
                    _dossierEtalonEnCours = null;
                }
                return _dossierEtalonEnCours;
            }
        }

        #endregion

        #region Calculated Bindable Properties
        [DependOn("DossierEtalonId")]
        public string LibelleDossierEtalon
        {
            get
            {
                if (dossierEtalonEnCours != null)
                {
                    if (EstValide.Value)
                    {
                        return dossierEtalonEnCours.Libelle;
                    }
                    return ApplicationResources.Instance.GetString(Lanlavik.Compta.Common.BusinessErrorResCompta.Administrations.DossierEtalon.NonPresent, DossierEtalonCode);
                }

                if (StringHelper.IsNullOrEmpty(DossierEtalonCode))
                {
                    return "";
                }
                return ApplicationResources.Instance.GetString(Lanlavik.Compta.Common.BusinessErrorResCompta.Administrations.DossierEtalon.NonPresent, DossierEtalonCode);
            }
        }

        [DependOn("DossierEtalonId")]
        public RightType ParamGenerauxRightType
        {
            get
            {
                return RightTypeHelper.ReadOnlyToRightType(
                    !DossierEtalonRules.EstRoleProposeParDossierEtalon(RoleEtalon.ParametresGeneraux, dossierEtalonEnCours));
            }

        }

        public RightType ListeEtalonRightType
        {
            get
            {
                return RightTypeHelper.ReadOnlyToRightType(
                    (!StringHelper.IsNullOrEmpty(DossierEtalonCode) && !EstValide.Value));
            }
        }

        [DependOn("DossierEtalonId")]
        public RightType ComptesRightType
        {
            get
            {
                return RightTypeHelper.ReadOnlyToRightType(
                    !DossierEtalonRules.EstRoleProposeParDossierEtalon(RoleEtalon.Comptes, dossierEtalonEnCours));
            }
        }

        [DependOn("DossierEtalonId")]
        public RightType LibellesRightType
        {
            get
            {
                return RightTypeHelper.ReadOnlyToRightType(
                    !DossierEtalonRules.EstRoleProposeParDossierEtalon(RoleEtalon.LibelleAutomatique, dossierEtalonEnCours));
            }
        }

        [DependOn("DossierEtalonId")]
        public RightType ModelesEcrituresRightType
        {
            get
            {
                return RightTypeHelper.ReadOnlyToRightType(
                    !DossierEtalonRules.EstRoleProposeParDossierEtalon(RoleEtalon.ModeleEcriture, dossierEtalonEnCours));
            }
        }
        #endregion

        public LienDossierEtalonUIView()
        {
            DossierEtalonIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<LienDossierEtalonUI, LienDossierEtalonUIView, Guid?>>(DossierIdProperty_Changed);
        }

        private void DossierIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LienDossierEtalonUI, LienDossierEtalonUIView, Guid?> e)
        {
            if (e.CurrentValue.HasValue && dossierEtalonEnCours != null)
            {
                EstValide = true;
                DomaineDossierEtalonId = dossierEtalonEnCours.DomaineId;
                DossierEtalonCode = dossierEtalonEnCours.Code;
                PossedeRoleComptes = DossierEtalonRules.EstRoleProposeParDossierEtalon(RoleEtalon.Comptes, dossierEtalonEnCours);
                PossedeRoleLibelles = DossierEtalonRules.EstRoleProposeParDossierEtalon(RoleEtalon.LibelleAutomatique, dossierEtalonEnCours);
                PossedeRoleModelesEcritures = DossierEtalonRules.EstRoleProposeParDossierEtalon(RoleEtalon.ModeleEcriture, dossierEtalonEnCours);
                PossedeRoleParamGen = DossierEtalonRules.EstRoleProposeParDossierEtalon(RoleEtalon.ParametresGeneraux, dossierEtalonEnCours);
            }
        }
    }
}
