using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    /// <summary>
    /// Service d'envoi du mail de facturation d'un dossier initialisé (contexte Tortalia Live, seul contexte où la facturation est demandée).
    /// </summary>
    public class EnvoyeurMailFacturationInitialisationDossierService : ServiceBase, IEnvoyeurMailFacturationInitialisationDossierService
    {
        /// <summary>
        /// Envoyer un mail pour l'initialisation d'un dossier sur FAH
        /// </summary>
        /// <param name="paramContenu">Paramètre contenant les infos nécessaires au contenu du mail.</param>
        /// <param name="listeDestinataire">Liste des destinataires.</param>
        /// <returns>Un businessResult retournant les erreurs eventuelles</returns>
        public BusinessResult EnvoyerMail(ParamContenuMailInitialisationDossier paramContenu, IEnumerable<string> listeDestinataire)
        {
            // Le contenu est formaté en HTML (ContenuMailInitialisationDossierFacturationBase.FormaterCorpsMail).
            IFournisseurContenuMail contenuMail = new ContenuMailInitialisationDossierFacturationTortaliaLive(paramContenu, new FournisseurContenuMailInitialisationDossier());
            return new EnvoyeurMailManager(new FournisseurParametrageNotificationMail(), contenuMail).Envoyer(TypeFormatCorpsEmail.HTML, listeDestinataire);
        }
    }
}
