using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIControls;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele
{
    /// <summary>
    /// Interaction logic for EcritureModeleMasqueSaisie.xaml
    /// </summary>
    public partial class EcritureModeleMasqueSaisie : UIForm
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public EcritureModeleMasqueSaisie()
        {
            // Must run first, since it creates x_MasqueEcriModeleControl, which ObtenirValeur
            // reads.
            InitializeComponent();
        }

        /// <summary>
        /// Retourne la valeur de la feuille
        /// </summary>
        /// <returns>le masque de saisie</returns>
        public MasqueSaisieEcriture? ObtenirValeur()
        {
            // A null result means no entry mask is set; callers must handle that case rather than
            // assume a default mask.
            var returnValue = (MasqueSaisieEcriture?)x_MasqueEcriModeleControl.MasqueSaisie;
            return returnValue;
        }
    }
}
