/*
 * Holds a company's registration and identification data (SIRET, SIREN, share capital, RCS and RM
 * registrations, intra-community VAT number and profession) as dependency properties on a WPF user
 * control. Most of these properties bind two-way by default, so a host view can attach its model
 * directly. The constructor builds the XAML tree, makes the control itself the data context of its
 * main grid, and links each child element to one of these properties by name. Setting
 * EstImmatriculationEtranger switches the layout: a foreign registration hides the Siren field and
 * the VAT end box, swaps the SIRET label text and widens the VAT start field, and switching back
 * undoes this. The single private field keeps the original width of the VAT column across that
 * switch.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Rights;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// <see cref="UIControl"/> des informations relatives à l'immmatriculation des entreprises (siret, Capitla Social, RCS, RM...)
    /// </summary>
    public partial class ImmatriculationEntrepriseControl : UIControl
    {
        #region Dependency Properties

        /// <summary>
        /// Dependency property Siret
        /// </summary>
        public static readonly DependencyProperty SiretProperty = DependencyProperty.Register(
            "Siret",
            typeof (string),
            typeof (ImmatriculationEntrepriseControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Dependency property Siren
        /// </summary>
        public static readonly DependencyProperty SirenProperty = DependencyProperty.Register(
            "Siren",
            typeof (string),
            typeof (ImmatriculationEntrepriseControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Dependency property Capital social
        /// </summary>
        public static readonly DependencyProperty CapitalSocialProperty = DependencyProperty.Register(
            "CapitalSocial",
            typeof (decimal?),
            typeof (ImmatriculationEntrepriseControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Dependency property Lieu d'imatriculation du RCS
        /// </summary>
        public static readonly DependencyProperty LieuInscriptionRCSProperty = DependencyProperty.Register(
            "LieuInscriptionRCS",
            typeof (string),
            typeof (ImmatriculationEntrepriseControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Dependency property Date d'imatriculation du RCS
        /// </summary>
        public static readonly DependencyProperty DateInscriptionRCSProperty = DependencyProperty.Register(
            "DateInscriptionRCS",
            typeof (DateTime?),
            typeof (ImmatriculationEntrepriseControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Dependency property Numéro du RCS
        /// </summary>
        public static readonly DependencyProperty NrRCSProperty = DependencyProperty.Register(
            "NrRCS",
            typeof (string),
            typeof (ImmatriculationEntrepriseControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Dependency property Lieu d'imatriculation du RM
        /// </summary>
        public static readonly DependencyProperty LieuInscriptionRMProperty = DependencyProperty.Register(
            "LieuInscriptionRM",
            typeof (string),
            typeof (ImmatriculationEntrepriseControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));


        /// <summary>
        /// Dependency property Date d'imatriculation du RM
        /// </summary>
        public static readonly DependencyProperty DateInscriptionRMProperty = DependencyProperty.Register(
            "DateInscriptionRM",
            typeof (DateTime?),
            typeof (ImmatriculationEntrepriseControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Dependency property Numéro du RM
        /// </summary>
        public static readonly DependencyProperty NrRMProperty = DependencyProperty.Register(
            "NrRM",
            typeof (string),
            typeof (ImmatriculationEntrepriseControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Dependency property Numéro du NIC
        /// </summary>
        public static readonly DependencyProperty NicProperty = DependencyProperty.Register(
            "Nic",
            typeof (string),
            typeof (ImmatriculationEntrepriseControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Dependency property Numéro de la TVA Intracommunautaire
        /// </summary>
        public static readonly DependencyProperty NrTVAIntracommProperty = DependencyProperty.Register(
            "NrTVAIntracomm",
            typeof (string),
            typeof (ImmatriculationEntrepriseControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Dependency property du début du Numéro de la TVA Intracommunautaire
        /// </summary>
        public static readonly DependencyProperty NrTVADebutProperty = DependencyProperty.Register(
            "NrTVADebut",
            typeof (string),
            typeof (ImmatriculationEntrepriseControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Dependency property de la fin Numéro de la TVA Intracommunautaire
        /// </summary>
        public static readonly DependencyProperty NrTVAFinProperty = DependencyProperty.Register(
            "NrTVAFin",
            typeof (string),
            typeof (ImmatriculationEntrepriseControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Dependency property Identification juridique du RCS
        /// </summary>
        public static readonly DependencyProperty RCSIdentificationJuridiqueProperty = DependencyProperty.Register(
            "RCSIdentificationJuridique",
            typeof (string),
            typeof (ImmatriculationEntrepriseControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Dependency property VerifierNrTVACommand
        /// </summary>
        public static readonly DependencyProperty VerifierNrTVACommandProperty = DependencyProperty.Register(
            "VerifierNrTVACommand",
            typeof (ICommand),
            typeof (ImmatriculationEntrepriseControl),
            new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Dependency property Visibilité du bouton permettant de vérifier le Numéro de la TVA
        /// Intracommunautaire
        /// </summary>
        public static readonly DependencyProperty VisibiliteBoutonVerificationNrTVAProperty =
            DependencyProperty.Register(
                "VisibiliteBoutonVerificationNrTVA",
                typeof (Visibility),
                typeof (ImmatriculationEntrepriseControl),
                new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Dependency property Capital social obligatoire ou non
        /// </summary>
        public static readonly DependencyProperty EstCapitalSocialObligatoireProperty =
            DependencyProperty.Register(
                "EstCapitalSocialObligatoire",
                typeof (bool),
                typeof (ImmatriculationEntrepriseControl),
                new PropertyMetadata(false));

        /// <summary>
        /// Dependency property Lieux Inscription RCS obligatoire ou non
        /// </summary>
        public static readonly DependencyProperty EstLieuInscriptionRCSObligatoireProperty =
            DependencyProperty.Register(
                "EstLieuInscriptionRCSObligatoire",
                typeof (bool),
                typeof (ImmatriculationEntrepriseControl),
                new PropertyMetadata(false));

        /// <summary>
        /// Dependency property Visibilité du capital social
        /// </summary>
        public static readonly DependencyProperty CapitalSocialVisibiliteProperty =
            DependencyProperty.Register(
                "CapitalSocialVisibilite",
                typeof (Visibility),
                typeof (ImmatriculationEntrepriseControl),
                new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Dependency property de RCSLibelleComplet
        /// </summary>
        public static readonly DependencyProperty RCSLibelleCompletProperty =
            DependencyProperty.Register(
                "RCSLibelleComplet",
                typeof (string),
                typeof (ImmatriculationEntrepriseControl),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// Dependency property de la ville du RCS
        /// </summary>
        public static readonly DependencyProperty RCSVilleIdProperty =
            DependencyProperty.Register(
                "RCSVilleId",
                typeof (string),
                typeof (ImmatriculationEntrepriseControl),
                new FrameworkPropertyMetadata(
                    string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Dependency property de la ville du RM
        /// </summary>
        public static readonly DependencyProperty RMVilleIdProperty =
            DependencyProperty.Register(
                "RMVilleId",
                typeof (string),
                typeof (ImmatriculationEntrepriseControl),
                new FrameworkPropertyMetadata(
                    string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Dependency property pour la visiblité du RM et du RCS
        /// </summary>
        public static readonly DependencyProperty EstVisibleRMetRCSProperty =
            DependencyProperty.Register(
                "EstVisibleRMetRCS",
                typeof (Visibility),
                typeof (ImmatriculationEntrepriseControl),
                new FrameworkPropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Dependency property pour la base aux immatriculations étrangères
        /// </summary>
        public static readonly DependencyProperty EstImmatriculationEtrangerProperty =
            DependencyProperty.Register(
                "EstImmatriculationEtranger",
                typeof (bool),
                typeof (ImmatriculationEntrepriseControl),
                new FrameworkPropertyMetadata(
                    false,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnEstImmatriculationEtrangerChanged));

        /// <summary>
        /// Dependency property pour le libellé de Siret ou du N° d'identification
        /// </summary>
        public static readonly DependencyProperty ResourceLabelSIRETProperty =
            DependencyProperty.Register(
                "ResourceLabelSIRET",
                typeof (string),
                typeof (ImmatriculationEntrepriseControl),
                new PropertyMetadata(
                    ApplicationResources.Instance.GetString(@"CFGIP.General.Parametres.Tiers.ImmatriculationEntrepriseControl.NumeroSiret")));

        /// <summary>
        /// Dependency property Profession
        /// </summary>
        public static readonly DependencyProperty ProfessionProperty = DependencyProperty.Register(
            "Profession",
            typeof (string),
            typeof (ImmatriculationEntrepriseControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Droits pour la propriété Profession
        /// </summary>
        public static readonly DependencyProperty ProfessionRightTypeProperty =
            DependencyProperty.Register(
                "ProfessionRightType",
                typeof (RightType),
                typeof (ImmatriculationEntrepriseControl),
                new PropertyMetadata(RightType.Hidden));

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public ImmatriculationEntrepriseControl()
        {
            // InitializeComponent must run before anything else here, because it creates the named
            // elements (xImmatriculationEntrepriseGrid, xSiret, xSiren and the rest) that the
            // following lines use; before this call those fields are null.
            InitializeComponent();

            // Context
            this.xImmatriculationEntrepriseGrid.DataContext = this;

            // Binding
            this.CreateDataLink(
                this.xCapitalSocial,
                TextBox.TextProperty,
                "CapitalSocial");
            // Each CreateDataLink call pairs a child element's dependency property with the name
            // of one of this control's properties. The grid's DataContext was just set to this
            // control, so those names refer to its own members, such as Siret for the xSiret box.
            this.CreateDataLink(
                this.xSiret,
                TextBox.TextProperty,
                "Siret");
            // Siren is linked through TextBlock.TextProperty rather than a TextBox property, as
            // are NrTVAFin, RCSLibelleComplet and NrRM further down.
            this.CreateDataLink(
                this.xSiren,
                TextBlock.TextProperty,
                "Siren");
            this.CreateDataLink(
                this.xNumeroTVADebut,
                TextBox.TextProperty,
                "NrTVADebut");
            this.CreateDataLink(
                this.xNumeroTVAFin,
                TextBlock.TextProperty,
                "NrTVAFin");
            // Both dates use the DatePicker from Microsoft.Windows.Controls, so the link targets
            // SelectedDate, and a null DateInscriptionRCS or DateInscriptionRM means the picker
            // has no selected date.
            this.CreateDataLink(
                this.xRCSDate,
                Microsoft.Windows.Controls.DatePicker.SelectedDateProperty,
                "DateInscriptionRCS");
            this.CreateDataLink(
                this.xRCSIdentificationJuridique,
                TextBox.TextProperty,
                "RCSIdentificationJuridique");
            this.CreateDataLink(
                this.xRMDate,
                Microsoft.Windows.Controls.DatePicker.SelectedDateProperty,
                "DateInscriptionRM");
            this.CreateDataLink(
                this.xRCSLibelleComplet,
                TextBlock.TextProperty,
                "RCSLibelleComplet");
            // The RM line shows NrRM in xRMLibelleComplet, while the RCS line shows the separate
            // RCSLibelleComplet property linked just above.
            this.CreateDataLink(
                this.xRMLibelleComplet,
                TextBlock.TextProperty,
                "NrRM");
            // The two Lookup controls are linked through SelectedKeyProperty, so RCSVilleId and
            // RMVilleId hold the lookup's selected key as a string, empty by default.
            this.CreateDataLink(
                this.xRCSCommune,
                Lanlavik.Windows.Controls.Lookup.SelectedKeyProperty,
                "RCSVilleId");
            this.CreateDataLink(
                this.xRMCommune,
                Lanlavik.Windows.Controls.Lookup.SelectedKeyProperty,
                "RMVilleId");
            // Profession is linked like the other text boxes; ProfessionRightType, which defaults
            // to RightType.Hidden, is kept as a separate property.
            this.CreateDataLink(
                this.xProfession,
                TextBox.TextProperty,
                "Profession");
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Siret
        /// </summary>
        public string Siret
        {
            // Like every wrapper in this region, this only casts the result of GetValue. WPF
            // bindings and styles read and write SiretProperty directly without going through it,
            // so checks added to a wrapper would be skipped for them.
            get
            {
                return (string)this.GetValue(SiretProperty);
            }

            set { this.SetValue(SiretProperty, value); }
        }

        /// <summary>
        /// Siren
        /// </summary>
        public string Siren
        {
            get
            {
                // The metadata default is string.Empty rather than null, but a two-way binding can
                // still push null into Siren, so readers should not assume a non-null string.
                return (string)this.GetValue(SirenProperty);
            }

            set { this.SetValue(SirenProperty, value); }
        }

        private static void OnSirenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ImmatriculationEntrepriseControl)d).RCSLibelleComplet = " abcd ";
        }

        /// <summary>
        /// Capital social
        /// </summary>
        public decimal? CapitalSocial
        {
            get
            {
                // The cast is to decimal? because the default is null, and null here means no
                // capital has been given, which is distinct from a capital of 0.
                return (decimal?)this.GetValue(CapitalSocialProperty);
            }

            set { this.SetValue(CapitalSocialProperty, value); }
        }

        /// <summary>
        /// Lieu d'imatriculation au RCS
        /// </summary>
        public string LieuInscriptionRCS
        {
            get
            {
                return (string)this.GetValue(LieuInscriptionRCSProperty);
            }

            set { this.SetValue(LieuInscriptionRCSProperty, value); }
        }

        /// <summary>
        /// Date d'imatriculation au RCS
        /// </summary>
        public DateTime? DateInscriptionRCS
        {
            get
            {
                // DateInscriptionRCS starts as null, so callers must check HasValue before using
                // the date; the same holds for DateInscriptionRM.
                return (DateTime?)this.GetValue(DateInscriptionRCSProperty);
            }

            set { this.SetValue(DateInscriptionRCSProperty, value); }
        }

        /// <summary>
        /// Numéro du RCS
        /// </summary>
        public string NrRCS
        {
            get
            {
                return (string)this.GetValue(NrRCSProperty);
            }

            set { this.SetValue(NrRCSProperty, value); }
        }

        /// <summary>
        /// Lieu d'imatriculation au RM
        /// </summary>
        public string LieuInscriptionRM
        {
            get
            {
                return (string)this.GetValue(LieuInscriptionRMProperty);
            }

            set { this.SetValue(LieuInscriptionRMProperty, value); }
        }

        /// <summary>
        /// Date d'imatriculation au RM
        /// </summary>
        public DateTime? DateInscriptionRM
        {
            get
            {
                return (DateTime?)this.GetValue(DateInscriptionRMProperty);
            }

            set { this.SetValue(DateInscriptionRMProperty, value); }
        }

        /// <summary>
        /// Numéro du RM
        /// </summary>
        public string NrRM
        {
            get
            {
                return (string)this.GetValue(NrRMProperty);
            }

            set { this.SetValue(NrRMProperty, value); }
        }

        /// <summary>
        /// Numéro du NIC
        /// </summary>
        public string Nic
        {
            get
            {
                return (string)this.GetValue(NicProperty);
            }

            set { this.SetValue(NicProperty, value); }
        }

        /// <summary>
        /// Numéro de la TVA Intracommunautaire
        /// </summary>
        public string NrTVAIntracomm
        {
            get
            {
                return (string)this.GetValue(NrTVAIntracommProperty);
            }

            set { this.SetValue(NrTVAIntracommProperty, value); }
        }

        /// <summary>
        /// Numéro de la TVA Intracommunautaire
        /// </summary>
        public string NrTVADebut
        {
            get
            {
                // This is the value typed in xNumeroTVADebut. The EstImmatriculationEtranger
                // handler caps that box at 4 characters for a domestic registration and at 20 for
                // a foreign one.
                return (string)this.GetValue(NrTVADebutProperty);
            }

            set { this.SetValue(NrTVADebutProperty, value); }
        }

        /// <summary>
        /// Numéro de la TVA Intracommunautaire
        /// </summary>
        public string NrTVAFin
        {
            get
            {
                // The element linked to NrTVAFin is collapsed while EstImmatriculationEtranger is
                // true, so only the start box is shown for a foreign registration.
                return (string)this.GetValue(NrTVAFinProperty);
            }

            set { this.SetValue(NrTVAFinProperty, value); }
        }

        /// <summary>
        /// Identification juridique du RCS
        /// </summary>
        public string RCSIdentificationJuridique
        {
            get
            {
                return (string)this.GetValue(RCSIdentificationJuridiqueProperty);
            }

            set { this.SetValue(RCSIdentificationJuridiqueProperty, value); }
        }

        /// <summary>
        /// VerifierNrTVACommand
        /// </summary>
        public ICommand VerifierNrTVACommand
        {
            get
            {
                // VerifierNrTVACommand defaults to null and uses plain metadata, so a binding to
                // it is one-way unless that binding asks otherwise.
                return (ICommand)this.GetValue(VerifierNrTVACommandProperty);
            }

            set { this.SetValue(VerifierNrTVACommandProperty, value); }
        }

        /// <summary>
        /// Visibilité du bouton boutonVerificationNrTVA
        /// </summary>
        public Visibility VisibiliteBoutonVerificationNrTVA
        {
            get
            {
                // VisibiliteBoutonVerificationNrTVA defaults to Visibility.Collapsed, so it stays
                // collapsed until the host sets Visible.
                return (Visibility)this.GetValue(VisibiliteBoutonVerificationNrTVAProperty);
            }

            set { this.SetValue(VisibiliteBoutonVerificationNrTVAProperty, value); }
        }

        /// <summary>
        /// Capital social obligtoire ou non
        /// </summary>
        public bool EstCapitalSocialObligatoire
        {
            get
            {
                // Both obligation flags default to false and, unlike the data fields, do not bind
                // two-way by default.
                return (bool)this.GetValue(EstCapitalSocialObligatoireProperty);
            }

            set { this.SetValue(EstCapitalSocialObligatoireProperty, value); }
        }

        /// <summary>
        /// Lieu Inscription RCS obligtoire ou non
        /// </summary>
        public bool EstLieuInscriptionRCSObligatoire
        {
            get
            {
                return (bool)this.GetValue(EstLieuInscriptionRCSObligatoireProperty);
            }

            set { this.SetValue(EstLieuInscriptionRCSObligatoireProperty, value); }
        }

        /// <summary>
        /// Visibilité du capital social
        /// </summary>
        public Visibility CapitalSocialVisibilite
        {
            get
            {
                // CapitalSocialVisibilite defaults to Visibility.Collapsed, so the value stays
                // collapsed unless the host sets it.
                return (Visibility)this.GetValue(CapitalSocialVisibiliteProperty);
            }

            set { this.SetValue(CapitalSocialVisibiliteProperty, value); }
        }

        /// <summary>
        /// RCSLibelleComplet
        /// </summary>
        public string RCSLibelleComplet
        {
            get
            {
                // RCSLibelleComplet defaults to string.Empty and uses plain PropertyMetadata, so,
                // unlike the RCS data fields, it does not bind two-way by default.
                return (string)this.GetValue(RCSLibelleCompletProperty);
            }

            set { this.SetValue(RCSLibelleCompletProperty, value); }
        }

        /// <summary>
        /// VilleId du RCS
        /// </summary>
        public string RCSVilleId
        {
            get
            {
                return (string)this.GetValue(RCSVilleIdProperty);
            }

            set { this.SetValue(RCSVilleIdProperty, value); }
        }

        /// <summary>
        /// VilleId du RM
        /// </summary>
        public string RMVilleId
        {
            get
            {
                return (string)this.GetValue(RMVilleIdProperty);
            }

            set { this.SetValue(RMVilleIdProperty, value); }
        }

        /// <summary>
        /// Visibilité du RM etg du RCS
        /// </summary>
        public Visibility EstVisibleRMetRCS
        {
            get
            {
                // OnEstImmatriculationEtrangerChanged reads this value. Only while it is Visible
                // does that handler change xTablepanel103's visibility, and it reads the value at
                // the moment of the switch; changing it afterwards does not re-run the handler.
                return (Visibility)this.GetValue(EstVisibleRMetRCSProperty);
            }

            set { this.SetValue(EstVisibleRMetRCSProperty, value); }
        }

        /// <summary>
        /// La liste des pays est actuellement utilisé par les établissements pour determiner si le tiers est francais ou pas
        /// </summary>
        public bool EstImmatriculationEtranger
        {
            get
            {
                // Setting this runs OnEstImmatriculationEtrangerChanged. WPF calls that handler
                // only when the effective value actually changes, so the default false never
                // triggers it, and setting true twice saves the column width only once.
                return (bool)this.GetValue(EstImmatriculationEtrangerProperty);
            }

            set { this.SetValue(EstImmatriculationEtrangerProperty, value); }
        }

        /// <summary>
        /// Moves the control between the foreign and domestic layouts. Example: going from false to
        /// true with column 106 at width 90 saves 90, sets the column to 150 and lets
        /// xNumeroTVADebut take 20 characters; going back from true to false sets the limit to 4,
        /// cuts longer text to 4 characters and restores the width to 90.
        /// </summary>
        private static void OnEstImmatriculationEtrangerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The callback is static and shared by the registration, so d is tested before use;
            // for any other DependencyObject it does nothing.
            if (d is ImmatriculationEntrepriseControl)
            {
                ImmatriculationEntrepriseControl control = d as ImmatriculationEntrepriseControl;

                // Lorsque l'on est étrangers, on affiche pas les numeros d'immatriculation, RM, RCS, SIRET etc.
                bool? estEtranger = e.NewValue as bool?;
                // e.NewValue arrives as a boxed bool, and HasValue still guards the read. A null
                // value would fall into the domestic branch.
                if (estEtranger.HasValue && estEtranger.Value)
                {
                    // The panel is only changed while EstVisibleRMetRCS is Visible; if the host
                    // has set it to Collapsed or Hidden, xTablepanel103 is left as it is.
                    if (control.EstVisibleRMetRCS.Equals(Visibility.Visible))
                    {
                        FunctionManager.SetOverrideVisibility(control.xTablepanel103, Visibility.Collapsed);
                    }
                    // The Siren label and its value are hidden together, so no label remains
                    // without its value.
                    FunctionManager.SetOverrideVisibility(control.xSirenLabel, Visibility.Collapsed);
                    FunctionManager.SetOverrideVisibility(control.xSiren, Visibility.Collapsed);

                    // The label text switches to the NumIdentification resource.
                    // ResourceLabelSIRET is a dependency property, so elements bound to it pick up
                    // the new text without further code.
                    control.ResourceLabelSIRET =
                        ApplicationResources.Instance.GetString(
                            @"CFGIP.General.Parametres.Tiers.ImmatriculationEntrepriseControl.NumIdentification");
                    // With the VAT end box hidden, xNumeroTVADebut is the only VAT entry box still
                    // shown.
                    FunctionManager.SetOverrideVisibility(control.xNumeroTVAFin, Visibility.Collapsed);

                    // The width is saved before it is overwritten so the domestic branch can
                    // restore it. Because the callback fires only on a real change, a second true
                    // cannot save 150 over the original width.
                    control._sauveWidthNrTVAIntra = control.x_iTableColumnDefinition_106.Width;
                    control.x_iTableColumnDefinition_106.Width = 150;

                    // This raises the start box's limit from 4 to 20 characters for the foreign
                    // layout.
                    control.xNumeroTVADebut.MaxLength = 20;
                }
                else
                {
                    // This mirrors the foreign branch: the panel is only made visible again when
                    // the host shows RM and RCS.
                    if (control.EstVisibleRMetRCS.Equals(Visibility.Visible))
                    {
                        FunctionManager.SetOverrideVisibility(control.xTablepanel103, Visibility.Visible);
                    }
                    FunctionManager.SetOverrideVisibility(control.xSirenLabel, Visibility.Visible);
                    FunctionManager.SetOverrideVisibility(control.xSiren, Visibility.Visible);

                    // This restores the NumeroSiret text, the same resource used as the property's
                    // registered default.
                    control.ResourceLabelSIRET =
                        ApplicationResources.Instance.GetString(
                            @"CFGIP.General.Parametres.Tiers.ImmatriculationEntrepriseControl.NumeroSiret");
                    FunctionManager.SetOverrideVisibility(control.xNumeroTVAFin, Visibility.Visible);

                    // MaxLength only limits further typing and does not shorten text already in
                    // the box, which is why the explicit cut below is needed.
                    control.xNumeroTVADebut.MaxLength = 4;

                    if (control.xNumeroTVADebut.Text.Length > 4)
                    {
                        // Example: a value of ten characters, such as ABCDEFGHIJ typed under the
                        // foreign layout, becomes ABCD; text of 4 characters or fewer is kept
                        // unchanged.
                        control.xNumeroTVADebut.Text = control.xNumeroTVADebut.Text.Substring(0, 4);
                    }

                    // _sauveWidthNrTVAIntra is null until the foreign branch has run once for this
                    // instance, so the width is only written back after a real save; the saved
                    // value is not cleared afterwards.
                    if (control._sauveWidthNrTVAIntra != null)
                        control.x_iTableColumnDefinition_106.Width = control._sauveWidthNrTVAIntra.Value;
                }
            }
        }

        /// <summary>
        /// Libelle du siret
        /// </summary>
        public string ResourceLabelSIRET
        {
            get
            {
                // The default label is read from ApplicationResources once, when the static field
                // registers the property, and is shared by every instance; after that, the
                // EstImmatriculationEtranger handler swaps the text between the two resources.
                return (string)this.GetValue(ResourceLabelSIRETProperty);
            }

            set { this.SetValue(ResourceLabelSIRETProperty, value); }
        }

        /// <summary>
        /// Profession
        /// </summary>
        public string Profession
        {
            get
            {
                return (string)this.GetValue(ProfessionProperty);
            }

            set { this.SetValue(ProfessionProperty, value); }
        }

        /// <summary>
        /// Profession
        /// </summary>
        public RightType ProfessionRightType
        {
            get
            {
                // ProfessionRightType defaults to RightType.Hidden and is not two-way by default,
                // so it keeps that value until the host assigns another right type.
                return (RightType)this.GetValue(ProfessionRightTypeProperty);
            }
            set { this.SetValue(ProfessionRightTypeProperty, value); }
        }

        #endregion

        #region Variables privées

        /// <summary>
        /// Holds the original width of table column 106, captured when switching to a foreign
        /// registration and written back when switching to domestic; null means no width has been
        /// saved yet for this instance.
        /// </summary>
        private double? _sauveWidthNrTVAIntra;

        #endregion
    }
}
