namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    using Lanlavik.Windows;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// CoordonneesControl : Contrôle des coordonnées :
    ///     n° téléphone fixe
    ///     n° téléphone portable
    ///     n° téléphone fax
    ///     email de l'entreprise
    ///     site web de l'entreprise
    /// </summary>
    public partial class CoordonneesControl : UIControl
    {
        #region CoordonneesControl Constructors

        /// <summary>
        /// Constructeur
        /// </summary>
        public CoordonneesControl()
        {
            InitializeComponent();
            xCoordonneesControl.DataContext = this;
            // The paths come from the registered property names, so renaming a property's
            // registration keeps its link in step.
            CreateDataLink(xTelephoneFixe, TextBox.TextProperty, TelephoneFixeProperty.Name);
            CreateDataLink(xTelephoneFax, TextBox.TextProperty, TelephoneFaxProperty.Name);
            CreateDataLink(xTelephonePortable, TextBox.TextProperty, TelephonePortableProperty.Name);
            CreateDataLink(xEmail, TextBox.TextProperty, EmailProperty.Name);
            CreateDataLink(xSiteWeb, TextBox.TextProperty, SiteWebProperty.Name);
        }

        #endregion CoordonneesControl Constructors

        #region CoordonneesControl Properties

        /// <summary>
        /// N° de téléphone fixe (champ ENT_TELEPHONE)
        /// </summary>
        public string TelephoneFixe
        {
            // The contact fields default to null, unlike the identity fields elsewhere, which
            // default to an empty string. Consumers must handle null.
            get { return (string)GetValue(TelephoneFixeProperty); }
            set { SetValue(TelephoneFixeProperty, value); }
        }

        /// <summary>
        /// N° de téléphone portable (champ ENT_PORTABLE)
        /// </summary>
        public string TelephonePortable
        {
            get { return (string)GetValue(TelephonePortableProperty); }
            set { SetValue(TelephonePortableProperty, value); }
        }

        /// <summary>
        /// N° de téléphone fax (champ ENT_FAX)
        /// </summary>
        public string TelephoneFax
        {
            get { return (string)GetValue(TelephoneFaxProperty); }
            set { SetValue(TelephoneFaxProperty, value); }
        }       

        /// <summary>
        /// Site web de l'entreprise (champ ENT_SITE)
        /// </summary>
        public string SiteWeb
        {
            get { return (string)GetValue(SiteWebProperty); }
            set { SetValue(SiteWebProperty, value); }
        }

        /// <summary>
        /// Email de l'entreprise (champ ENT_EMAIL)
        /// </summary>
        public string Email
        {
            get { return (string)GetValue(EmailProperty); }
            set { SetValue(EmailProperty, value); }
        }

        /// <summary>
        /// Indique si les droits sur les boutons enregistrer et annuler sont hérités des parents ou non 
        /// </summary>
        public bool EstBoutonsHeritentDroitsParents
        {
            // Defaults to true: unless told otherwise, the save and cancel buttons take their
            // rights from the parents.
            get { return (bool)GetValue(EstBoutonsHeritentDroitsParentsProperty); }
            set { SetValue(EstBoutonsHeritentDroitsParentsProperty, value); }
        }

        /// <summary>
        /// Commande pour ouvrir le site web
        /// </summary>
        public ICommand OuvrirSiteWebCommand
        {
            // The control does not link this command to any field itself. It is exposed only so
            // that a caller can supply it through binding.
            get { return (ICommand)GetValue(OuvrirSiteWebCommandProperty); }
            set { SetValue(OuvrirSiteWebCommandProperty, value); }
        }


        /// <summary>
        /// Commande pour envoyer un email
        /// </summary>
        public ICommand EnvoyerEmailCommand
        {
            // Like OuvrirSiteWebCommand, this command is supplied from outside and defaults to
            // null.
            get { return (ICommand)GetValue(EnvoyerEmailCommandProperty); }
            set { SetValue(EnvoyerEmailCommandProperty, value); }
        }   

        #endregion CoordonneesControl Properties

        #region CoordonneesControl DependencyProperties

        /// <summary>
        /// N° de téléphone fixe (N20A)
        /// </summary>
        public static readonly DependencyProperty TelephoneFixeProperty =
            DependencyProperty.Register(
                "TelephoneFixe",
                typeof(string),
                typeof(CoordonneesControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// N° de téléphone portable (N20A)
        /// </summary>
        public static readonly DependencyProperty TelephonePortableProperty =
            DependencyProperty.Register(
                "TelephonePortable",
                typeof(string),
                typeof(CoordonneesControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// N° de téléphone fax (N20A)
        /// </summary>
        public static readonly DependencyProperty TelephoneFaxProperty =
            DependencyProperty.Register(
                "TelephoneFax",
                typeof(string),
                typeof(CoordonneesControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Site web de l'entreprise (200A)
        /// </summary>
        public static readonly DependencyProperty SiteWebProperty =
            DependencyProperty.Register(
                "SiteWeb",
                typeof(string),
                typeof(CoordonneesControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Adresse email de l'entreprise (199A)
        /// </summary>
        public static readonly DependencyProperty EmailProperty =
            DependencyProperty.Register(
                "Email",
                typeof(string),
                typeof(CoordonneesControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Indique si les droits sur les boutons enregistrer et annuler sont hérités des parents ou non 
        /// </summary>
        public static readonly DependencyProperty EstBoutonsHeritentDroitsParentsProperty =
            DependencyProperty.Register(
                "EstBoutonsHeritentDroitsParents",
                typeof(bool),
                typeof(CoordonneesControl),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Commande pour ouvrir le site web
        /// </summary>
        public static readonly DependencyProperty OuvrirSiteWebCommandProperty =
            DependencyProperty.Register(
                "OuvrirSiteWebCommand",
                typeof(ICommand),
                typeof(CoordonneesControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Commande pour envoyer un email
        /// </summary>
        public static readonly DependencyProperty EnvoyerEmailCommandProperty =
            DependencyProperty.Register(
                "EnvoyerEmailCommand",
                typeof(ICommand),
                typeof(CoordonneesControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        #endregion
    }
}
