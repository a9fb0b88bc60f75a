using System.Windows;

using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ModificationExercice;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIControls
{
    /// <summary>
    /// UIControl de la création d'un exercice. Utilisé pour afficher les exercices N et N+1. 
    /// Le type de l'exercice est deduit par le DataContext
    /// </summary>
    public partial class CreationExerciceUIControl : UIControl
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public CreationExerciceUIControl()
        {
            this.InitializeComponent();

            // The validity check runs on Loaded rather than in the constructor because the
            // DataContext is only inherited once the control sits in the visual tree.
            this.Loaded += CreationExerciceUIControl_Loaded;
        }

        private void CreationExerciceUIControl_Loaded(object sender, RoutedEventArgs e)
        {
            CreationExerciceUIView creatExoView = this.DataContext as CreationExerciceUIView;
            // Any other DataContext type, or none, skips the check silently, so this control can
            // be hosted under a different view without failing.
            if (creatExoView != null)
            {
                creatExoView.LancerTestValiditeExerciceGI();
            }
        }
    }
}
