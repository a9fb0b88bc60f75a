/*
 * Opens a window that hosts xUCCptCommentaire for one account. When a ParamConsultCptCommentaire
 * arrives through ParamChanged, the handler gives the control the parameter's context and its
 * dossier, exercice and compte ids. It then loads that account and puts its number into the window
 * title. A parameter of any other type changes nothing.
 */
using System;
using System.Windows;

using Lanlavik.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Interaction logic for ConsultationCptCommentaire.xaml
    /// </summary>
    public partial class ConsultationCptCommentaire : Lanlavik.Progiciel.Windows.UIForm
    {
        #region Construteur
        /// <summary>
        /// Construteur par défaut permettant d'initialiser la fenêtre
        /// </summary>
        public ConsultationCptCommentaire()
        {
            InitializeComponent();
            // Nothing reaches the control except through this handler, so the window shows no
            // account and keeps its default title until a parameter is set.
            ParamChanged += new EventHandler<ParamChangeEventArgs>(ConsultationCptCommentaire_ParamChanged);
        }
        #endregion

        #region eventHandler
        /// <summary>
        /// Programme de handler permettant d'initialiser le composant de saisie de commentaire
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConsultationCptCommentaire_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            ParamConsultCptCommentaire param = e.Param as ParamConsultCptCommentaire;
            if (null != param)
            {
                xUCCptCommentaire.DataContext = param.Contexte;
                xUCCptCommentaire.DossierId = param.DossierId;
                xUCCptCommentaire.ExerciceId = param.ExerciceId;
                xUCCptCommentaire.CompteId = param.CompteId;

                // The lookup reuses the context and the three ids just handed to the control, so
                // the title and the control refer to the same account.
                BusinessResult<Compte> result = param.Contexte.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(param.DossierId, param.ExerciceId, param.CompteId);

                // If the load fails or returns no account, the title stays as it was and no error
                // is shown.
                if (result.IsSuccess && result.Value != null)
                {
                    // The resource string is formatted with the account code from
                    // CompteInfosBase.Compte as its single argument.
                    this.Title = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.TitreCptCommentaire", CultureInfo.CurrentUICulture, result.Value.CompteInfosBase.Compte);
                }
            }
        }
        #endregion
    }
}
