using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.MotDePasse.ChangementMotDePasse;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.MotDePasse
{
    /// <summary>
    /// Module regroupant l'initialisation du paramétrage et du contexte
    /// </summary>
    public class ChangementMotDePasseModule : UIItemModule<InfosChangementMotDePasse, InfosChangementMotDePasseView>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public ChangementMotDePasseModule()
            : base()
        {
            //Ajout du modèle
            Manager.Add();
            //Initialisation des mots de passes
            CurrentItem.NouveauMotDePasse = string.Empty;
            CurrentItem.ConfirmationNouveauMotDePasse = string.Empty;
        }

        #endregion

        #region Actions

        /// <summary>
        /// Interface de mise en place du paramétrage et du contexte
        /// </summary>
        /// <param name="motPasseParam">paramétrage</param>
        public void MiseEnPlaceParametrageEtContexte(MotPasseParam motPasseParam)
        {
            // A missing or zero length falls back to Constantes.TailleMotDePasseMax. The caller's
            // parameter is updated, so it sees the limit actually applied.
            if (!motPasseParam.TailleMotDePasse.HasValue || motPasseParam.TailleMotDePasse.Value == 0)
            {
                motPasseParam.TailleMotDePasse = Constantes.TailleMotDePasseMax;
            }
            // A static call: it changes MaxLength on the shared property descriptors, so every
            // instance of the view gets the new limit, not just this form.
            InfosChangementMotDePasseView.ModifierTailleMaxMotDePasse(motPasseParam.TailleMotDePasse.Value);

            // Récupération des informations de paramétrage
            CurrentItem.AutoriseMotDePasseVide = motPasseParam.AutoriseMotDePasseVide;
            CurrentItem.GestionMotPasseFort = motPasseParam.GestionMotPasseFort;
            // AfficheAncienMotDePasse becomes the right type of the old-password field. This
            // replaces the ReadWrite default set when the view is initialized.
            CurrentItem.AncienMotDePasseRightType = RightTypeHelper.VisibilityToRightType(motPasseParam.AfficheAncienMotDePasse);

            // Renvoi le modèle contenu dans le paramtère
            motPasseParam.Contexte = CurrentEntity;
        }
        #endregion
    }
}
