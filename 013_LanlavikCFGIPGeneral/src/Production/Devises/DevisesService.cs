using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.CFGIP.General.Contracts;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Production.Devises
{
    /// <summary>
    /// Every public method has two overloads: one without a connection that passes null, and one
    /// taking a ConnectBase so the call can share a connection opened by the caller. The data work
    /// itself is delegated to DevisesDalSql.
    /// </summary>
    public class DevisesService : ServiceBase, IDevisesService
    {
        #region IDevisesService Members

        /// <summary>
        /// Méthode permettant de lire la devise par défaut pour le domaine courant
        /// </summary>
        /// <returns>Le code ISO de la devise par défaut</returns>
        public BusinessResult<string> LireDeviseParDefaut()
        {
            // On passe volontairement par le service commun pour ne pas avoir à gérer 2 fois la même chose -> service commun = service générique, service standard = service spécifique
            ICFGIPCommonDeviseService serviceCommonDevise = CFGIPCommonDeviseServiceProxy.Instance;
            // The default currency is read through the common currency service rather than
            // DevisesDalSql, so this service and the common one share a single implementation of
            // that lookup.
            return serviceCommonDevise.ObtenirDeviseParDefaut();
        }

        /// <summary>
        /// Méthode permettant de lire une devise
        /// </summary>
        /// <param name="idDevise">identifiant de la devise à lire</param>
        /// <returns>Renvoi le result de la lecture avec la devise si il existe</returns>
        public BusinessResult<Devise> LireDevise(string idDevise)
        {
            // A null connection is passed on to the DAL, which is left to choose the connection;
            // the same applies to every overload without a connection in this class.
            return LireDevise(null, idDevise);
        }

        /// <summary>
        /// Méthode permettant de lire une devise
        /// </summary>
        /// <param name="connexion">connexion</param>
        /// <param name="idDevise">identifiant de la devise à lire</param>
        /// <returns>Renvoi le result de la lecture avec la devise si il existe</returns>
        public BusinessResult<Devise> LireDevise(ConnectBase connexion, string idDevise)
        {
            return DevisesDalSql.LireDevise(connexion, idDevise);
        }

        /// <summary>
        /// Méthode permettant de lire des devises dont le code ISO fait partie d'une liste
        /// </summary>
        /// <param name="listeIdDevise">Liste des codes ISO des devises à lire</param>
        /// <returns>Le Result contenant liste des entités devise</returns>
        public BusinessResult<List<Devise>> LireListeDevise(IList<string> listeIdDevise)
        {
            // Only the overload without a connection checks for a null list; the overload taking a
            // connection passes the list straight to the DAL unchecked. An empty list is not
            // rejected here.
            if (listeIdDevise == null)
            {
                // A null list raises an exception instead of returning a failed BusinessResult, so
                // callers see this as a programming error rather than a business failure.
                throw new ArgumentException("ServiceDevise.LireListeDevise : Paramètre incorrect");
            }
            return LireListeDevise(null, listeIdDevise);
        }

        /// <summary>
        /// Méthode permettant de lire des devises dont le code ISO fait partie d'une liste
        /// </summary>
        /// <param name="connexion">connexion</param>
        /// <param name="listeIdDevise">Liste des codes ISO des devises à lire</param>
        /// <returns>Le Result contenant liste des entités devise</returns>
        public BusinessResult<List<Devise>> LireListeDevise(ConnectBase connexion, IList<string> listeIdDevise)
        {
            return DevisesDalSql.LireListeDevise(connexion, listeIdDevise);
        }

        /// <summary>
        /// Méthode permettant de lire la devise préférence d'une entreprise
        /// </summary>
        /// <param name="idDevise">code ISO de la devise à lire</param>
        /// <param name="idEntreprise">identifiant de l'entreprise dans laquelle on souhaite lire la devise</param>
        /// <returns>Renvoi le result de la lecture avec l'entité devise entreprise si elle existe</returns>
        public BusinessResult<DeviseEntreprise> LireDeviseEntreprise(string idDevise, Guid idEntreprise)
        {
            // Reads one company's preferred-currency entry for a single ISO code; use
            // LireToutesDeviseEntreprise to get every preference for the company.
            return LireDeviseEntreprise(null, idDevise, idEntreprise);
        }

        /// <summary>
        /// Méthode permettant de lire la devise préférence d'une entreprise
        /// </summary>
        /// <param name="connexion">connexion</param>
        /// <param name="idDevise">code ISO de la devise à lire</param>
        /// <param name="idEntreprise">identifiant de l'entreprise dans laquelle on souhaite lire la devise</param>
        /// <returns>Renvoi le result de la lecture avec l'entité devise entreprise si elle existe</returns>
        public BusinessResult<DeviseEntreprise> LireDeviseEntreprise(ConnectBase connexion, string idDevise, Guid idEntreprise)
        {
            return DevisesDalSql.LireDeviseEntreprise(connexion, idDevise, idEntreprise);
        }

        /// <summary>
        /// Méthode permettant de lire des devises préférence d'une entreprise
        /// </summary>
        /// <param name="listeIdDevise">Liste des codes ISO des devises à lire</param>
        /// <param name="listeIdEntreprise">Liste des IdEntreprise des entreprises dans laquelle on souhaite lire les devises</param>
        /// <returns>Le Result contenant liste des entités devise entreprise</returns>
        public BusinessResult<List<DeviseEntreprise>> LireListeDeviseEntreprise(IList<string> listeIdDevise, IList<Guid> listeIdEntreprise)
        {
            // Both lists must be non-null. As with LireListeDevise, only this overload validates,
            // and empty lists are let through to the DAL.
            if (listeIdDevise == null || listeIdEntreprise == null)
            {
                // Thrown when either list is null; the message does not say which one.
                throw new ArgumentException("ServiceDevise.LireListeDeviseEntreprise : Paramètre incorrect");
            }
            return LireListeDeviseEntreprise(null, listeIdDevise, listeIdEntreprise);
        }

        /// <summary>
        /// Méthode permettant de lire des devises préférence d'une entreprise
        /// </summary>
        /// <param name="connexion">connexion</param>
        /// <param name="listeIdDevise">Liste des codes ISO des devises à lire</param>
        /// <param name="listeIdEntreprise">Liste des IdEntreprise des entreprises dans laquelle on souhaite lire les devises</param>
        /// <returns>Le Result contenant liste des entités devise entreprise</returns>
        public BusinessResult<List<DeviseEntreprise>> LireListeDeviseEntreprise(ConnectBase connexion, IList<string> listeIdDevise, IList<Guid> listeIdEntreprise)
        {
            return DevisesDalSql.LireListeDeviseEntreprise(connexion, listeIdDevise, listeIdEntreprise);
        }

        /// <summary>
        /// Méthode permettant de lire toutes les devises préférences d'une entreprise
        /// </summary>
        /// <param name="idEntreprise">identifiant de l'entreprise dans laquelle on souhaite lire les devises</param>
        /// <returns>Le Result contenant liste des entités devise entreprise</returns>
        public BusinessResult<List<DeviseEntreprise>> LireToutesDeviseEntreprise(Guid idEntreprise)
        {
            // Unlike LireListeDeviseEntreprise, this takes a single company id and has no list to
            // validate.
            return LireToutesDeviseEntreprise(null, idEntreprise);
        }

        /// <summary>
        /// Méthode permettant de lire toutes les devises préférences d'une entreprise
        /// </summary>
        /// <param name="connexion">connexion</param>
        /// <param name="idEntreprise">identifiant de l'entreprise dans laquelle on souhaite lire les devises</param>
        /// <returns>Le Result contenant liste des entités devise entreprise</returns>
        public BusinessResult<List<DeviseEntreprise>> LireToutesDeviseEntreprise(ConnectBase connexion, Guid idEntreprise)
        {
            return DevisesDalSql.LireToutesDeviseEntreprise(connexion, idEntreprise);
        }

        /// <summary>
        /// Méthode permettant de d'enregistrer les devises préférences d'une entreprise
        /// </summary>
        /// <param name="listeDeviseEntrepriseAjoutee">Liste d'entités devises à ajouter dans une entreprise</param>
        /// <param name="listeDeviseEntrepriseModifiee">Liste d'entités devises à modifier dans une entreprise</param>
        /// <param name="listeDeviseEntrepriseSupprimee">Liste d'entités devises à supprimer dans une entreprise</param>
        /// <returns>Le résultat de l'enregistrement sans résultat en sortie</returns>
        public BusinessResult EnregistreDeviseEntreprise(IList<DeviseEntreprise> listeDeviseEntrepriseAjoutee, IList<DeviseEntreprise> listeDeviseEntrepriseModifiee, IList<DeviseEntreprise> listeDeviseEntrepriseSupprimee)
        {
            // The three lists of added, modified and deleted entries are passed together in one
            // call, so the DAL receives the whole set of changes at once. This overload does not
            // check them for null.
            return EnregistreDeviseEntreprise(null, listeDeviseEntrepriseAjoutee, listeDeviseEntrepriseModifiee, listeDeviseEntrepriseSupprimee);
        }

        /// <summary>
        /// Méthode permettant de d'enregistrer les devises préférences d'une entreprise
        /// </summary>
        /// <param name="connexion">connexion</param>
        /// <param name="listeDeviseEntrepriseAjoutee">Liste d'entités devises à ajouter dans une entreprise</param>
        /// <param name="listeDeviseEntrepriseModifiee">Liste d'entités devises à modifier dans une entreprise</param>
        /// <param name="listeDeviseEntrepriseSupprimee">Liste d'entités devises à supprimer dans une entreprise</param>
        /// <returns>Le résultat de l'enregistrement sans résultat en sortie</returns>
        public BusinessResult EnregistreDeviseEntreprise(ConnectBase connexion, IList<DeviseEntreprise> listeDeviseEntrepriseAjoutee, IList<DeviseEntreprise> listeDeviseEntrepriseModifiee, IList<DeviseEntreprise> listeDeviseEntrepriseSupprimee)
        {
            // The final flag is false here, which is what keeps this save scoped to the single
            // company, as opposed to the all-companies variant that passes true.
            return DevisesDalSql.EnregistreListeDevisesEntreprise(connexion, listeDeviseEntrepriseAjoutee, listeDeviseEntrepriseModifiee, listeDeviseEntrepriseSupprimee, false);
        }

        /// <summary>
        /// Méthode permettant de récupérer un taux de conversion
        /// </summary>
        /// <param name="deviseDepart">deviseDepart de la paire de devises</param>
        /// <param name="deviseArrivee">deviseArrivee de la paire de devises</param>
        /// <returns>Renvoi le result de la lecture avec l'entité taux de conversion si il existe</returns>
        public BusinessResult<TauxConversion> LireTauxConversion(string deviseDepart, string deviseArrivee)
        {
            // Reads the rate record for the currency pair as given, from deviseDepart to
            // deviseArrivee. This read has no date, no rate type and no fallback to the common
            // domain; use LireTauxConversionApplicable for those.
            return LireTauxConversion(null, deviseDepart, deviseArrivee);
        }

        /// <summary>
        /// Méthode permettant de récupérer un taux de conversion
        /// </summary>
        /// <param name="connexion">connexion</param>
        /// <param name="deviseDepart">deviseDepart de la paire de devises</param>
        /// <param name="deviseArrivee">deviseArrivee de la paire de devises</param>
        /// <returns>Renvoi le result de la lecture avec l'entité taux de conversion si il existe</returns>
        public BusinessResult<TauxConversion> LireTauxConversion(ConnectBase connexion, string deviseDepart, string deviseArrivee)
        {
            return DevisesDalSql.LireTauxConversion(connexion, deviseDepart, deviseArrivee);
        }

        /// <summary>
        /// Méthode permettant de récupérer le taux de bancaire ou fiscale applicable d'un taux de conversion
        /// </summary>
        /// <param name="deviseDepart">deviseDepart de la paire de devises</param>
        /// <param name="deviseArrivee">deviseArrivee de la paire de devises</param>
        /// <param name="dateReference">Date de référence pour appliquer le taux</param>
        /// <param name="typeTaux">taux fiscal ou bancaire</param>
        /// <returns>Renvoi le result avec l'entité TauxBancaireFiscal</returns>
        public BusinessResult<TauxBancaireFiscal> LireTauxConversionApplicable(string deviseDepart, string deviseArrivee,DateTime dateReference, TypeTauxConversion typeTaux)
        {
            // The reference date and rate type are passed through unchanged; choosing the rate
            // that applies on that date is left to the DAL.
            return LireTauxConversionApplicable(null, deviseDepart, deviseArrivee, dateReference, typeTaux);
        }

        /// <summary>
        /// Méthode permettant de récupérer le taux de bancaire ou fiscale applicable d'un taux de conversion
        /// </summary>
        /// <param name="connexion">connexion</param>
        /// <param name="deviseDepart">deviseDepart de la paire de devises</param>
        /// <param name="deviseArrivee">deviseArrivee de la paire de devises</param>
        /// <param name="dateReference">Date de référence pour appliquer le taux</param>
        /// <param name="typeTaux">taux fiscal ou bancaire</param>
        /// <returns>Renvoi le result avec l'entité TauxBancaireFiscal</returns>
        public BusinessResult<TauxBancaireFiscal> LireTauxConversionApplicable(ConnectBase connexion, string deviseDepart, string deviseArrivee, DateTime dateReference, TypeTauxConversion typeTaux)
        {
            // Looks up the rate in the caller's own domain first
            // (ServiceContext.Current.DomainId), so a domain-specific bank or tax rate always
            // takes precedence over the shared reference data for the same currency pair, date and
            // rate type.
            BusinessResult<TauxBancaireFiscal> resultat = DevisesDalSql.LireTauxConversionApplicable(connexion, ServiceContext.Current.DomainId, deviseDepart, deviseArrivee, dateReference, typeTaux);

            // The fallback runs only when the first read succeeded but found nothing. A failed
            // first read is returned as is, so a database error in the current domain is reported
            // rather than hidden by a rate from the common domain.
            if (resultat.IsSuccess && resultat.Value == null)
            {
                // Second attempt against the common domain with the same connection and arguments.
                // Its result replaces the first one outright, so if the common domain has no rate
                // either, the caller gets a successful result with a null value.
                resultat = DevisesDalSql.LireTauxConversionApplicable(connexion, DomaineRules.ObtenirDomaineCommun(), deviseDepart, deviseArrivee, dateReference, typeTaux);
            }

            // Callers must check both IsSuccess and Value: success with a null value means neither
            // the current domain nor the common domain holds an applicable rate.
            return resultat;
        }

        /// <summary>
        /// Méthode permettant de lire les taux de conversion pour une devise
        /// </summary>
        /// <param name="deviseDepart">Devise de départ</param>
        /// <returns>Renvoi le result de la lecture avec les taux de conversion si il y en a</returns>
        public BusinessResult<List<TauxConversion>> LireListeTauxConversion(string deviseDepart)
        {
            // Returns every rate whose starting currency is deviseDepart.
            return LireListeTauxConversion(null, deviseDepart);
        }

        /// <summary>
        /// Méthode permettant de lire les taux de conversion pour une devise
        /// </summary>
        /// <param name="connexion">connexion</param>
        /// <param name="deviseDepart">Devise de départ</param>
        /// <returns>Renvoi le result de la lecture avec les taux de conversion si il y en a</returns>
        public BusinessResult<List<TauxConversion>> LireListeTauxConversion(ConnectBase connexion, string deviseDepart)
        {
            return DevisesDalSql.LireListeTauxConversion(connexion, deviseDepart);
        }

        /// <summary>
        /// Méthode permettant de d'enregistrer les devises préférences pour toutes les entreprises du domaine
        /// </summary>
        /// <param name="listeDeviseEntrepriseAjoutee">Liste d'entités devises à ajouter dans une entreprise</param>
        /// <param name="listeDeviseEntrepriseModifiee">Liste d'entités devises à modifier dans une entreprise</param>
        /// <param name="listeDeviseEntrepriseSupprimee">Liste d'entités devises à supprimer dans une entreprise</param>
        /// <returns>Le résultat de l'enregistrement sans résultat en sortie</returns>
        public BusinessResult EnregistreDevisesEntreprisePourTouteEntreprises(IList<DeviseEntreprise> listeDeviseEntrepriseAjoutee, IList<DeviseEntreprise> listeDeviseEntrepriseModifiee, IList<DeviseEntreprise> listeDeviseEntrepriseSupprimee)
        {
            // Unlike EnregistreDeviseEntreprise, this save covers all companies of the domain.
            return EnregistreDevisesEntreprisePourTouteEntreprises(null, listeDeviseEntrepriseAjoutee, listeDeviseEntrepriseModifiee, listeDeviseEntrepriseSupprimee);
        }

        /// <summary>
        /// Méthode permettant de d'enregistrer les devises préférences pour toutes les entreprises du domaine
        /// </summary>
        /// <param name="connexion">connexion</param>
        /// <param name="listeDeviseEntrepriseAjoutee">Liste d'entités devises à ajouter dans une entreprise</param>
        /// <param name="listeDeviseEntrepriseModifiee">Liste d'entités devises à modifier dans une entreprise</param>
        /// <param name="listeDeviseEntrepriseSupprimee">Liste d'entités devises à supprimer dans une entreprise</param>
        /// <returns>Le résultat de l'enregistrement sans résultat en sortie</returns>
        public BusinessResult EnregistreDevisesEntreprisePourTouteEntreprises(ConnectBase connexion, IList<DeviseEntreprise> listeDeviseEntrepriseAjoutee, IList<DeviseEntreprise> listeDeviseEntrepriseModifiee, IList<DeviseEntreprise> listeDeviseEntrepriseSupprimee)
        {
            // Same DAL call as EnregistreDeviseEntreprise, differing only in the final flag set to
            // true; that flag is the only thing separating a save for every company of the domain
            // from a save for one company, so the two methods must not be merged without keeping
            // it.
            return DevisesDalSql.EnregistreListeDevisesEntreprise(connexion, listeDeviseEntrepriseAjoutee, listeDeviseEntrepriseModifiee, listeDeviseEntrepriseSupprimee, true);
        }

        /// <summary>
        /// Méthode permettant de savoir si une devise éxiste pour une entreprise
        /// </summary>
        /// <param name="idDevise">Identifiant de la devise</param>
        /// <param name="idEntreprise">identifiant de l'entreprise</param>
        /// <returns>Renvoi le result de la lecture avec un boolean qui est vrai si la devise existe, faux sinon</returns>
        public BusinessResult<bool> ExisteDeviseEntreprise(string idDevise, Guid idEntreprise)
        {
            // The answer arrives as a BusinessResult<bool>, so a failed read is distinct from a
            // false value.
            return ExisteDeviseEntreprise(null, idDevise, idEntreprise);
        }

        /// <summary>
        /// Méthode permettant de savoir si une devise éxiste pour une entreprise
        /// </summary>
        /// <param name="connexion">Cconnexion</param>
        /// <param name="idDevise">Identifiant de la devise</param>
        /// <param name="idEntreprise">identifiant de l'entreprise</param>
        /// <returns>Renvoi le result de la lecture avec un boolean qui est vrai si la devise existe, faux sinon</returns>
        public BusinessResult<bool> ExisteDeviseEntreprise(ConnectBase connexion, string idDevise, Guid idEntreprise)
        {
            return DevisesDalSql.ExisteDeviseEntreprise(connexion, idDevise, idEntreprise);
        }
        #endregion
    }
}
