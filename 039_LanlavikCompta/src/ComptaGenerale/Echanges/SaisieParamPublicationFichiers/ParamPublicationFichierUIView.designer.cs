using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers
{
    public class ParamPublicationFichierUIView : Lanlavik.Windows.Data.EntityViewBase<ParamPublicationFichierUI>
    {
        public static readonly ViewValueProperty<ParamPublicationFichierUIView, RightType> RightTypeCodeProperty;

        static ParamPublicationFichierUIView()
        {
            RightTypeCodeProperty = new ViewBase<ParamPublicationFichierUI>.ViewValueProperty<ParamPublicationFichierUIView, RightType>("RightTypeCode");
            ParamPublicationFichierUIViewInstance = new EntityInstanceProperty<ParamPublicationFichierUI, ParamPublicationFichierUIView>();
            #region Properties initialization
            CodeProperty = new EntityValueProperty<ParamPublicationFichierUI, ParamPublicationFichierUIView, string>("Code");
            LibelleProperty = new EntityValueProperty<ParamPublicationFichierUI, ParamPublicationFichierUIView, string>("Libelle");
            ListeRepertoireATraiterProperty = new EntityListProperty<ParamPublicationFichierUI, ParamPublicationFichierUIView, RepertoireATraiterUI, RepertoireATraiterUIView>("ListeRepertoireATraiter");
            RepertoireArchivageProperty = new EntityValueProperty<ParamPublicationFichierUI, ParamPublicationFichierUIView, string>("RepertoireArchivage");
            ListeTypeFluxFichierProperty = new EntityListPrimitiveProperty<ParamPublicationFichierUI, ParamPublicationFichierUIView, TypeFluxFichier>("ListeTypeFluxFichier");
            EstEnvoiMailComptableProperty = new EntityValueProperty<ParamPublicationFichierUI, ParamPublicationFichierUIView, global::System.Nullable<bool>>("EstEnvoiMailComptable");
            EstEnvoiMailClientProperty = new EntityValueProperty<ParamPublicationFichierUI, ParamPublicationFichierUIView, global::System.Nullable<bool>>("EstEnvoiMailClient");
            #endregion
            
            ParamPublicationFichierUIViewInstance.Validating += new System.EventHandler<EntityInstancePropertyValidatingEventArgs<ParamPublicationFichierUI, ParamPublicationFichierUIView>>(OnValidatingHandler);
            ParamPublicationFichierUIViewInstance.SetDefaultValues += new System.EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<ParamPublicationFichierUI, ParamPublicationFichierUIView>>(OnSetDefaultValuesHandler);
            ParamPublicationFichierUIViewInstance.Initialized += new System.EventHandler<EntityInstancePropertyInitializedEventArgs<ParamPublicationFichierUI, ParamPublicationFichierUIView>>(OnInitializedHandler);
            CodeProperty.Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<ParamPublicationFichierUI, ParamPublicationFichierUIView, string>>(OnCodeChangingHandler);
            LibelleProperty.Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<ParamPublicationFichierUI, ParamPublicationFichierUIView, string>>(OnLibelleChangingHandler);
            
        }

        #region
        private static void OnInitializedHandler(object sender, EntityInstancePropertyInitializedEventArgs<ParamPublicationFichierUI,ParamPublicationFichierUIView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }
            e.EntityView.RightTypeCode = RightType.Update;
            if (e.EntityView.EditState == EditState.New)
            {
                e.EntityView.RightTypeCode = RightType.Update;
            }
        }
        #endregion
        #region
        private static void OnLibelleChangingHandler(object sender, UpdatablePropertyChangingEventArgs<ParamPublicationFichierUI, ParamPublicationFichierUIView, String> e)
        {
            e.BusinessResult.Merge(ParamPublicationFichierUIRules.ControlerLibelle(e.EntityView.UpdatingEntity, e.ProposedValue));
        }
        #endregion
        #region
        private static void OnCodeChangingHandler(object sender, UpdatablePropertyChangingEventArgs<ParamPublicationFichierUI, ParamPublicationFichierUIView, String> e)
        {
            e.BusinessResult.Merge(ParamPublicationFichierUIRules.ControlerCode(e.EntityView.UpdatingEntity, e.ProposedValue));
        }
        #endregion
        #region
        private static void OnSetDefaultValuesHandler(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamPublicationFichierUI,ParamPublicationFichierUIView> e)
        {
            e.NewEntity.ListeRepertoireATraiter = new System.Collections.Generic.List<RepertoireATraiterUI>();
            e.NewEntity.ListeTypeFluxFichier = new System.Collections.Generic.List<TypeFluxFichier>();
        }
        #endregion
        #region
        private static void OnValidatingHandler(object sender, EntityInstancePropertyValidatingEventArgs<ParamPublicationFichierUI, ParamPublicationFichierUIView> e)
        {
            e.BusinessResult.Merge(ParamPublicationFichierUIRules.ControlerCode(e.EntityView.UpdatingEntity, e.EntityView.Code));
			e.BusinessResult.Merge(ParamPublicationFichierUIRules.ControlerLibelle(e.EntityView.UpdatingEntity, e.EntityView.Libelle));
			e.BusinessResult.Merge(ParamPublicationFichierUIRules.ControlerParamPublicationFichier(e.EntityView.UpdatingEntity));
            if (!e.BusinessResult.IsSuccess)
            {
                e.Handled = true;
            }
        }
        #endregion
        [Lanlavik.Data.DependOnAttribute("Code")]
        [Lanlavik.Data.DependOnAttribute("Libelle")]
        public string EntetePartieDetail
        {
            get
            {
                if (StringHelper.IsNullOrEmpty(this.Code) && StringHelper.IsNullOrEmpty(this.Libelle))
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieParamPublicationFichiersForm.EnteteEsclave");
                }
                else
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieParamPublicationFichiersForm.EnteteEsclaveAvecParametres", Code, Libelle);
                }
            }
        }
        
        #region Properties declaration
        /// <summary>
        /// Gets or sets the <see cref="Lanlavik.Rights.RightType"/> corresponding to the current right that might be handled by this instance.
        /// </summary>
        public RightType RightTypeCode
        {
            get { return GetValue<RightType>(RightTypeCodeProperty); }
            set { SetValue<RightType>(RightTypeCodeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUI.Code"/> that are handled by this instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return GetValue<string>((IInputPropertyDescriptor<string>)CodeProperty); }
            set { SetValue<string>((IInputPropertyDescriptor<string>)CodeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUI.Libelle"/> that are handled by this instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue<string>((IInputPropertyDescriptor<string>)LibelleProperty); }
            set { SetValue<string>((IInputPropertyDescriptor<string>)LibelleProperty, value); }
        }

        /// <summary>
        /// Gets the list of <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.RepertoireATraiterUIView"/> that are handled by this instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<RepertoireATraiterUIView> ListeRepertoireATraiter
        {
            get { return GetValue<ListView<RepertoireATraiterUIView>>((IInputPropertyDescriptor<ListView<RepertoireATraiterUIView>>)ListeRepertoireATraiterProperty); }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUI.RepertoireArchivage"/> that are handled by this instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string RepertoireArchivage
        {
            get { return GetValue<string>((IInputPropertyDescriptor<string>)RepertoireArchivageProperty); }
            set { SetValue<string>((IInputPropertyDescriptor<string>)RepertoireArchivageProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUI.ListeTypeFluxFichier"/> that are handled by this instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Collections.Generic.IList<TypeFluxFichier> ListeTypeFluxFichier
        {
            get { return GetValue<global::System.Collections.Generic.IList<TypeFluxFichier>>((IInputPropertyDescriptor<global::System.Collections.Generic.IList<TypeFluxFichier>>)ListeTypeFluxFichierProperty); }
            set { SetValue<global::System.Collections.Generic.IList<TypeFluxFichier>>((IInputPropertyDescriptor<global::System.Collections.Generic.IList<TypeFluxFichier>>)ListeTypeFluxFichierProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUI.EstEnvoiMailComptable"/> that are handled by this instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstEnvoiMailComptable
        {
            get { return GetValue<global::System.Nullable<bool>>((IInputPropertyDescriptor<global::System.Nullable<bool>>)EstEnvoiMailComptableProperty); }
            set { SetValue<global::System.Nullable<bool>>((IInputPropertyDescriptor<global::System.Nullable<bool>>)EstEnvoiMailComptableProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUI.EstEnvoiMailClient"/> that are handled by this instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstEnvoiMailClient
        {
            get { return GetValue<global::System.Nullable<bool>>((IInputPropertyDescriptor<global::System.Nullable<bool>>)EstEnvoiMailClientProperty); }
            set { SetValue<global::System.Nullable<bool>>((IInputPropertyDescriptor<global::System.Nullable<bool>>)EstEnvoiMailClientProperty, value); }
        }

        #endregion

        #region Named instance declaration
        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty`2"/> that describe the <em>ParamPublicationFichierUIViewInstance</em> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamPublicationFichierUI, ParamPublicationFichierUIView> ParamPublicationFichierUIViewInstance;

        #endregion
        
        #region Strongly typed properties descriptors
        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty`4"/> that describe the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUI.Code"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamPublicationFichierUI, ParamPublicationFichierUIView, string> CodeProperty;

        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty`4"/> that describe the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUI.Libelle"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamPublicationFichierUI, ParamPublicationFichierUIView, string> LibelleProperty;

        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityListProperty`5"/> that describe the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUI.ListeRepertoireATraiter"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamPublicationFichierUI, ParamPublicationFichierUIView, RepertoireATraiterUI, RepertoireATraiterUIView> ListeRepertoireATraiterProperty;

        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty`4"/> that describe the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUI.RepertoireArchivage"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamPublicationFichierUI, ParamPublicationFichierUIView, string> RepertoireArchivageProperty;

        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty`4"/> that describe the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUI.ListeTypeFluxFichier"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ParamPublicationFichierUI, ParamPublicationFichierUIView, TypeFluxFichier> ListeTypeFluxFichierProperty;

        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty`4"/> that describe the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUI.EstEnvoiMailComptable"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamPublicationFichierUI, ParamPublicationFichierUIView, global::System.Nullable<bool>> EstEnvoiMailComptableProperty;

        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty`4"/> that describe the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUI.EstEnvoiMailClient"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.ParamPublicationFichierUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamPublicationFichierUI, ParamPublicationFichierUIView, global::System.Nullable<bool>> EstEnvoiMailClientProperty;

        #endregion
    }
}
