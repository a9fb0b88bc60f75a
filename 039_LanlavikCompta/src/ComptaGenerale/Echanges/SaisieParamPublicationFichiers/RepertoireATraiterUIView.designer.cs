using System;
using System.CodeDom.Compiler;

using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers
{
    public class RepertoireATraiterUIView : Lanlavik.Windows.Data.EntityViewBase<RepertoireATraiterUI>
    {
        static RepertoireATraiterUIView()
        {
            RepertoireATraiterUIViewInstance = new EntityInstanceProperty<RepertoireATraiterUI, RepertoireATraiterUIView>();
            #region Properties initialization
            ValueProperty = new EntityValueProperty<RepertoireATraiterUI, RepertoireATraiterUIView, string>("Value");
            #endregion
            
            ValueProperty.Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<RepertoireATraiterUI, RepertoireATraiterUIView, String>>(OnValueChangingHandler);
        }

        #region
        private static void OnValueChangingHandler(object sender, UpdatablePropertyChangingEventArgs<RepertoireATraiterUI, RepertoireATraiterUIView, String> e)
        {
            if(String.IsNullOrEmpty(e.ProposedValue))
            {
                DialogBox.Error(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.PublicationFichier.ControleContenuRepertoire"));
                e.CancelValue = true;
            }
        }
        #endregion
        #region Properties declaration
        /// <summary>
        /// Gets or sets the value of <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.RepertoireATraiterUI.Value"/> that are handled by this instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Value
        {
            get { return GetValue<string>((IInputPropertyDescriptor<string>)ValueProperty); }
            set { SetValue<string>((IInputPropertyDescriptor<string>)ValueProperty, value); }
        }

        #endregion

        #region Named instance declaration
        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty`2"/> that describe the <em>RepertoireATraiterUIViewInstance</em> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.RepertoireATraiterUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<RepertoireATraiterUI, RepertoireATraiterUIView> RepertoireATraiterUIViewInstance;

        #endregion
        
        #region Strongly typed properties descriptors
        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty`4"/> that describe the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.RepertoireATraiterUI.Value"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers.RepertoireATraiterUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RepertoireATraiterUI, RepertoireATraiterUIView, string> ValueProperty;

        #endregion
    }
}
