using System.Collections.Generic;
using System.Windows;
using Lanlavik.Rights;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Controls;
using System.Windows.Controls;
using System.Globalization;
using System.Windows.Controls.Primitives;
using System;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Lanlavik.Data;
using Lanlavik.Windows.FilAriane;

namespace Lanlavik.Windows.FilAriane
{
    /// <summary>
    /// Classe FilArianeControl permetant de redefinir un style approprié pour un bouton fil d'Ariane 
    /// </summary>
    public partial class FilArianeControl : UIControl
    {
        /// <summary>
        /// Droit associé au bouton fil d'Ariane
        /// </summary>
        public static readonly DependencyProperty DroitLectureProperty =
            DependencyProperty.Register("DroitLecture", typeof(RightType), typeof(FilArianeControl));

        /// <summary>
        ///Propriété permetant de donner ou d'avoir le nombre d'étapes du bouton fil d'Ariane
        /// </summary>
        public static readonly DependencyProperty NbEtapesProperty =
            DependencyProperty.Register("NbEtapes", typeof(int), typeof(FilArianeControl));

        /// <summary>
        ///Etape courante du fil d'Ariane
        /// </summary>
        public static readonly DependencyProperty EtapeCouranteProperty =
            DependencyProperty.Register("EtapeCourante",
                typeof(EtapeFilArianeEnum),
                typeof(FilArianeControl),
                new FrameworkPropertyMetadata(EtapeFilArianeEnum.None, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnFirstPropertyChanged));

        /// <summary>
        /// Maps each step to the radio button Name, so the colouring code can find the current
        /// step's button by name.
        /// </summary>
        private Dictionary<EtapeFilArianeEnum, string> _dicoRadiosBoutonsEtapes = new Dictionary<EtapeFilArianeEnum, string>();

        /// <summary>
        /// Constructeur du fil d'Ariane
        /// </summary>
        public FilArianeControl()
        {
            InitializeComponent();
            // The buttons bind to EtapeCourante through this DataContext, so it must point at the
            // control itself.
            xStackPanel_FilAriane.DataContext = this;

            this.Loaded += new RoutedEventHandler(FilArianeControl_Loaded);
            this.Unloaded += new RoutedEventHandler(FilArianeControl_Unloaded);
        }

        /// <summary>
        /// Permet de rafraîchir les boutons du fil d'Ariane
        /// </summary>
        public void Refresh()
        {
            // The buttons must be cleared before they are rebuilt, or Refresh would show each step
            // twice.
            xStackPanel_FilAriane.Children.Clear();
            CreerBoutonsRadio();
        }

        private void FilArianeControl_Loaded(object sender, RoutedEventArgs e)
        {
            CreerBoutonsRadio();
        }

        private void FilArianeControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // The buttons are cleared on unload because Loaded runs CreerBoutonsRadio again and
            // would otherwise add a second set.
            xStackPanel_FilAriane.Children.Clear();
        }

        private void CreerBoutonsRadio()
        {
            // Steps run from 1 to NbEtapes. Only steps 1 to 5 map to an enum value; any higher
            // step maps to None.
            for (int i = 1; i < (NbEtapes + 1); i++)
            {
                var radioButton = new ExtendedRadioButton();
                radioButton.Name = "xExtendedRadioButton_" + i.ToString(CultureInfo.InvariantCulture);
                radioButton.Uid = "xExtendedRadioButton_" + i.ToString(CultureInfo.InvariantCulture);
                radioButton.GroupName = "BoutonsFilAriane";

                //Ajout du nom dans l'étape correspondante
                if (!NomsEtapes.IsNullOrEmpty() && NomsEtapes.ContainsKey(i))
                    radioButton.Content = NomsEtapes[i];
                else
                    radioButton.Content = i.ToString(CultureInfo.InvariantCulture);

                //Utilisation du data Link pour le Binding de la propriété IsChecked du bouton avec l'étape de configuration définie dans 
                //l'énumération EtapeFilArianeEnum (EtapeCourante)
                CreateDataLink(radioButton, ExtendedRadioButton.IsCheckedProperty, "EtapeCourante", DonnerEtapeFilAriane(i));
                //Ajout de l'étape et du Nom du bouton dans le dictionnaire d'information
                if (!_dicoRadiosBoutonsEtapes.ContainsKey(DonnerEtapeFilAriane(i)))
                    _dicoRadiosBoutonsEtapes.Add(DonnerEtapeFilAriane(i), radioButton.Name);

                //Gestion des droits sur les boutons du FilAriane
                FunctionManager.SetOverrideRightType(radioButton, Droits);

                //Application du Style Fil d'Ariane pour les boutons
                radioButton.SetResourceReference(FrameworkElement.StyleProperty, "FilArianeStyle");

                // Buttons are not focusable, so keyboard focus never stops on the breadcrumb.
                radioButton.Focusable=false;

                //Gestion du coloriage de l'arrière-plan des étapes de configuration
                //Le problème est du à l'utilisation de style, ici on utilise les DataLink pour synchroniser les 
                //boutons avec:la source "EtapeFilAriane" étape en cours afin de récupérer l'information pour 
                //pouvoir binder la propriété isChecked du bouton l'étape qu' il  represente
                //Approch simple avec le fil d'ariane de base est ok

                //Mais là on bascule dans un autre contexte où je veux que le premier bouton soit coloré avant même
                //le clique sur celui ci
                //Donc je créer les boutons associés aux étapes de configuration que je colore en fond et je set la propriété
                //IsChecked en fonction de l'étape courante pour les colorier en suite
                if (EtapeCourante == DonnerEtapeFilAriane(i))
                    radioButton.IsChecked = true;

                xStackPanel_FilAriane.Children.Add(radioButton);
            }
            // Colours are applied after all buttons are added, because the pass below depends on
            // where the current step sits in the child order.
            GererCouleursFilAriane(EtapeCourante);
        }

