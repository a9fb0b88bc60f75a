/*
 * Lays out an address editor as a three-column grid: labels in an auto-width column, a 90-unit
 * column for the postal code, and a star column for the rest. It has one row each for country,
 * address, complement, and postal code plus city, and a final row for a map link. Each text box is
 * bound two-way to a string dependency property of the control itself, and most of those
 * properties are in turn given a default two-way binding to a named path on the data context.
 * DisplayMode flags show or collapse whole rows, and every change to a text property rechecks
 * whether the map link should appear. Clicking the link joins the filled parts into one line and
 * opens a map search for it.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;

namespace Lanlavik.Progiciel.Windows.Controls
{
    /// <summary>
    /// Saisie d'une adresse postale : pays, adresse, complément, code postal et commune (et les éléments de
    /// distribution : boîte postale, cedex, bureau distributeur), selon <see cref="DisplayMode"/>.
    /// Chaque élément est une propriété liable ; sans liaison posée par l'écran, elle est liée à la propriété
    /// de même sens de l'adresse du contexte de données (Pays, LibelleAdresse, Complement, CodePostal, ...).
    /// </summary>
    public class PostalAddressControl : UserControl
    {
        #region Propriétés de dépendance

        /// <summary>
        /// The default shows the country, address, complement and postal code rows without the
        /// ViewMapLink flag, so the link then depends on ViewBingMapsLink alone. Any change reruns
        /// MettreAJourAffichage.
        /// </summary>
        public static readonly DependencyProperty DisplayModeProperty = DependencyProperty.Register(
            "DisplayMode", typeof(PostalAddressControlDisplayModes), typeof(PostalAddressControl),
            new PropertyMetadata(PostalAddressControlDisplayModes.Country | PostalAddressControlDisplayModes.Address | PostalAddressControlDisplayModes.AddressComplement | PostalAddressControlDisplayModes.PostalCode,
                (d, e) => ((PostalAddressControl)d).MettreAJourAffichage()));

        /// <summary>
        /// Either this property or the ViewMapLink flag of DisplayMode turns the link on; see
        /// MettreAJourLienCarte.
        /// </summary>
        public static readonly DependencyProperty ViewBingMapsLinkProperty = DependencyProperty.Register(
            "ViewBingMapsLink", typeof(bool), typeof(PostalAddressControl),
            new PropertyMetadata(false, (d, e) => ((PostalAddressControl)d).MettreAJourAffichage()));

        /// <summary>
        /// Every text property comes from RegisterText: a string, null by default, two-way by
        /// default. Each change to any of them rechecks the map link, even for parts that are not
        /// in the address line.
        /// </summary>
        public static readonly DependencyProperty CountryCodeISOProperty = RegisterText("CountryCodeISO");
        public static readonly DependencyProperty AddressProperty = RegisterText("Address");
        public static readonly DependencyProperty AddressComplementProperty = RegisterText("AddressComplement");
        public static readonly DependencyProperty PostalCodeProperty = RegisterText("PostalCode");
        public static readonly DependencyProperty CityProperty = RegisterText("City");
        public static readonly DependencyProperty CityCodeProperty = RegisterText("CityCode");
        public static readonly DependencyProperty PostOfficeNumberProperty = RegisterText("PostOfficeNumber");
        public static readonly DependencyProperty PostOfficeCedexProperty = RegisterText("PostOfficeCedex");
        public static readonly DependencyProperty PostOfficePostalCodeProperty = RegisterText("PostOfficePostalCode");
        public static readonly DependencyProperty PostOfficeCityProperty = RegisterText("PostOfficeCity");
        public static readonly DependencyProperty RegionLevel2Property = RegisterText("RegionLevel2");
        public static readonly DependencyProperty RegionLevel2CodeProperty = RegisterText("RegionLevel2Code");
        /// <summary>
        /// Identifier properties are nullable Guid values, two-way by default and with no change
        /// callback. None of them gets a text box or a default binding in this control.
        /// </summary>
        public static readonly DependencyProperty CityIdProperty = RegisterId("CityId");
        public static readonly DependencyProperty PostalCodeCityIdProperty = RegisterId("PostalCodeCityId");
        public static readonly DependencyProperty PostOfficeCityIdProperty = RegisterId("PostOfficeCityId");
        public static readonly DependencyProperty PostOfficePostalCodeCityIdProperty = RegisterId("PostOfficePostalCodeCityId");

        /// <summary>
        /// BindsTwoWayByDefault lets a screen bind these properties without stating Mode=TwoWay.
        /// </summary>
        private static DependencyProperty RegisterText(string name)
        {
            return DependencyProperty.Register(name, typeof(string), typeof(PostalAddressControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((PostalAddressControl)d).MettreAJourLienCarte()));
        }

        private static DependencyProperty RegisterId(string name)
        {
            return DependencyProperty.Register(name, typeof(Guid?), typeof(PostalAddressControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        }

        #endregion

        #region Champs

        /// <summary>
        /// Holds every row. Rows are appended in constructor order, so row indices follow the order
        /// of the AjouterLigne calls.
        /// </summary>
        private readonly Grid _grille = new Grid();
        private readonly TextBlock _lienCarte = new TextBlock();
        /// <summary>
        /// Each row array holds a label and its text boxes, so Afficher can show or collapse the
        /// row as a whole.
        /// </summary>
        private UIElement[] _lignePays;
        private UIElement[] _ligneAdresse;
        private UIElement[] _ligneComplement;
        private UIElement[] _ligneCodePostal;

        #endregion

        public PostalAddressControl()
        {
            _grille.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            // Column 1 is 90 units wide. The postal code box sits there alone, while single-field
            // rows span columns 1 and 2.
            _grille.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(90) });
            _grille.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // Row order traced: country 0, address 1, complement 2, postal code 3. The link row
            // added afterwards therefore takes index 4, the last one.
            _lignePays = AjouterLigne("Pays", CountryCodeISOProperty, false);
            _ligneAdresse = AjouterLigne("Adresse", AddressProperty, true);
            _ligneComplement = AjouterLigne("Complément", AddressComplementProperty, false);
            _ligneCodePostal = AjouterLigneCodePostal();

            Hyperlink lien = new Hyperlink(new Run("Voir sur la carte"));
            lien.Click += (sender, e) => OuvrirCarte();
            _lienCarte.Inlines.Add(lien);
            _lienCarte.Margin = new Thickness(0, 2, 0, 2);
            // The link row is added directly rather than through NouvelleLigne, but it takes the
            // last index, Count - 1, in the same way.
            _grille.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Grid.SetRow(_lienCarte, _grille.RowDefinitions.Count - 1);
            Grid.SetColumn(_lienCarte, 1);
            Grid.SetColumnSpan(_lienCarte, 2);
            _grille.Children.Add(_lienCarte);

            Content = _grille;

            // Liaisons par défaut sur l'adresse du contexte de données ; une liaison posée par l'écran les remplace.
            LierParDefaut(CountryCodeISOProperty, "Pays");
            LierParDefaut(AddressProperty, "LibelleAdresse");
            LierParDefaut(AddressComplementProperty, "Complement");
            LierParDefaut(PostalCodeProperty, "CodePostal");
            LierParDefaut(CityProperty, "Commune");
            // CityCode, RegionLevel2 and the post office properties get default bindings but no
            // text box in this grid. They can only be reached through their bindings.
            LierParDefaut(CityCodeProperty, "CodeInseeCommune");
            LierParDefaut(RegionLevel2Property, "Province");
            LierParDefaut(PostOfficeNumberProperty, "BoitePostale");
            LierParDefaut(PostOfficeCedexProperty, "Cedex");
            LierParDefaut(PostOfficePostalCodeProperty, "CodePostalBureauDistrib");
            LierParDefaut(PostOfficeCityProperty, "CommuneBureauDistrib");

            // Applies the default DisplayMode to the rows. A property-changed callback runs only
            // on a change, and the metadata default never raises it.
            MettreAJourAffichage();
        }

        #region Propriétés

        /// <summary>
        /// Parties de l'adresse affichées.
        /// </summary>
        public PostalAddressControlDisplayModes DisplayMode
        {
            get { return (PostalAddressControlDisplayModes)GetValue(DisplayModeProperty); }
            set { SetValue(DisplayModeProperty, value); }
        }

        /// <summary>
        /// Affiche le lien vers la carte de l'adresse.
        /// </summary>
        public bool ViewBingMapsLink
        {
            get { return (bool)GetValue(ViewBingMapsLinkProperty); }
            set { SetValue(ViewBingMapsLinkProperty, value); }
        }

        public string CountryCodeISO { get { return (string)GetValue(CountryCodeISOProperty); } set { SetValue(CountryCodeISOProperty, value); } }
        public string Address { get { return (string)GetValue(AddressProperty); } set { SetValue(AddressProperty, value); } }
        public string AddressComplement { get { return (string)GetValue(AddressComplementProperty); } set { SetValue(AddressComplementProperty, value); } }
        public string PostalCode { get { return (string)GetValue(PostalCodeProperty); } set { SetValue(PostalCodeProperty, value); } }
        public string City { get { return (string)GetValue(CityProperty); } set { SetValue(CityProperty, value); } }
        public string CityCode { get { return (string)GetValue(CityCodeProperty); } set { SetValue(CityCodeProperty, value); } }
        public string PostOfficeNumber { get { return (string)GetValue(PostOfficeNumberProperty); } set { SetValue(PostOfficeNumberProperty, value); } }
        public string PostOfficeCedex { get { return (string)GetValue(PostOfficeCedexProperty); } set { SetValue(PostOfficeCedexProperty, value); } }
        public string PostOfficePostalCode { get { return (string)GetValue(PostOfficePostalCodeProperty); } set { SetValue(PostOfficePostalCodeProperty, value); } }
        public string PostOfficeCity { get { return (string)GetValue(PostOfficeCityProperty); } set { SetValue(PostOfficeCityProperty, value); } }
        public string RegionLevel2 { get { return (string)GetValue(RegionLevel2Property); } set { SetValue(RegionLevel2Property, value); } }
        public string RegionLevel2Code { get { return (string)GetValue(RegionLevel2CodeProperty); } set { SetValue(RegionLevel2CodeProperty, value); } }
        public Guid? CityId { get { return (Guid?)GetValue(CityIdProperty); } set { SetValue(CityIdProperty, value); } }
        public Guid? PostalCodeCityId { get { return (Guid?)GetValue(PostalCodeCityIdProperty); } set { SetValue(PostalCodeCityIdProperty, value); } }
        public Guid? PostOfficeCityId { get { return (Guid?)GetValue(PostOfficeCityIdProperty); } set { SetValue(PostOfficeCityIdProperty, value); } }
        public Guid? PostOfficePostalCodeCityId { get { return (Guid?)GetValue(PostOfficePostalCodeCityIdProperty); } set { SetValue(PostOfficePostalCodeCityIdProperty, value); } }

        #endregion

        #region Construction

        /// <summary>
        /// Builds a label plus one text box spanning columns 1 and 2. With multiLigne, the box
        /// accepts Enter, wraps, and shows at least two lines, as used for the address row.
        /// </summary>
        private UIElement[] AjouterLigne(string libelle, DependencyProperty propriete, bool multiLigne)
        {
            int ligne = NouvelleLigne();
            TextBlock texte = CreerLibelle(libelle, ligne);
            TextBox saisie = CreerSaisie(propriete, ligne, 1, 2);
            if (multiLigne)
            {
                saisie.AcceptsReturn = true;
                saisie.TextWrapping = TextWrapping.Wrap;
                saisie.MinLines = 2;
            }
            return new UIElement[] { texte, saisie };
        }

        /// <summary>
        /// Puts the postal code in the fixed 90-unit column and the city in the star column. The
        /// city box gets a 4-unit left margin to separate the two boxes.
        /// </summary>
        private UIElement[] AjouterLigneCodePostal()
        {
            int ligne = NouvelleLigne();
            TextBlock texte = CreerLibelle("Code postal / Ville", ligne);
            TextBox codePostal = CreerSaisie(PostalCodeProperty, ligne, 1, 1);
            TextBox commune = CreerSaisie(CityProperty, ligne, 2, 1);
            commune.Margin = new Thickness(4, 2, 0, 2);
            return new UIElement[] { texte, codePostal, commune };
        }

        private int NouvelleLigne()
        {
            _grille.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // Returns the index of the row just added, which is always the last one.
            return _grille.RowDefinitions.Count - 1;
        }

        private TextBlock CreerLibelle(string libelle, int ligne)
        {
            TextBlock texte = new TextBlock { Text = libelle, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 2, 8, 2) };
            Grid.SetRow(texte, ligne);
            _grille.Children.Add(texte);
            return texte;
        }

        /// <summary>
        /// The Text binding uses Source = this, so it targets the control's own property named by
        /// propriete.Name and ignores the data context. The value is pushed back on lost focus, so
        /// the map link check and the outer binding run once per edit, not on each keystroke.
        /// </summary>
        private TextBox CreerSaisie(DependencyProperty propriete, int ligne, int colonne, int etendue)
        {
            TextBox saisie = new TextBox { Margin = new Thickness(0, 2, 0, 2) };
            saisie.SetBinding(TextBox.TextProperty, new Binding(propriete.Name)
            {
                Source = this,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.LostFocus
            });
            Grid.SetRow(saisie, ligne);
            Grid.SetColumn(saisie, colonne);
            Grid.SetColumnSpan(saisie, etendue);
            _grille.Children.Add(saisie);
            return saisie;
        }

        private void LierParDefaut(DependencyProperty propriete, string chemin)
        {
            // With no Source, the path resolves against the control's DataContext, which WPF
            // inherits from the parent element. A later SetBinding on the same property replaces
            // this binding.
            SetBinding(propriete, new Binding(chemin) { Mode = BindingMode.TwoWay });
        }

        #endregion

        #region Affichage

        /// <summary>
        /// Reads DisplayMode once and maps each of the four row flags to its row. It then rechecks
        /// the link, because ViewMapLink is carried by the same flags.
        /// </summary>
        private void MettreAJourAffichage()
        {
            PostalAddressControlDisplayModes mode = DisplayMode;
            Afficher(_lignePays, mode.HasFlag(PostalAddressControlDisplayModes.Country));
            Afficher(_ligneAdresse, mode.HasFlag(PostalAddressControlDisplayModes.Address));
            Afficher(_ligneComplement, mode.HasFlag(PostalAddressControlDisplayModes.AddressComplement));
            Afficher(_ligneCodePostal, mode.HasFlag(PostalAddressControlDisplayModes.PostalCode));
            MettreAJourLienCarte();
        }

        /// <summary>
        /// A null array is skipped. Collapsed is used rather than Hidden so that an Auto-height row
        /// shrinks to nothing instead of keeping its space.
        /// </summary>
        private static void Afficher(UIElement[] elements, bool visible)
        {
            if (elements == null)
            {
                return;
            }
            foreach (UIElement element in elements)
            {
                element.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private void MettreAJourLienCarte()
        {
            // The link shows only when ViewBingMapsLink or the ViewMapLink flag is on and the
            // joined address is not blank. For example, with the flag on and only CountryCodeISO
            // "FR" filled, the text is "FR", so the link shows.
            bool afficher = (ViewBingMapsLink || DisplayMode.HasFlag(PostalAddressControlDisplayModes.ViewMapLink))
                && !string.IsNullOrWhiteSpace(TexteAdresse());
            _lienCarte.Visibility = afficher ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// L'adresse en une ligne : adresse, code postal, commune et pays renseignés.
        /// </summary>
        private string TexteAdresse()
        {
            // Postal code and city are first joined with a space, then address, that pair and
            // country are joined with ", ". Blank parts drop out, and newlines in the multi-line
            // address become spaces. For example, "1 rue A" + newline + "Bât B", "75001", "Paris"
            // and "FR" give "1 rue A Bât B, 75001 Paris, FR".
            return string.Join(", ", new[] { Address, string.Join(" ", new[] { PostalCode, City }.Where(s => !string.IsNullOrWhiteSpace(s))), CountryCodeISO }
                .Where(s => !string.IsNullOrWhiteSpace(s))
                .Select(s => s.Replace(Environment.NewLine, " ").Trim()));
        }

        private void OuvrirCarte()
        {
            string adresse = TexteAdresse();
            // Rechecked at click time so a search is never opened with an empty query.
            if (string.IsNullOrWhiteSpace(adresse))
            {
                return;
            }
            // EscapeDataString percent-encodes spaces, commas and accented letters, so the whole
            // address travels as the single q parameter.
            string url = string.Format(CultureInfo.InvariantCulture, "https://www.bing.com/maps?q={0}", Uri.EscapeDataString(adresse));
            // UseShellExecute hands the URL to the shell, which opens it with the default browser
            // rather than trying to run it as a program.
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }

        #endregion
    }
}
