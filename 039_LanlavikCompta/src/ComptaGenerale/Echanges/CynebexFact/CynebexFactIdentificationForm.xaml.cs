using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    /// <summary>
    /// Logique d'interaction pour CynebexFactIdentificationForm.xaml : saisie du login et du mot de passe de
    /// l'utilisateur CynebexFact.
    /// </summary>
    public partial class CynebexFactIdentificationForm : UIForm
    {
        #region Attributs

        /// <summary>
        /// Adresse du webservice CynebexFact reçue en paramètre d'ouverture : quand elle est donnée,
        /// l'identification est faite à la validation de la fenêtre.
        /// </summary>
        private string _urlWebService;

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public CynebexFactIdentificationForm()
        {
            InitializeComponent();
            this.PrepareParamChanged += CynebexFactIdentificationForm_PrepareParamChanged;
            this.DialogButtonClick += CynebexFactIdentificationForm_DialogButtonClick;
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Demande les identifiants de l'utilisateur CynebexFact.
        /// </summary>
        /// <param name="loginSaisiPrecedemment">Login proposé par défaut (vide la première fois)</param>
        /// <returns>Les identifiants saisis, ou null si l'utilisateur annule</returns>
        public IdentifiantCynebexFact DemanderIdentifiantsCynebexFact(string loginSaisiPrecedemment)
        {
            x_login.Text = loginSaisiPrecedemment;
            if (ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            return new IdentifiantCynebexFact { Login = x_login.Text, Mdp = x_motDePasse.Password };
        }

        #endregion

        #region Méthodes privées

        private void CynebexFactIdentificationForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            _urlWebService = e.Param as string;
        }

        /// <summary>
        /// Ouverte sur l'adresse du webservice, la fenêtre identifie l'utilisateur à la validation : le login est
        /// gardé par le fournisseur de connexion CynebexFact, et la fenêtre reste ouverte si l'identification échoue.
        /// </summary>
        private void CynebexFactIdentificationForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            if (e.Action != DialogHostFlags.OK || string.IsNullOrEmpty(_urlWebService))
            {
                return;
            }

            CynebexFactLoginDataProvider fournisseurConnexion = new ObjectContext(null).InstanceFor<CynebexFactLoginDataProvider>(CynebexFactLoginDataProvider.Description);
            BusinessResult resultat = fournisseurConnexion.Identifier(x_login.Text, x_motDePasse.Password, EntreeComptaUIContext.DefaultContext.CodeCollaborateur, _urlWebService, EntreeComptaUIContext.DefaultContext.CodeDossier);
            if (!resultat.IsSuccess)
            {
                DialogBox.ShowCriticalError(resultat.GetAllViolationMessages());
                e.DialogResult = DialogResult.None;
            }
        }

        #endregion
    }
}
