namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Rights;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Rights;
    using Lanlavik.Windows.Controls;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;


    /// <summary>
    /// Pages pour l'adresse d'identification de l'entreprise :
    ///     adresse du siège social (obligatoire)
    ///     adresse de correspondance (facultative)
    /// </summary>
    public partial class AdressesEntrepriseControl : UIControl
    {
        #region AdressesEntrepriseControl Constructors
        
        /// <summary>
        /// Constructeur
        /// </summary>
        public AdressesEntrepriseControl()
        {
            InitializeComponent();
            // The three links below resolve their paths against this control, so the DataContext
            // has to be set first.
            this.xAdressesEntreprise.DataContext = this;

            // Each address editor receives its AdresseView as its own DataContext. A null address
            // leaves that editor with nothing to show.
            CreateDataLink(this.xAdresseSiegeSocial, FrameworkElement.DataContextProperty, "AdresseSiegeSocial");
            CreateDataLink(this.xAdresseCorrespondance, FrameworkElement.DataContextProperty, "AdresseCorrespondance");
            // The rights on the correspondence address are read from this lookup's SelectedKey,
            // not from the TypeAdresseCorrespondance property. This link is what keeps the two in
            // step.
            CreateDataLink(this.xTypeAdresseCorrespondanceLookup, global::Lanlavik.Windows.Controls.Lookup.SelectedKeyProperty, "TypeAdresseCorrespondance");

            // The tab rights are applied once here. They follow the current
            // GestionAdresseCorrespondance value, whose default is true, so the tab starts
            // writable.
            FunctionManager.SetOverrideRightType(this.xOngletAdresseCorrespondance, OngletAdresseCorrespondanceRightType());

            // au chargement de l'IHM les onglets adresse de correspondance doivent utiliser les autres propriétés spécifiques de l'ihm
            if (this.GestionAdresseCorrespondance)
            {
                // The lookup may have no key yet at this point. In that case the correspondence
                // address starts as Write, and it is corrected by the type-changed callback once a
                // type is set.
                this.ActualiserDroits();
            }
        }
        #endregion AdressesEntrepriseControl Constructors

        #region AdressesEntrepriseControl private methods

        /// <summary>
        /// Actualisation des droits des onglets dépendants
        /// </summary>
        private void ActualiserDroits()
        {
            // Only the correspondence address editor is affected. The tab's own rights are handled
            // separately in OngletAdresseCorrespondanceRightType.
            FunctionManager.SetOverrideRightType(this.xAdresseCorrespondance, this.AdresseCorrespondanceRightType());
        }

        /// <summary>
        /// Droits sur l'adresse de correspondance
        /// </summary>
        private RightType AdresseCorrespondanceRightType()
        {
            // A null key means no type has been chosen. The editor then stays writable (Write)
            // instead of being hidden.
            if (this.xTypeAdresseCorrespondanceLookup.SelectedKey != null)
            {
                // The key must hold a TypeAdresseCorrespondance value, because it is cast directly
                // to that enum.
                if ((TypeAdresseCorrespondance)this.xTypeAdresseCorrespondanceLookup.SelectedKey == TypeAdresseCorrespondance.Aucune)
                {
                    // With no correspondence address, the address editor gets no rights at all.
                    return RightType.None;
                }
                else if ((TypeAdresseCorrespondance)this.xTypeAdresseCorrespondanceLookup.SelectedKey == TypeAdresseCorrespondance.IdemAdrSiegeSocial)
                {
                    // When the correspondence address is the identification address, it is shown
                    // read-only.
                    return RightType.ReadOnly;
                }
                else
                {
                    // Every other type makes the address editable.
                    return RightType.Update;
                }
            }
            return RightType.Update;
        }

        /// <summary>
        /// droits sur l'onglet
        /// </summary>
        private RightType OngletAdresseCorrespondanceRightType()
        {
            // When the correspondence address is not managed, the whole tab gets None, whatever
            // type is selected.
            if (this.GestionAdresseCorrespondance)
                return RightType.Update;
            else
                return RightType.None;
        }
        #endregion AdressesEntrepriseControl private methods
     

        #region AdressesEntrepriseControl Properties

        /// <summary>
        /// Adresse du siège social
        /// </summary>
        public AdresseView AdresseSiegeSocial
        {
            get
            {
                return (AdresseView)this.GetValue(AdresseSiegeSocialProperty);
            }
            set
            {
                this.SetValue(AdresseSiegeSocialProperty, value);
            }
        }

        /// <summary>
        /// Adresse de correspondance. Valeur par défaut lorsque l'utilisateur indique à l'IHM "Adresse  de Correspondance : Différente de l'Adresse d'Identification"
        /// </summary>
        public AdresseView AdresseCorrespondance
        {
            get
            {
                return (AdresseView)this.GetValue(AdresseCorrespondanceProperty);
            }
            set
            {
                this.SetValue(AdresseCorrespondanceProperty, value);
            }
        }

        /// <summary>
        /// Indique si l'adresse de correspondance est gérée
        /// </summary>
        public bool GestionAdresseCorrespondance
        {
            get
            {
                return (bool)this.GetValue(GestionAdresseCorrespondanceProperty);
            }
            set
            {
                this.SetValue(GestionAdresseCorrespondanceProperty, value);
            }
        }

        #region Attributs

        /// <summary>
        /// Méthode lancée lorsque la propriété GestionAdresseCorrespondance a changé
        /// </summary>
        /// <param name="d">UserControl</param>
        /// <param name="e">PropertyChangedEventArgs</param>
        private static void GestionAdresseCorrespondance_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AdressesEntrepriseControl ctrl = (d as AdressesEntrepriseControl);
            if (ctrl != null)
            {
                // This refreshes only the tab. The rights on the address editor are left as they
                // were, until the type changes again while management is on.
                FunctionManager.SetOverrideRightType(ctrl.xOngletAdresseCorrespondance, ctrl.OngletAdresseCorrespondanceRightType());
            }
        }

        /// <summary>
        /// Type d'adresse de corrrespondance
        /// </summary>
        public TypeAdresseCorrespondance TypeAdresseCorrespondance
        {
            get
            {
                return (TypeAdresseCorrespondance)GetValue(TypeAdresseCorrespondanceProperty);
            }
            set
            {
                SetValue(TypeAdresseCorrespondanceProperty, value);
            }
        }

        /// <summary>
        /// Méthode lancée lorsque la propriété TypeAdresseCorrespondance a changé
        /// </summary>
        /// <param name="d">UserControl</param>
        /// <param name="e">PropertyChangedEventArgs</param>
        private static void TypeAdresseCorrespondance_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AdressesEntrepriseControl ctrl = (d as AdressesEntrepriseControl);
            // Type changes are ignored while management is off, so the address rights are not
            // recomputed. Turning management back on does not recompute them either.
            if ( (ctrl != null) && (ctrl.GestionAdresseCorrespondance) )
            {
                ctrl.ActualiserDroits();
            }
        }
        #endregion

        /// <summary>
        /// Adresse du siège social
        /// </summary>
        public static readonly DependencyProperty AdresseSiegeSocialProperty =
            DependencyProperty.Register(
                "AdresseSiegeSocial",
                typeof(AdresseView),
                typeof(AdressesEntrepriseControl),
                new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Adresse de correspondance. Valeur par défaut lorsque l'utilisateur indique à l'IHM
        /// "Adresse de Correspondance : Différente de l'Adresse d'Identification" (champ ENT_ADRESSE_DIFFERENTE)
        /// </summary>
        public static readonly DependencyProperty AdresseCorrespondanceProperty =
            DependencyProperty.Register(
                "AdresseCorrespondance",
                typeof(AdresseView),
                typeof(AdressesEntrepriseControl),
                new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Indique si l'adresse de correspondance est gérée
        /// </summary>
        public static readonly DependencyProperty GestionAdresseCorrespondanceProperty =
            DependencyProperty.Register(
                "GestionAdresseCorrespondance",
                typeof(bool),
                typeof(AdressesEntrepriseControl),
                new UIPropertyMetadata(true, GestionAdresseCorrespondance_PropertyChanged));

        /// <summary>
        /// Type d'adresse de corrrespondance
        /// </summary>
        public static readonly DependencyProperty TypeAdresseCorrespondanceProperty =
            DependencyProperty.Register(
                "TypeAdresseCorrespondance",
                typeof(TypeAdresseCorrespondance),
                typeof(AdressesEntrepriseControl),
                new UIPropertyMetadata(TypeAdresseCorrespondance.Aucune, TypeAdresseCorrespondance_PropertyChanged));
        #endregion
    }
}
