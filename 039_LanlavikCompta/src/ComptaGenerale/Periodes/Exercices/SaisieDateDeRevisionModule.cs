using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;
using CD = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// SaisieDateDeRevisionModule
    /// </summary>
    public class SaisieDateDeRevisionModule : UIItemModule<CD.DossierEntreprise, SaisieDateDeRevision.DossierEntrepriseView>
    {
       #region OnInitialized

        /// <summary>
        /// OnInitialized
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // A new entity is added as soon as the module starts; Initialiser later replaces it
            // with the folder given as parameter.
            Manager.Add();
        }

        #endregion OnInitialized


     
        #region Initialiser

        /// <summary>
        /// Initialiser
        /// </summary>
        /// <param name="dossierEntreprise">Le dossier dont on souhaite modifier la date de révisio</param>
        public void Initialiser(CD.DossierEntreprise dossierEntreprise)
        {
            // Replacing the current entity binds the review date picker to this folder.
            CurrentEntity = dossierEntreprise;
        }

        #endregion
    }
}