        private void GererCouleursFilAriane(EtapeFilArianeEnum? etapeFilAriane)
        {
            BrushConverter converter = new BrushConverter();
            Brush background1 = (Brush)converter.ConvertFromString("#FEC777");
            Brush background2 = (Brush)converter.ConvertFromString("#9FCE4E");
            Brush background3 = (Brush)converter.ConvertFromString("#D0D8E5");
            Brush foreground = (Brush)converter.ConvertFromString("#566F8F");

            // Buttons before the current step get the done colour (background2); the current one
            // gets background1; buttons after it get background3 with the muted foreground. With 4
            // steps and step 2 current: green, orange, grey, grey.
            bool IsBackground2 = true;

            foreach (var item in xStackPanel_FilAriane.Children)
            {
                if (item is ExtendedRadioButton)
                {
                    var button = item as ExtendedRadioButton;
                    if (etapeFilAriane.HasValue)
                    {
                        string nameEtapeFilAriane;
                        // If the step has no button, the name stays null, no button matches, and
                        // every button gets the done colour.
                        _dicoRadiosBoutonsEtapes.TryGetValue(etapeFilAriane.Value, out nameEtapeFilAriane);
                        if (string.Equals(button.Name, nameEtapeFilAriane))
                        {
                            button.Background = background1;
                            button.Foreground = Brushes.Black;
                            IsBackground2 = false;
                            continue;
                        }
                    }

                    if (IsBackground2)
                    {
                        button.Background = background2;
                        button.Foreground = Brushes.Black;
                    }
                    else
                    {
                        button.Background = background3;
                        button.Foreground = foreground;
                    }
                }
            }

            xStackPanel_FilAriane.UpdateLayout();

        }

        /// <summary>
        /// Permet d'acceder au droit associé au bouton fil d'Ariane
        /// </summary>
        /// <value>Droit associé au bouton</value>
        public RightType Droits
        {
            get { return (RightType)GetValue(DroitLectureProperty); }
            set { SetValue(DroitLectureProperty, value); }
        }

        /// <summary>
        /// Permet d'acceder au nombre d'étapes du fil d'Ariane
        /// </summary>
        /// <value>Nombre d'étapes</value>
        public int NbEtapes
        {
            get { return (int)GetValue(NbEtapesProperty); }
            set { SetValue(NbEtapesProperty, value); }
        }

        /// <summary>
        /// Permet d'acceder à l'étape actuelle
        /// </summary>
        public EtapeFilArianeEnum EtapeCourante
        {
            get { return (EtapeFilArianeEnum)GetValue(EtapeCouranteProperty); }
            set { SetValue(EtapeCouranteProperty, value); }
        }

        /// <summary>
        /// Runs on every change of EtapeCourante, including changes made through the two-way
        /// binding, so the colours follow the current step.
        /// </summary>
        private static void OnFirstPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var filariane = sender as FilArianeControl;

            if (filariane != null && e.NewValue != null)
            {
                filariane.GererCouleursFilAriane(e.NewValue as EtapeFilArianeEnum?);
            }
        }

        ///<summary>
        /// Nom affiché pour chaque étape.
        /// Key = Clé de l'étape
        /// Value = Nom pour l'étape
        /// Exemple : <![CDATA[ NomsEtapes = new Dictionary<int, string> {{ 1, "Saisie informations" }, { 2, "Définition des paramètres" }, { 3, "Visualisation des traitements" }}; ]]>
        /// </summary>
        public static readonly DependencyProperty NomsEtapesProperty =
            DependencyProperty.Register("NomsEtapes", typeof(Dictionary<int, string>), typeof(FilArianeControl));

        /// <summary>
        ///Propriété permetant de donner ou d'avoir les étapes du bouton fil d'Ariane dans un dictionnaire
        /// </summary>
        public Dictionary<int, string> NomsEtapes
        {
            get { return (Dictionary<int, string>)GetValue(NomsEtapesProperty); }
            set { SetValue(NomsEtapesProperty, value); }
        }

        /// <summary>
        /// Converts a 1-based step number to its enum value; numbers outside 1 to 5 give None.
        /// </summary>
        private static EtapeFilArianeEnum DonnerEtapeFilAriane(int etapeCourante)
        {
            switch (etapeCourante)
            {
                case 1:
                    return EtapeFilArianeEnum.Etape1;

                case 2:
                    return EtapeFilArianeEnum.Etape2;

                case 3:
                    return EtapeFilArianeEnum.Etape3;

                case 4:
                    return EtapeFilArianeEnum.Etape4;

                case 5:
                    return EtapeFilArianeEnum.Etape5;

                default:
                    return EtapeFilArianeEnum.None;
            }
        }
    }
}
