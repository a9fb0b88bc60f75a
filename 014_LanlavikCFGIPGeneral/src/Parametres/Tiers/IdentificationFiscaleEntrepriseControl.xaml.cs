namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    using Lanlavik.Windows;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// IdentificationFiscaleEntrepriseControl : Contrôle de l'identification fiscale de l'entreprise :
    ///     numéro SIE (numéro d'immatriculation à l'identification auprès du Service des Impôts des Entreprises (SIE)
    ///     numéro de dossier fiscal
    ///     clé du numéro de dossier fiscal
    ///     code CDI
    ///     code du service de l'impôt des entreprises (SIE)       
    /// </summary>
    public partial class IdentificationFiscaleEntrepriseControl : UIControl
    {
        #region IdentificationFiscaleEntrepriseControl Constructors

        /// <summary>
        /// Constructeur
        /// </summary>
        public IdentificationFiscaleEntrepriseControl()
        {
            InitializeComponent();
            // The path strings below are resolved against this control, so the DataContext must be
            // set before they are linked.
            xIdentificationFiscaleEntrepriseTablePanel.DataContext = this;

            // Each path must match the name registered for its property. A mismatch breaks that
            // field silently, since the path is only a string.
            CreateDataLink(xSIE, TextBox.TextProperty, "SIE");
            CreateDataLink(xNumeroDossier, TextBox.TextProperty, "NumeroDeDossier");
            CreateDataLink(xCle, TextBox.TextProperty, "Cle");
            CreateDataLink(xCDI, TextBox.TextProperty, "CodeCDI");
            CreateDataLink(xCodeService, TextBox.TextProperty, "CodeServiceImpots");
            CreateDataLink(xRegime, Lanlavik.Windows.Controls.Lookup.SelectedKeyProperty, "RegimeFiscalTVACode");
        }

        #endregion IdentificationFiscaleEntrepriseControl Constructors

        #region IdentificationFiscaleEntrepriseControl Properties

        /// <summary>
        /// Numéro SIE de l'entreprise (Champ ENT_SIE)
        /// </summary>
        public string SIE
        {
            // All the fiscal identifiers are plain strings with an empty default, so leading zeros
            // in the numeric codes are kept.
            get { return (string)GetValue(SIEProperty); }
            set { SetValue(SIEProperty, value); }
        }

        /// <summary>
        /// Numéro de dossier fiscal (champ ENT_DOSSIER)
        /// </summary>
        public string NumeroDeDossier
        {
            get { return (string)GetValue(NumeroDeDossierProperty); }
            set { SetValue(NumeroDeDossierProperty, value); }
        }

        /// <summary>
        /// Clé du numéro de dossier fiscal (Champ ENT_CLE)
        /// </summary>
        public string Cle
        {
            get { return (string)GetValue(CleProperty); }
            set { SetValue(CleProperty, value); }
        }

        /// <summary>
        /// Code CDI de l'entreprise (Champ ENT_CDI)
        /// </summary>
        public string CodeCDI
        {
            get { return (string)GetValue(CodeCDIProperty); }
            set { SetValue(CodeCDIProperty, value); }
        }

        /// <summary>
        /// Code du service des impôts de l'entreprise (Champ ENT_CODE_SERVICE_IMPOTS)
        /// </summary>
        public string CodeServiceImpots
        {
            get { return (string)GetValue(CodeServiceImpotsProperty); }
            set { SetValue(CodeServiceImpotsProperty, value); }
        }

        /// <summary>
        /// Code du régime fiscal de TVA (nomenclature 25)
        /// </summary>
        public string RegimeFiscalTVACode
        {
            // Holds a code from the VAT tax-regime nomenclature. Like the other fields, it binds
            // two-way by default and starts as an empty string.
            get { return (string)GetValue(RegimeFiscalTVACodeProperty); }
            set { SetValue(RegimeFiscalTVACodeProperty, value); }
        }

        #endregion IdentificationFiscaleEntrepriseControl Properties

        #region IdentificationFiscaleEntrepriseControl DependencyProperties

        /// <summary>
        /// Numéro SIE de l'entreprise (14A)
        /// </summary>
        public static readonly DependencyProperty SIEProperty =
            DependencyProperty.Register(
                "SIE",
                typeof(string),
                typeof(IdentificationFiscaleEntrepriseControl),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Numéro de dossier fiscal de l'entreprise (16A)
        /// </summary>
        public static readonly DependencyProperty NumeroDeDossierProperty =
            DependencyProperty.Register(
                "NumeroDeDossier",
                typeof(string),
                typeof(IdentificationFiscaleEntrepriseControl),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Clé du numéro de dossier fiscal (14A)
        /// </summary>
        public static readonly DependencyProperty CleProperty =
            DependencyProperty.Register(
                "Cle",
                typeof(string),
                typeof(IdentificationFiscaleEntrepriseControl),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Code CDI de l'entreprise (6N)
        /// </summary>
        public static readonly DependencyProperty CodeCDIProperty =
            DependencyProperty.Register(
                "CodeCDI",
                typeof(string),
                typeof(IdentificationFiscaleEntrepriseControl),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Code du service des impôts (6N)
        /// </summary>
        public static readonly DependencyProperty CodeServiceImpotsProperty =
            DependencyProperty.Register(
                "CodeServiceImpots",
                typeof(string),
                typeof(IdentificationFiscaleEntrepriseControl),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Code du régime fiscal de TVA (nomenclature 25)
        /// </summary>
        public static readonly DependencyProperty RegimeFiscalTVACodeProperty =
            DependencyProperty.Register(
                "RegimeFiscalTVACode",
                typeof(string),
                typeof(IdentificationFiscaleEntrepriseControl),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        #endregion
    }
}
