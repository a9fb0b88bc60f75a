using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Windows.Data;
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreeDossier
{

    public class ChoixUtilisateurEntreeDossierUIView : EntityViewBase<ChoixUtilisateurEntreeDossierUI>
    {
        public ChoixUtilisateurEntreeDossierUIView()
            : base()
        {
        }

        #region Auto-generated properties
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixUtilisateurEntreeDossierUI, ChoixUtilisateurEntreeDossierUIView> ChoixUtilisateurEntreeDossierUIViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ChoixUtilisateurEntreeDossierUI, ChoixUtilisateurEntreeDossierUIView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixUtilisateurEntreeDossierUI, ChoixUtilisateurEntreeDossierUIView, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.TypeActionUtilisateurEntreeDossier> ChoixUtilisateurProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ChoixUtilisateurEntreeDossierUI, ChoixUtilisateurEntreeDossierUIView, global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.TypeActionUtilisateurEntreeDossier>("ChoixUtilisateur");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.TypeActionUtilisateurEntreeDossier ChoixUtilisateur
        {
            get
            {
                return this.GetValue<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.TypeActionUtilisateurEntreeDossier>(ChoixUtilisateurProperty);
            }

            set
            {
                this.SetValue(ChoixUtilisateurProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixUtilisateurEntreeDossierUI, ChoixUtilisateurEntreeDossierUIView, global::System.Nullable<System.Guid>> DossierSelectionneProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ChoixUtilisateurEntreeDossierUI, ChoixUtilisateurEntreeDossierUIView, global::System.Nullable<System.Guid>>("DossierSelectionne");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<System.Guid> DossierSelectionne
        {
            get
            {
                return this.GetValue<global::System.Nullable<System.Guid>>(DossierSelectionneProperty);
            }

            set
            {
                this.SetValue(DossierSelectionneProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixUtilisateurEntreeDossierUI, ChoixUtilisateurEntreeDossierUIView, string> CodeDossierSelectionneProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ChoixUtilisateurEntreeDossierUI, ChoixUtilisateurEntreeDossierUIView, string>("CodeDossierSelectionne");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeDossierSelectionne
        {
            get
            {
                return this.GetValue<string>(CodeDossierSelectionneProperty);
            }

            set
            {
                this.SetValue(CodeDossierSelectionneProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixUtilisateurEntreeDossierUI, ChoixUtilisateurEntreeDossierUIView, string> LibelleDossierSelectionneProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ChoixUtilisateurEntreeDossierUI, ChoixUtilisateurEntreeDossierUIView, string>("LibelleDossierSelectionne");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleDossierSelectionne
        {
            get
            {
                return this.GetValue<string>(LibelleDossierSelectionneProperty);
            }

            set
            {
                this.SetValue(LibelleDossierSelectionneProperty, value);
            }
        }
        #endregion

        static ChoixUtilisateurEntreeDossierUIView()
        {
            DossierSelectionneProperty.Changed += new global::System.EventHandler<global::Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ChoixUtilisateurEntreeDossierUI, ChoixUtilisateurEntreeDossierUIView, global::System.Nullable<System.Guid>>>(DossierSelectionneProperty_Changed);

            ChoixUtilisateurEntreeDossierUIViewInstance.SetDefaultValues += ChoixUtilisateurEntreeDossierUIViewInstance_SetDefaultValues;
        }

        private static void ChoixUtilisateurEntreeDossierUIViewInstance_SetDefaultValues(object sender, Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<ChoixUtilisateurEntreeDossierUI, ChoixUtilisateurEntreeDossierUIView> e)
        {
            e.IsRecordable = true;
            e.NewEntity.ChoixUtilisateur = TypeActionUtilisateurEntreeDossier.GererDossierEnCours;

            if (!string.IsNullOrEmpty(ChoixEntreprise.ParametresChoixEntreprise.Default.DernierDossierOuvert))
            {
                Guid idDernierDossierOuvert = new Guid(ChoixEntreprise.ParametresChoixEntreprise.Default.DernierDossierOuvert);

                var businessResult = e.EntityView.Module.InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).
                    LireEntiteChoixEntreprise(idDernierDossierOuvert, EntreeComptaUIContext.DefaultContext.DateJour, EntreeComptaUIContext.DefaultContext.IdCollaborateur);

                if (businessResult.IsSuccess && businessResult.Value != null)
                {
                    e.NewEntity.DossierSelectionne = businessResult.Value.Id;
                    e.NewEntity.CodeDossierSelectionne = businessResult.Value.Code;
                    e.NewEntity.LibelleDossierSelectionne = businessResult.Value.Identification;
                }
            }
        }

        private static void DossierSelectionneProperty_Changed(object sender, Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ChoixUtilisateurEntreeDossierUI, ChoixUtilisateurEntreeDossierUIView, global::System.Nullable<Guid>> e)
        {
            if (!e.CurrentValue.IsNullOrEmpty())
            {
                var businessResult = e.EntityView.Module.InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).
                  LireEntiteChoixEntreprise(e.CurrentValue.Value, EntreeComptaUIContext.DefaultContext.DateJour, EntreeComptaUIContext.DefaultContext.IdCollaborateur);

                if (e.EntityView.CheckBusinessResult(businessResult) && businessResult.Value != null)
                {
                    e.EntityView.CodeDossierSelectionne = businessResult.Value.Code;
                    e.EntityView.LibelleDossierSelectionne = businessResult.Value.Identification;
                }
            }
        }
    }
}
