using System.CodeDom.Compiler;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.CFGIP.General.Parametres.Tiers;

using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFah {
    public class NomEntrepriseInfoView : EntityViewBase<NomEntrepriseInfo> {

        #region Construction

        public NomEntrepriseInfoView() {
            #region Propriétés

            CodeDossierProperty.MaxLength = 7;
            CodeDossierProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
            CodeDossierProperty.FilterChar = InitialisationDossierRules.AlphaNumerique;
            CodeDossierProperty.Changing += CodeDossierProperty_Changing;
            LibelleProperty.MaxLength = 80;
            LibelleProperty.Changing += LibelleProperty_Changing;
            CodeFormeJuridiqueProperty.Changed += CodeFormeJuridiqueProperty_Changed;
            #endregion Propriétés

            #region Properties

            NomEntrepriseInfoViewInstance.Initialized += NomEntrepriseInfoViewInstance_Initialized;
            LibelleProperty.Changed += LibelleProperty_Changed;
            #endregion Properties
        }

        #endregion Construction

        private void NomEntrepriseInfoViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<NomEntrepriseInfo, NomEntrepriseInfoView> e) {
            LibelleRighType = RightType.Update;
        }

        private void CodeFormeJuridiqueProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<NomEntrepriseInfo, NomEntrepriseInfoView, string> e) {
            BusinessResult<CategorieJuridique> resultat = ((IObjectProvider)Module).InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireCategorieJuridique(new CategorieJuridique() { CodeInsee = e.EntityView.CodeFormeJuridique });
            if (CheckBusinessResult(resultat) && resultat.Value != null) {
                e.EntityView.LibelleCourtFormeJuridique = resultat.Value.LibelleCourt;
            }
        }

        private void LibelleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<NomEntrepriseInfo, NomEntrepriseInfoView, string> e) {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByView) {
                LibelleRighType = string.IsNullOrEmpty(e.EntityView.Libelle) ? RightType.Update : RightType.Update;
            }
        }

        private void LibelleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<NomEntrepriseInfo, NomEntrepriseInfoView, string> e) {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI) {
                e.EntityView.CheckBusinessResult(InitialisationDossierRules.ControlerLibelleDossier(e.ProposedValue, InitialisationDossierRules.LongueurMaxLibelleDossier));
            }
        }

        private void CodeDossierProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<NomEntrepriseInfo, NomEntrepriseInfoView, string> e) {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI) {
                e.EntityView.CheckBusinessResult(InitialisationDossierRules.ControlerExistanceDossier(e.ProposedValue, new FournisseurDonneesInitDossierClient()));
                e.EntityView.CheckBusinessResult(InitialisationDossierRules.ControlerCodeDossier(e.ProposedValue));
            }
        }

        [DependOn(nameof(CodeFormeJuridique))]
        public RightType DroitCodeFormeJuridique {
            get {
                if (!string.IsNullOrWhiteSpace(this.CodeFormeJuridique)) {
                    return RightType.Update;
                } else {
                    return RightType.Update;
                }
            }
        }

        public RightType LibelleRighType { get; set; }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeDossier {
            get { return GetValue<string>(CodeDossierProperty); }
            set { SetValue<string>(CodeDossierProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeFormeJuridique {
            get { return GetValue<string>(CodeFormeJuridiqueProperty); }
            set { SetValue<string>(CodeFormeJuridiqueProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleCourtFormeJuridique {
            get { return GetValue<string>(LibelleCourtFormeJuridiqueProperty); }
            set { SetValue<string>(LibelleCourtFormeJuridiqueProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<NomEntrepriseInfo, NomEntrepriseInfoView> NomEntrepriseInfoViewInstance = new EntityInstanceProperty<NomEntrepriseInfo, NomEntrepriseInfoView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NomEntrepriseInfo, NomEntrepriseInfoView, string> CodeDossierProperty = new EntityValueProperty<NomEntrepriseInfo, NomEntrepriseInfoView, string>("CodeDossier");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NomEntrepriseInfo, NomEntrepriseInfoView, string> LibelleProperty = new EntityValueProperty<NomEntrepriseInfo, NomEntrepriseInfoView, string>("Libelle");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NomEntrepriseInfo, NomEntrepriseInfoView, string> CodeFormeJuridiqueProperty = new EntityValueProperty<NomEntrepriseInfo, NomEntrepriseInfoView, string>("CodeFormeJuridique");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NomEntrepriseInfo, NomEntrepriseInfoView, string> LibelleCourtFormeJuridiqueProperty = new EntityValueProperty<NomEntrepriseInfo, NomEntrepriseInfoView, string>("LibelleCourtFormeJuridique");
    }
}
