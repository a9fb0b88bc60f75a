namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFah
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Windows.Markup;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows;

    /// <summary>
    /// This class is an View with ValueObject strong typed property.
    /// </summary>
    public class TokenInfoView : EntityViewBase<TokenInfo>
    {
        #region Properties

        public static readonly ViewCommandProperty<TokenInfoView> CollerTokenCommandProperty = new ViewCommandProperty<TokenInfoView>("CollerTokenCommand", CollerTokenCommandProperty_Execute);
        /// <summary>
        /// Gets the CollerTokenCommand view command.
        /// </summary>
        public ViewCommand CollerTokenCommand
        {
            get
            {
                return this.GetValue(CollerTokenCommandProperty);
            }
        }

        /// <summary>
        /// Copie le token depuis le presse-papier
        /// </summary>
        private static void CollerTokenCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<TokenInfoView> e)
        {
            // On colle le contenu du presse-papier dans le champs TokenPFI.
            e.EntityView.CollerToken();
        }

        /// <summary>
        /// Renseigne le champ TokenPFI avec le contenu du presse-papier.
        /// </summary>
        private void CollerToken()
        {
            this.TokenPFI = FormaterTokenClipboard();
        }

        /// <summary>
        /// Récupère le contenu du presse-papier en retirant les éventuels retours à la ligne.
        /// </summary>
        private static string FormaterTokenClipboard()
        {
            string clipboardContent = System.Windows.Clipboard.GetText();

            if (!string.IsNullOrEmpty(clipboardContent))
            {
                clipboardContent = clipboardContent.Replace("\r\n", string.Empty);
            }

            return clipboardContent;
        }

        /// <summary>
        /// Instance of the TokenInfo EntityInstanceProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<TokenInfo, TokenInfoView> TokenInfoViewInstance = new EntityInstanceProperty<TokenInfo, TokenInfoView>();
        /// <summary>
        /// Instance of the TokenPFI EntityValueProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TokenInfo, TokenInfoView, string> TokenPFIProperty = new EntityValueProperty<TokenInfo, TokenInfoView, string>("TokenPFI");
        /// <summary>
        /// Instance of the LibelleDossier EntityValueProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TokenInfo, TokenInfoView, string> LibelleDossierProperty = new EntityValueProperty<TokenInfo, TokenInfoView, string>("LibelleDossier");
        /// <summary>
        /// Gets the TokenPFI property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TokenPFI
        {
            get
            {
                return this.GetValue(TokenPFIProperty);
            }
            set
            {
                this.SetValue(TokenPFIProperty, value);
            }
        }

        /// <summary>
        /// Gets the LibelleDossier property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleDossier
        {
            get
            {
                return this.GetValue(LibelleDossierProperty);
            }
            set
            {
                this.SetValue(LibelleDossierProperty, value);
            }
        }
        #endregion
    }
}
