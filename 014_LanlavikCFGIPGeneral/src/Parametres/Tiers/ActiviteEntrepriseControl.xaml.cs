namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    using Lanlavik.Windows;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// ActiviteEntrepriseControl : Contrôle des activités de l'entreprise :
    ///     activité principale codée sur 5 caractères alphanumériques, reférence obligatoire de l'entreprise
    ///     activité principale rédigée par l'entreprise (par exemple : Oléiculture, Chef de Culture, etc.
    /// </summary>
    public partial class ActiviteEntrepriseControl : UIControl
    {
        #region ActiviteEntrepriseControl Constructors

        /// <summary>
        /// Constructeur
        /// </summary>
        public ActiviteEntrepriseControl()
        {
            // Setting the DataContext to the control itself lets the string paths below resolve
            // against this control's own dependency properties. It must be set before the links
            // are created.
            InitializeComponent();
            xActiviteEntrepriseTablePanel.DataContext = this;
            // Each path string must match a registered property name exactly. A rename that misses
            // one of them breaks that link without a compile error.
            CreateDataLink(xCodeAPE, Lanlavik.Windows.Controls.Lookup.SelectedKeyProperty, "CodeApe2");
            CreateDataLink(xActivite, TextBox.TextProperty, "LibelleActivite");
            // The description of the APE code is display only. It goes to a TextBlock, and its
            // property is not registered as two-way by default.
            CreateDataLink(xLibelleActiviteAPE2, TextBlock.TextProperty, "LibelleActiviteApe2");
        }

        #endregion ActiviteEntrepriseControl Constructors

        #region ActiviteEntrepriseControl Properties

        /// <summary>
        /// Libellé de l'activité écrite par l'entreprise (Champ ENT_ACTIVITE)
        /// </summary>
        public string LibelleActivite
        {
            // The text written by the company. It defaults to an empty string, not null, so bound
            // consumers see "" when nothing has been entered.
            get { return (string)GetValue(LibelleActiviteProperty); }
            set { SetValue(LibelleActiviteProperty, value); }
        }

        /// <summary>
        /// Code de l'activité (champ ENT_CODE_APE_DEUX)
        /// </summary>
        public string CodeApe2
        {
            // The code chosen in the lookup's SelectedKey. It binds two-way by default, so a
            // selection made in the lookup flows back to whatever is bound here.
            get { return (string)GetValue(CodeApe2Property); }
            set { SetValue(CodeApe2Property, value); }
        }

        /// <summary>
        /// Libellé de l'activité (champ ENT_ACTIVITE_APE_DEUX)
        /// </summary>
        public string LibelleActiviteApe2
        {
            // Filled from outside to show the label of the selected code. The control does not
            // derive it from CodeApe2.
            get { return (string)GetValue(LibelleActiviteApe2Property); }
            set { SetValue(LibelleActiviteApe2Property, value); }
        }

        #endregion ActiviteEntrepriseControl Properties

        #region ActiviteEntrepriseControl DependencyProperties

        /// <summary>
        /// Libellé de l'activité écrite par l'entreprise (3A)
        /// </summary>
        public static readonly DependencyProperty LibelleActiviteProperty =
            DependencyProperty.Register(
                "LibelleActivite",
                typeof(string),
                typeof(ActiviteEntrepriseControl),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Code APE (N8A)
        /// </summary>
        public static readonly DependencyProperty CodeApe2Property =
            DependencyProperty.Register(
                "CodeApe2",
                typeof(string),
                typeof(ActiviteEntrepriseControl),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Libellé de l'activité APE
        /// </summary>
        public static readonly DependencyProperty LibelleActiviteApe2Property =
            DependencyProperty.Register(
                "LibelleActiviteApe2",
                typeof(string),
                typeof(ActiviteEntrepriseControl),
                new PropertyMetadata(string.Empty));

        #endregion
    }
}
