using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Windows;
using System.Windows;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    /// <summary>
    /// L'écran de progression des échangesBasique
    /// </summary>
    public partial class ProgressionEchangeBasiqueForm : UIForm
    {
        #region Champs privés
        // Pour éviter de refermer la fenêtre dans le constructeur par défaut, via le context d'ouveture
        private bool canClose;
        private bool _testUiFormProxy;
        #endregion Champs privés
        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut de la classe ProgressionEchangeBasiqueForm
        /// </summary>
        public ProgressionEchangeBasiqueForm()
        {
            InitializeComponent();

            // Closing is cancelled unless canClose is set, so the user cannot dismiss the window
            // while an exchange runs; only FermerFenetreProgression or the test opener allows it.
            Closing += ProgressionEchangeGeneriqueForm_Closing;
        }
        #endregion Constructeurs
        #region Evènements

        /// <summary>
        /// Evènement de fermeture de la fenêtre
        /// </summary>
        /// <param name="sender">Objet invoquant cette méthode</param>
        /// <param name="e">Arguments associés à cet évènement</param>
        private void ProgressionEchangeGeneriqueForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Under the test proxy the window must close freely, otherwise the test harness could
            // not shut it.
            if (_testUiFormProxy)
            {
                canClose = true;
            }
            e.Cancel = !canClose;
        }

        #endregion Evènements
        #region Méthodes publiques

        /// <summary>
        /// Fonction qui permet de mettre à jour la barre de progression
        /// </summary>
        /// <param name="valeur">La valeur par laquelle il faut mettre à jour la barre de progression</param>
        public void MettreAJourBarreProgressionDetail(int valeur)
        {
            //On s'assure que la valeur n'est pas inférieure à 0 ou supérieure au maximum de la barre de progression
            valeur = System.Math.Max(0, valeur);
            // Maximum is a double, and Convert.ToInt32 rounds it to the nearest integer; with
            // Maximum 100 and valeur 150, the bar shows 100.
            valeur = System.Math.Min(valeur, System.Convert.ToInt32(xBarreProgressionDetail.Maximum));
            xBarreProgressionDetail.Value = valeur;
        }

        /// <summary>
        /// Fonction qui permet de mettre à jour le titre de l'échange
        /// </summary>
        /// <param name="valeur">Le nouveau titre de l'échange</param>
        public void MettreAJourTitre(string valeur)
        {
            Title = valeur;
        }

        /// <summary>
        /// Fonction qui permet de mettre à jour le sous-titre de l'échange
        /// </summary>
        /// <param name="valeur">Le nouveau sous-titre de l'échange</param>
        public void MettreAJourSousTitre(string valeur)
        {
            xSousTitre.Content = valeur;
        }

        /// <summary>
        /// Fonction qui permet de fermer la fenêtre de progression
        /// </summary>
        public void FermerFenetreProgression()
        {
            // The flag must be set before Close, because Close raises Closing synchronously and
            // would be cancelled otherwise.
            canClose = true;
            Close();
        }
        #endregion Méthodes publiques
        #region Méthodes de test

        /// <summary>
        /// Appel d'un appel à la classe IHM avec UIFormProxy pour lancement des tests unitaires
        /// </summary>
        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            // The result is returned empty, so the opener always sees success.
            var businessResult = new BusinessResult();
            // Setting this flag lets the Closing handler accept any close request for the rest of
            // the window's life.
            _testUiFormProxy = true;
            return businessResult;
        }
        #endregion Méthodes de test
    }
}
