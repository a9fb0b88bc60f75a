using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using DialogBox = Lanlavik.Windows.DialogBox;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    public class ComptabiliteEntrepriseUIView : EntityViewBase<ComptabiliteEntrepriseUI>
    {
        public static readonly ViewValueProperty<ComptabiliteEntrepriseUIView, RightType> DossierLieElreNexRightTypeProperty =
              new ViewValueProperty<ComptabiliteEntrepriseUIView, RightType>("DossierLieElreNexRightType");
        public static readonly ViewValueProperty<ComptabiliteEntrepriseUIView, RightType> EstDossierUtiliseComptabiliteRightTypeProperty =
              new ViewValueProperty<ComptabiliteEntrepriseUIView, RightType>("EstDossierUtiliseComptabiliteRightType");
        public static readonly ViewValueProperty<ComptabiliteEntrepriseUIView, RightType> EstDossierUtiliseFacturationRightTypeProperty =
              new ViewValueProperty<ComptabiliteEntrepriseUIView, RightType>("EstDossierUtiliseFacturationRightType");
        public static readonly ViewValueProperty<ComptabiliteEntrepriseUIView, RightType> LibelleRightTypeProperty =
              new ViewValueProperty<ComptabiliteEntrepriseUIView, RightType>("LibelleRightType");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView> ComptabiliteEntrepriseUIViewInstance =
              new EntityInstanceProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, Guid> IdProperty =
              new EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, Guid>("Id");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, TypeDossier?> TypeDossierIdProperty =
              new EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, TypeDossier?>("TypeDossierId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, ModeTenueComptabilite?> ModeTenueComptabiliteIdProperty =
              new EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, ModeTenueComptabilite?>("ModeTenueComptabiliteId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, string> LibelleDossierTortaliaProperty =
              new EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, string>("LibelleDossierTortalia");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, bool?> EstDossierEnRepriseBalanceProperty =
              new EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, bool?>("EstDossierEnRepriseBalance");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, bool?> EstGestionDeviseProperty =
              new EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, bool?>("EstGestionDevise");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, bool?> EstDossierLieElreNexProperty =
              new EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, bool?>("EstDossierLieElreNex");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, bool?> EstDossierUtiliseComptabiliteProperty =
              new EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, bool?>("EstDossierUtiliseComptabilite");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, bool?> EstDossierUtiliseFacturationProperty =
              new EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, bool?>("EstDossierUtiliseFacturation");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, TypeFacturationElectroniqueClient?> TypeFacturationElectroniqueClientProperty =
              new EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, TypeFacturationElectroniqueClient?>("TypeFacturationElectroniqueClient");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, bool?> EstDocumentsEnLigneProperty =
              new EntityValueProperty<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, bool?>("EstDocumentsEnLigne");

        static ComptabiliteEntrepriseUIView()
        {
            TypeDossierIdProperty.IsNullable = false;

            LibelleDossierTortaliaProperty.MaxLength = 100;
            LibelleDossierTortaliaProperty.Changing += LibelleDossierTortaliaProperty_Changing;
            LibelleDossierTortaliaProperty.Changed += LibelleDossierTortaliaProperty_Changed;

            EstDossierLieElreNexProperty.Changing += EstDossierLieElreNexPropertyOnChanging;

            ComptabiliteEntrepriseUIViewInstance.SetDefaultValues += ComptabiliteEntrepriseUIViewInstance_SetDefaultValues;
            ComptabiliteEntrepriseUIViewInstance.Validating += ComptabiliteEntrepriseUIViewInstance_Validating;
        }

        private static void EstDossierLieElreNexPropertyOnChanging(object sender, UpdatablePropertyChangingEventArgs<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, bool?> e)
        {
            if (!e.ProposedValue.HasValue)
            {
                return;
            }

            var message = e.ProposedValue.Value ? "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.MessageLiaisonElreNex" : "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.MessageDesactivationElrenex";

            if (DialogBox.ShowMessage(message, System.Windows.MessageBoxButton.OKCancel) == System.Windows.MessageBoxResult.Cancel)
            {
                e.CancelValue = true;
            }
        }

        /// <summary>
        /// Droit pour la case a cocher LIAISON ELRENEX
        /// </summary>
        public RightType DossierLieElreNexRightType
        {
            get { return GetValue(DossierLieElreNexRightTypeProperty); }
            set { SetValue(DossierLieElreNexRightTypeProperty, value); }
        }

        /// <summary>
        /// Droit pour la case a cocher Comptabilité
        /// </summary>
        public RightType EstDossierUtiliseComptabiliteRightType
        {
            get { return GetValue(EstDossierUtiliseComptabiliteRightTypeProperty); }
            set { SetValue(EstDossierUtiliseComptabiliteRightTypeProperty, value); }
        }

        /// <summary>
        /// Droit pour la case a cocher Facturation
        /// </summary>
        public RightType EstDossierUtiliseFacturationRightType
        {
            get { return GetValue(EstDossierUtiliseFacturationRightTypeProperty); }
            set { SetValue(EstDossierUtiliseFacturationRightTypeProperty, value); }
        }

        /// <summary>
        /// Droit pour le champ Libellé du dossier sur TORTALIA
        /// </summary>
        public RightType LibelleRightType
        {
            get { return GetValue(LibelleRightTypeProperty); }
            set { SetValue(LibelleRightTypeProperty, value); }
        }

        private static void LibelleDossierTortaliaProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, string> e)
        {
            if (string.IsNullOrWhiteSpace(e.ProposedValue))
            {
                e.BusinessResult.AddError(() => e.EntityView.LibelleDossierTortalia, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.ErreurLibelleDossierVide");
            }
        }

        private static void LibelleDossierTortaliaProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, string> e)
        {
            if (!string.IsNullOrEmpty(e.OldValue))
            {
                Application.Current.MainWindowTitle = Application.Current.MainWindowTitle.Replace(e.OldValue, e.CurrentValue);
            }
            else
            {
                Application.Current.MainWindowTitle = Application.Current.MainWindowTitle.Replace("-  -", "- " + e.CurrentValue + " -");
            }
        }

        /// <summary>
        /// Defines the default values for the new instances
        /// </summary>
        private static void ComptabiliteEntrepriseUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();
        }

        private static void ComptabiliteEntrepriseUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView> e)
        {
            var infosComptable = e.EntityView.UpdatingEntity;

            if (string.IsNullOrWhiteSpace(infosComptable.LibelleDossierTortalia))
            {
                e.BusinessResult.AddError(() => infosComptable.LibelleDossierTortalia, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.ErreurLibelleDossierVide");
            }

            if (!infosComptable.TypeDossierId.HasValue)
            {
                e.BusinessResult.AddError(() => infosComptable.TypeDossierId, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.ErreurTypeDossierVide");
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeDossier? TypeDossierId
        {
            get { return GetValue<TypeDossier?>(TypeDossierIdProperty); }
            set { SetValue<TypeDossier?>(TypeDossierIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ModeTenueComptabilite? ModeTenueComptabiliteId
        {
            get { return GetValue<ModeTenueComptabilite?>(ModeTenueComptabiliteIdProperty); }
            set { SetValue<ModeTenueComptabilite?>(ModeTenueComptabiliteIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleDossierTortalia
        {
            get { return GetValue<string>(LibelleDossierTortaliaProperty); }
            set { SetValue<string>(LibelleDossierTortaliaProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstDossierEnRepriseBalance
        {
            get { return GetValue<bool?>(EstDossierEnRepriseBalanceProperty); }
            set { SetValue<bool?>(EstDossierEnRepriseBalanceProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstGestionDevise
        {
            get { return GetValue<bool?>(EstGestionDeviseProperty); }
            set { SetValue<bool?>(EstGestionDeviseProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstDossierLieElreNex
        {
            get { return GetValue<bool?>(EstDossierLieElreNexProperty); }
            set { SetValue<bool?>(EstDossierLieElreNexProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstDossierUtiliseComptabilite
        {
            get { return GetValue<bool?>(EstDossierUtiliseComptabiliteProperty); }
            set { SetValue<bool?>(EstDossierUtiliseComptabiliteProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstDossierUtiliseFacturation
        {
            get { return GetValue<bool?>(EstDossierUtiliseFacturationProperty); }
            set { SetValue<bool?>(EstDossierUtiliseFacturationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeFacturationElectroniqueClient? TypeFacturationElectroniqueClient
        {
            get { return GetValue<TypeFacturationElectroniqueClient?>(TypeFacturationElectroniqueClientProperty); }
            set { SetValue<TypeFacturationElectroniqueClient?>(TypeFacturationElectroniqueClientProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstDocumentsEnLigne
        {
            get { return GetValue<bool?>(EstDocumentsEnLigneProperty); }
            set { SetValue<bool?>(EstDocumentsEnLigneProperty, value); }
        }
    }
}
