using Lanlavik.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Contenu de mail de Facturation pour les dossiers Tortalia Live
    /// </summary>
    public class ContenuMailInitialisationDossierFacturationTortaliaLive : ContenuMailInitialisationDossierFacturationBase
    {
        #region Méthodes privées
        /// <summary>
        /// Donner les informations du distributeur
        /// </summary>
        /// <returns>Les informations du distributeur</returns>
        private string DonnerInfoDistributeur()
        {
            string informationDistributeur = string.Empty;

            // When the distributor is the publisher itself, the result stays empty and the body's
            // first line holds only the subject.
            if (!_parametre.Distributeur.EstDistributeurLANLAVIK)
            {
                // A client code takes precedence over the distributor label. When there are
                // several codes, only the first one is shown.
                if (_parametre.Distributeur.ListeCodeClientDistributeur.IsNotNullOrEmpty())
                {
                    informationDistributeur = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.EnvoiEmailInitDossierFah.CodeDistributeur", _parametre.Distributeur.ListeCodeClientDistributeur.First(), CultureInfo.CurrentUICulture);
                }
                else
                {
                    informationDistributeur = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.EnvoiEmailInitDossierFah.LibelleDistributeur", _parametre.Distributeur.LibelleDistributeur, CultureInfo.CurrentUICulture);
                }
            }

            return informationDistributeur;
        }

        #endregion

        /// <summary>
        /// Donner le corps du mail
        /// </summary>
        /// <returns>Le corps du mail</returns>
        public override string DonnerCorps()
        {
            StringBuilder corps = new StringBuilder();
            // The body reuses the subject's resource key, so it opens with the subject text.
            // Append rather than AppendLine keeps the distributor mention on that same first line,
            // and the base body follows on the next line.
            corps.Append(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.EnvoiEmailInitDossierFah.SujetMailFacturationDossierTortaliaLive", CultureInfo.CurrentUICulture)).AppendLine(DonnerInfoDistributeur()).AppendLine(base.DonnerCorps());

            // Formatting applies to the whole assembled text, including the distributor mention
            // and the base body.
            return FormaterCorpsMail(corps.ToString());
        }

        /// <summary>
        /// Donner le sujet du mail
        /// </summary>
        /// <returns>Le sujet du mail</returns>
        public override string DonnerSujet()
        {
            return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.EnvoiEmailInitDossierFah.SujetMailFacturationDossierTortaliaLive", CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        /// <param name="parametre">Paramètre du contenu du mail</param>
        /// <param name="fournisseurContenuMail">Fournisseur du contenu du mail</param>
        public ContenuMailInitialisationDossierFacturationTortaliaLive(ParamContenuMailInitialisationDossier parametre
                                                                      , FournisseurContenuMailInitialisationDossier fournisseurContenuMail) : base(parametre, fournisseurContenuMail)
        {

        }
    }
}
