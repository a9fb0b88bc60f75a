/*
 * A dialog whose two buttons each publish a new SSO key setting to a different remote service. A
 * shared handler shows an information message on success, or the violations otherwise. Any dialog
 * button closes the window.
 */
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.Publication;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    public partial class RegenererCleSsoBSDForm : UIForm
    {
        public RegenererCleSsoBSDForm()
        {
            InitializeComponent();
            //Fermeture de la fenetre sur clic bouton Fermer.
            DialogButtonClick += (_, e) =>
            {
                // Every dialog button, whatever its action, closes the window.
                Close();
            };
        }

        /// <summary>
        /// Publication du nouveau parametrage pour ElreNex
        /// </summary>
        private void CleSsoElreNex(object sender, RoutedEventArgs e)
        {
            BusinessResult br = new BusinessResult();
            // The publish result is merged into a new result so it can be passed to the shared
            // handler.
            br.Merge(ServiceProviderHelper<IElreNexPublicationCleSsoService>.Instance.Publier(true));
            GererReponse(br);
        }

        /// <summary>
        /// Publication du nouveau parametrage pour BSD KDOC
        /// </summary>
        private void CleSsoInvoiceSync(object sender, RoutedEventArgs e)
        {
            // The service result is passed on directly, with no merge.
            GererReponse(ServiceProviderHelper<IDomaineService>.Instance.PublierNouvelleCleSSO());
        }

        private void GererReponse(BusinessResult br)
        {
            if (br.IsSuccess)
            {
                // The success message is a literal French text, not a resource key.
                DialogBox.ShowInformation("Publication réussie");
            }
            else
            {
                UIBusinessResultHelper.ShowViolations(br, false);
            }
        }
    }
}
