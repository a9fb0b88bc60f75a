using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using Lanlavik.Compta.Common.EmailsNotification;
using Lanlavik.Compta.Common.EmailsNotification.EnvoyeursMailNotification;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Diagnostics;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Base class for workstation-to-server transfers. It holds the transfer report and mails the
    /// report's contents.
    /// </summary>
    public abstract class GestionTransfertBase : DescriptableObjectContextOwnerBase, IDisposable
    {
        /// <summary>
        /// Separator between addresses in the recipient string.
        /// </summary>
        public const char SeparateurEmails = '|';

        /// <summary>
        /// Format du nom du fichier de rapport : année, mois, jour, heure et minute du début du traitement.
        /// </summary>
        protected const string FormatNomFichierRapport = "RapportTransfert_{0}{1}{2}_{3}{4}.log";

        /// <summary>
        /// Nom du fichier qui, déposé dans le répertoire du rapport, demande l'arrêt du traitement en cours.
        /// </summary>
        protected const string FormatNomFichierArretUtilisateur = "ArretTransfert.stop";

        /// <summary>
        /// Description du moniteur de suivi des transferts (visuel ou journal selon la traduction faite par l'appelant).
        /// </summary>
        public static readonly RefObjectDescription<Moniteurs.IMoniteurTransfPS> MoniteurDescription = new RefObjectDescription<Moniteurs.IMoniteurTransfPS>();

        public StreamWriter FichierRapport { get; set; }

        public string CheminFichierRapport { get; set; }

        public Preferences.CO_PrefTransfPS PrefTransfPS { get; set; }

        #region Constructeurs

        protected GestionTransfertBase()
        {
        }

        #endregion Constructeurs

        /// <summary>
        /// Envoyer un email avec le fichier de rapport de transfert des tiers serveur
        /// </summary>
        /// <param name="destinatairesEMail">destinataires du mail</param>
        /// <returns>Résultat métier</returns>
        public BusinessResult EnvoyerEMail(string destinatairesEMail)
        {
            BusinessResult resultatSynchro = new BusinessResult();
            string cheminFichierRapport = CheminFichierRapport;

            // Recipients passed as a parameter take precedence. The saved preferences are used
            // only when the parameter is null or empty.
            if (string.IsNullOrEmpty(destinatairesEMail) && PrefTransfPS != null)
                destinatairesEMail = PrefTransfPS.DestinatairesRapportBatch;

            
            // Without a report path or any recipient, nothing is sent and a successful, empty
            // result is returned.
            if (!string.IsNullOrEmpty(cheminFichierRapport) && !string.IsNullOrEmpty(destinatairesEMail))
            {
                // A missing report file is only traced, and the returned result stays successful.
                if (!File.Exists(cheminFichierRapport))
                {
                    Trace.WriteLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EnvoiEmailSansRapport", CultureInfo.CurrentUICulture, cheminFichierRapport));
                }
                else
                {
                    //récupération de l'envoyeur
                    var resultatEnvoyeur = FabriqueEnvoyeurNotification.CreerEnvoyeurMailNotification();
                    resultatSynchro.Merge(resultatEnvoyeur);
                    // If the factory succeeds but yields no sender, the else branch writes
                    // nothing, because AjouterErreurFichierRapport only records failed results.
                    if (resultatSynchro.IsSuccess && resultatEnvoyeur.Value != null)
                    {
                        string sujet = DeterminerSujetEMail();
                        resultatSynchro.Merge(resultatEnvoyeur.Value.EnvoyerMail(sujet,
                                                          RecupererCorpsMail(sujet, cheminFichierRapport),
                                                          RecupererListeDestinataire(destinatairesEMail),
                                                          TypeFormatCorpsEmail.TexteBrut,
                                                          null));
                        if (!resultatSynchro.IsSuccess)
                        {
                            // The failure note is appended to the report after the mail attempt,
                            // so it is not part of the body that was just built.
                            this.AjouterMessageFichierRapport(cheminFichierRapport, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EnvoiEmailsImpossibleSansExpediteur");
                        }
                    }
                    else
                    {
                        this.AjouterErreurFichierRapport(cheminFichierRapport, resultatEnvoyeur);
                    }
                }
            }

            return resultatSynchro;
        }

        /// <summary>
        /// Déterminer le sujet de l'email à envoyer pour le transfert des tiers serveur
        /// </summary>
        /// <returns>Sujet de l'email</returns>
        protected abstract string DeterminerSujetEMail();

        /// <summary>
        /// Récupérer le contenu du mail de transfert des tiers à poste serveur
        /// </summary>
        /// <param name="sujet">sujet du mail</param>
        /// <param name="cheminFichierRapport">chemin du fichier rapport à inclure dans le mail</param>
        /// <returns>Contenu du mail de transfert des tiers à poste serveur</returns>
        private static string RecupererCorpsMail(string sujet, string cheminFichierRapport)
        {
            // The body is the subject, a blank line, the localized processing message, a blank
            // line, then the report lines.
            StringBuilder corpsMail = new StringBuilder(sujet);
            corpsMail.AppendLine(string.Empty);
            corpsMail.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.MessageTraitementEmail", CultureInfo.CurrentUICulture));
            corpsMail.AppendLine(string.Empty);
            using (StreamReader fichierRapport = new StreamReader(cheminFichierRapport))
            {
                // Blank report lines are dropped from the body.
                while (!fichierRapport.EndOfStream)
                {
                    string ligne = fichierRapport.ReadLine();
                    if (!string.IsNullOrEmpty(ligne))
                        corpsMail.AppendLine(ligne);
                }
            }
            return corpsMail.ToString();
        }

        /// <summary>
        /// récupérer la liste des destinataires du mail de transfert des tiers à poste serveur
        /// </summary>
        /// <param name="destinatairesEMail">destinataires</param>
        /// <returns>Liste des destinataires du mail sous forme d'IEnumerable pour l'envoi de mail au prestataire</returns>
        private static IEnumerable<string> RecupererListeDestinataire(string destinatairesEMail)
        {
            // Splits on '|'. For example, "a@x|b@y" gives two recipients, and "a@x||b@y" gives
            // three, the middle one empty.
            string[] listeDestinataires = destinatairesEMail.Split(SeparateurEmails);
            if (listeDestinataires == null || listeDestinataires.Length == 0)
                Trace.WriteLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EnvoiEmailSansDestinataire", CultureInfo.CurrentUICulture));
            return listeDestinataires;
        }

        /// <summary>
        /// Hook run on Dispose. The base class closes nothing itself, so releasing FichierRapport
        /// is left to overrides.
        /// </summary>
        protected virtual void FinEcritureRapport()
        {
        }

        /// <summary>
        /// Ajouter une erreur au fichier de rapport
        /// </summary>
        /// <param name="cheminFichierRapport">Chemin du fichier rapport</param>
        /// <param name="resultat">résultat à ajouter au fichier de rapport</param>
        public void AjouterErreurFichierRapport(string cheminFichierRapport, BusinessResult resultat)
        {
            if(!string.IsNullOrEmpty(cheminFichierRapport) && File.Exists(cheminFichierRapport) && resultat != null && !resultat.IsSuccess)
                EcrireDansFichier(this.EcrireDansFichier, cheminFichierRapport, resultat.Violations[0].Message);
        }

        /// <summary>
        /// Ajouter une erreur au fichier de rapport
        /// </summary>
        /// <param name="cheminFichierRapport">Chemin du fichier rapport</param>
        /// <param name="idRessourceMessage">Id de la ressource du message d'erreur à ajouter au fichier de rapport</param>
        public void AjouterMessageFichierRapport(string cheminFichierRapport, string idRessourceMessage)
        {
            if(!string.IsNullOrEmpty(cheminFichierRapport) && File.Exists(cheminFichierRapport) && !string.IsNullOrEmpty(idRessourceMessage) )
                EcrireDansFichier(this.EcrireDansFichier, cheminFichierRapport, ApplicationResources.Instance.GetStringByLanguage(idRessourceMessage,CultureInfo.CurrentUICulture));
        }

        /// <summary>
        /// Ecrit dans le fichier de rapport en utilisant le streamWriter instancié ou en l'ouvrant et le fermant si null
        /// </summary>
        /// <param name="cheminFichierRapport">Chemin du fichier rapport</param>
        /// <param name="message">message à écrire</param>
        private void EcrireDansFichier(string cheminFichierRapport, string message)
        {
            // The open FichierRapport is reused only when the target path matches
            // CheminFichierRapport, ignoring case. Any other path is opened in append mode and
            // closed after the single line is written.
            if(this.FichierRapport != null && CheminFichierRapport.Equals(cheminFichierRapport, StringComparison.OrdinalIgnoreCase))
                this.FichierRapport.WriteLine(message);
            else using (StreamWriter fichierRapport = new StreamWriter(cheminFichierRapport, true))
                    fichierRapport.WriteLine(message);
        }

        /// <summary>
        /// Encapsule les exceptions d'accès au fichier de rapport dans les logs, ça évite de faire foirer les traitements
        /// </summary>
        /// <param name="cheminFichierRapport">Chemin du fichier rapport</param>
        /// <param name="message">message à écrire</param>
        private static void EcrireDansFichier(Action<string, string> action, string cheminFichierRapport, string message)
        {
            // Only these four exception types are traced and swallowed, so a report that cannot be
            // written never stops the transfer. Any other exception still propagates to the
            // caller.
            SystemException except = null;
            try
            {
                action(cheminFichierRapport, message);
            }
            catch (UnauthorizedAccessException ex)
            {
                except = ex;
            }
            catch (ArgumentException ex)
            {
                except = ex;
            }
            catch (IOException ex)
            {
                except = ex;
            }
            catch (SecurityException ex)
            {
                except = ex;
            }
            finally
            {
                if (except != null)
                    Trace.Write(except);
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Dispose of the managed and unmanaged resources
            Dispose(true);

            // The class declares no finalizer, so this only prevents one declared by a derived
            // class from running.
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Runs only on the explicit Dispose path.
                FinEcritureRapport();
            }
        }

        #endregion IDisposable Members
    }
}
