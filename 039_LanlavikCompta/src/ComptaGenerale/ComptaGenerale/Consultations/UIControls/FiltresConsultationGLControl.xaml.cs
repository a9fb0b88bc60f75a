/*
 * Code-behind for a WPF control derived from UIControl; it adds no logic beyond loading its XAML
 * markup at construction.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.Plateforme;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.Plateforme.Accesseurs;

using Lanlavik.Compta.ComptaGenerale.Consultations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls
{
    /// <summary>
    /// Interaction logic for FiltresConsultationGLControl.xaml
    /// </summary>
    public partial class FiltresConsultationGLControl : UIControl
    {
        public FiltresConsultationGLControl()
        {
            // Loads the visual tree defined in the XAML; named elements stay null until this call
            // runs.
            this.InitializeComponent();
        }
    }
}
