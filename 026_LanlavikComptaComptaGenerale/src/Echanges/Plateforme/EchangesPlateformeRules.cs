using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.EmailsNotification;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.RelevesBancaires;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Newtonsoft.Json;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme
{
    /// <summary>
    /// Règle métier pour les échanges avec la plateforme
    /// </summary>
    public static class EchangesPlateformeRules
    {
        /// <summary>
        /// Liste des erreurs de connexion pour les utilisateurs externes
        /// </summary>
        public static readonly IList<string> ListeErreursConnexionPourUtilisateurExterne = new ReadOnlyCollection<string>(new List<string>
            {
                "scarequired",
                "webauthrequired",
                "wrongpass",
                "passwordexpired",
                "actionneeded",
                "additionalinformationneeded",
                "decoupled",
                "validating"
            });

        #region Privés

        /// <summary>
        /// Dictionnaire d'association entre le code d'erreur reçu des banques et la ressource à afficher du message
        /// </summary>
        private static Dictionary<string, string> _dicoAssociationErreurRessource =
            new Dictionary<string, string>
            {
                { "scarequired", "ComptaGenerale.Echanges.Plateforme.ReleveBancaire.ImportRB.SCARequired" },
                { "webauthrequired", "ComptaGenerale.Echanges.Plateforme.ReleveBancaire.ImportRB.WebauthRequired" },
                { "wrongpass", "ComptaGenerale.Echanges.Plateforme.ReleveBancaire.ImportRB.Wrongpass" },
                { "passwordexpired", "ComptaGenerale.Echanges.Plateforme.ReleveBancaire.ImportRB.PasswordExpired" },
                { "actionneeded", "ComptaGenerale.Echanges.Plateforme.ReleveBancaire.ImportRB.ActionNeeded" },
                { "additionalinformationneeded", "ComptaGenerale.Echanges.Plateforme.ReleveBancaire.ImportRB.AdditionalInformationNeeded" },
                { "decoupled", "ComptaGenerale.Echanges.Plateforme.ReleveBancaire.ImportRB.Decoupled" },
                { "validating", "ComptaGenerale.Echanges.Plateforme.ReleveBancaire.ImportRB.Validating" }
            };        
        #endregion

        /// <summary>
        /// Valide l'échange des opérations de la plateforme, à savoir lire son json ou l'EchangeId est renseigné et si des erreurs existent.
        /// </summary>
        /// <param name="donnees">Le json avec la liste des opérations</param>
        /// <param name="erreursBanques">Listes des erreurs remontées par les banques</param>
        /// <returns>Si l'échange est bon ou non</returns>
        public static bool ValiderEchangeOperationsPlateforme(string donnees, out List<ErreurConnexionBanque> erreursBanques)
        {
            // The error list is always created, even when the JSON cannot be read, so callers
            // never receive null.
            erreursBanques = new List<ErreurConnexionBanque>();
            var valide = false;

            var reponse = DeserialiserJsonRelevesBancaires(donnees);
            // Valid only when the response exists, carries an EchangeId and has a connection list;
            // an empty list still counts as valid.
            valide = reponse != null && !reponse.EchangeId.IsNullOrEmpty() && reponse.ListeConnexionBI != null;

            // Errors are collected even when the exchange is invalid, as long as a connection list
            // was read.
            if (reponse?.ListeConnexionBI != null)
            {
                // Traitement des connexions ko pour remplir la liste des erreurs sur connexion aux banques
                foreach (var connexionBI in reponse.ListeConnexionBI)
                {
                    // Connections with a null or empty error code are treated as successful and
                    // are skipped.
                    if (!connexionBI.Erreur.IsNullOrEmpty())
                    {
                        // CodeDossier is left unset here, so a caller must fill it before
                        // DonnerChaineErreursConnexion groups by it.
                        erreursBanques.Add(new ErreurConnexionBanque
                        {
                            Banque = connexionBI.NomBanque,
                            CodeErreur = connexionBI.Erreur.ToLower(CultureInfo.InvariantCulture)
                        });
                    }
                }
            }

            return valide;
        }

        #region Deserialisation
        /// <summary>
        /// Désérialiser le json des relevés bancaires en provenance de la plateforme
        /// </summary>
        /// <param name="donnesJson">Json des relevés bancaires en provenance de la plateforme</param>
        /// <returns>Objet ReponseListeOperation</returns>
        public static ReponseListeOperation DeserialiserJsonRelevesBancaires(string donnesJson)
		{
            // A null or malformed payload makes JsonConvert throw or return null;
            // ValiderEchangeOperationsPlateforme only handles the null case.
            return JsonConvert.DeserializeObject<ReponseListeOperation>(donnesJson);
        }


        #endregion

        #region Emails

        /// <summary>
        /// Retourner la liste des adresses mails des utilisateurs collaboratif renseignées
        /// </summary>
        /// <param name="utilisateursATrier"> liste d'utilisateurs </param>
        /// <returns> Liste des adresses mails non vide </returns>
        public static List<string> ObtenirAdresseMailUtilisateur(List<UtilisateurCollaboratif> utilisateursATrier)
        {
            List<string> destinataires = new List<string>();
            foreach (var utilisateur in utilisateursATrier)
            {
                // Users whose e-mail is null, empty or blank are left out, so the result can be
                // empty even when users exist.
                if (!string.IsNullOrWhiteSpace(utilisateur.Email))
                    destinataires.Add(utilisateur.Email);
            }
            return destinataires;
        }

        /// <summary>
        /// Créer le message et appeler l'envoi du mail
        /// </summary>
        /// <param name="envoyeur">envoyeur</param>
        /// <param name="expediteur">expediteur</param>
        /// <param name="destinataires">liste des destinataires</param>
        /// <param name="parametreMail">paramètrage d'envoi</param>
        /// <param name="texteErreurs">liste des erreurs Budget Insight</param>
        /// <param name="url">url du site pour l'adresse paramétré</param>
        /// <returns>Error si l'envoi n'a pas fonctionné</returns>
        public static BusinessResult CreerEnvoyerEmail(EnvoyeurMailNotificationBase envoyeur, string expediteur, List<string> destinataires, MessagingParameter parametreMail, string texteErreurs, string url)
        {
            BusinessResult breMail = new BusinessResult();

            // Both checks run before returning, so a call with no recipients and no text reports
            // two errors.
            if (destinataires.IsNullOrEmpty())
                breMail.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.Plateforme.ReleveBancaire.ImportRB.ParametrageNonRenseigne", ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.ReleveBancaire.ImportRB.Destinataires"));
            if (string.IsNullOrWhiteSpace(texteErreurs))
                breMail.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.Plateforme.ReleveBancaire.ImportRB.ParametrageNonRenseigne", ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.ReleveBancaire.ImportRB.ContenuMail"));

            // Nothing is sent once any check has failed.
            if (breMail.IsSuccess)
            {
                try
                {
                    string acronymeProduit = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.ReleveBancaire.ImportRB.ObjetMailErreurConnexion");
                    // The error text and the url fill the placeholders of the resource, in that
                    // order.
                    string corpsMail = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.ReleveBancaire.ImportRB.ErreurConnexionBanqueBudgetInsight", texteErreurs, url);

                    breMail.Merge(EnvoyerMailErreurConnexion(envoyeur, destinataires, acronymeProduit, corpsMail, parametreMail));
                }
                catch (Exception e)
                {
                    // Any exception while building or sending the mail becomes an unexpected error
                    // in the result instead of escaping to the caller.
                    breMail.AddError(COBusinessErrorKinds.ErreurInattendue, e.Message);
                }
            }

            return breMail;
        }

        /// <summary>
        /// Déclenche l'envoi du mail
        /// </summary>
        /// <param name="envoyeur">envoyeur</param>
        /// <param name="destinataires">liste des destinataires</param>
        /// <param name="sujet">l'objet du mail à envoyer</param>
        /// <param name="corps">le corps du mail à envoyer</param>
        /// <param name="parametrageEnvoi">paramètrage d'envoi</param>
        /// <returns>Error si l'envoi n'a pas fonctionné</returns>
        private static BusinessResult EnvoyerMailErreurConnexion(EnvoyeurMailNotificationBase envoyeur, List<string> destinataires, string sujet, string corps, MessagingParameter parametrageEnvoi)
        {
            BusinessResult breResult = new BusinessResult();

            // The body is sent as HTML because DonnerChaineErreursConnexion produces paragraph
            // tags.
            breResult.Merge(envoyeur.EnvoyerMail(sujet, corps, destinataires, Lanlavik.Compta.Common.EmailsNotification.EnvoyeursMailNotification.TypeFormatCorpsEmail.HTML));

            return breResult;
        }
        #endregion

        /// <summary>
        /// Permet de donner un message rassemblant toutes les connexions en erreurs
        /// </summary>
        /// <param name="erreursConnexion">Liste des connexions rencontrant des erreurs</param>
        public static string DonnerChaineErreursConnexion(List<ErreurConnexionBanque> erreursConnexion)
        {
            // Tri des erreurs par dossier pour l'affichage dans le message
            var stringBuilder = new StringBuilder();
            // Errors are grouped by accounting file code, so each file gets one heading followed
            // by its banks.
            foreach (IGrouping<string, ErreurConnexionBanque> connexion in erreursConnexion.GroupBy(e => e.CodeDossier))
            {
                stringBuilder.AppendFormatLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.ReleveBancaire.ImportRB.Dossier", connexion.Key));
                // The indented paragraph wraps every bank line of the file; it is closed after the
                // inner loop.
                stringBuilder.AppendFormatLine("<p style=\"margin: 0 0 0 20px; \">");
                foreach (ErreurConnexionBanque erreurConnexionBanque in connexion)
                {
                    string ressource;
                    // Codes missing from the dictionary are dropped silently, so a file with only
                    // unknown codes shows a heading and an empty paragraph.
                    if (_dicoAssociationErreurRessource.TryGetValue(erreurConnexionBanque.CodeErreur, out ressource))
                    {
                        string ressourceErreur = ApplicationResources.Instance.GetString(ressource);
                        // The solution text uses the message key with the "Solution" suffix, so
                        // both resources must exist for each code.
                        string ressourceErreurSolution = ApplicationResources.Instance.GetString(ressource + "Solution");
                        stringBuilder.AppendFormatLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.ReleveBancaire.ImportRB.BanqueErreur", erreurConnexionBanque.Banque, ressourceErreur, ressourceErreurSolution));
                    }
                }
                stringBuilder.AppendFormatLine("</p>");
            }

            return stringBuilder.ToString();
        }
    }
}
