namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Not a data contract, so it is not meant to cross the service boundary; it accumulates
    /// monthly totals on one side only.
    /// </summary>
    public class OperandeDonneesTableauBord
    {
        /// <summary>
        /// Object pour recuperer les donnees de retour de base pour les TBB
        /// </summary>
        /// <param name="estDetaillable">Indique lorsuqe le détail par compte et mois sont retournés</param>
        public OperandeDonneesTableauBord(bool estDetaillable)
        {
            // Both dictionaries start empty, so ObtenirComptes and the totals work before any
            // value is added.
            this.ValeursCompte = new Dictionary<string, Dictionary<DateTime, decimal>>();
            this.Valeurs = new Dictionary<DateTime, decimal>();
            this.EstDetaillable = estDetaillable;
        }

        /// <summary>
        /// Obtient ou défini les valeurs des mois détaillés par compte
        /// </summary>
        public Dictionary<string, Dictionary<DateTime, decimal>> ValeursCompte { get; set; }
        
        /// <summary>
        /// Obtient ou défini les valeurs des mois, consolidé par comptes
        /// </summary>
        public Dictionary<DateTime, decimal> Valeurs { get; set; }

        /// <summary>
        /// Obtient ou défini is les données sont détaillées par compte
        /// </summary>
        public bool EstDetaillable { get; set; }

        /// <summary>
        /// LIste des comptes utilisés lorsque l'indiucateur contient des données par comptes
        /// </summary>
        /// <returns>Liste des compte utilisés</returns>
        public List<string> ObtenirComptes()
        {
            // A non-detailed operand never fills ValeursCompte, so it returns a new empty list
            // rather than stale keys.
            return EstDetaillable ? ValeursCompte.Keys.ToList() : new List<string>();
        }

        /// <summary>
        /// Methode permettant d'ajouter une valeur à un moins et un compte  donné
        /// </summary>
        /// <param name="mois">Le mois de la valeur</param>
        /// <param name="numeroCompte">Le compte de la valeur</param>
        /// <param name="valeur">La valeur à ajouter</param>
        public void AjouterValeur(DateTime mois, string numeroCompte, decimal valeur)
        {
            // The month key is seeded with zero first so that += works; indexing a missing key
            // would throw KeyNotFoundException.
            if (!this.Valeurs.ContainsKey(mois))
            {
                this.Valeurs[mois] = 0.0m;
            }
            // The consolidated total is always updated, whether or not the operand is detailed, so
            // Valeurs equals the sum of every account.
            this.Valeurs[mois] += valeur;

            // Per-account detail is kept only when EstDetaillable was set; otherwise the account
            // number is ignored.
            if (this.EstDetaillable)
            {                
                // A null account number on a detailed operand makes ContainsKey throw
                // ArgumentNullException.
                if (!this.ValeursCompte.ContainsKey(numeroCompte))
                {
                    this.ValeursCompte[numeroCompte] = new Dictionary<DateTime, decimal>();
                }
                if (!this.ValeursCompte[numeroCompte].ContainsKey(mois))
                {
                    this.ValeursCompte[numeroCompte][mois] = 0.0m;
                }
                // Adding 100 then 50 for account 401 in the same month gives 150 there and also
                // 150 more in Valeurs.
                this.ValeursCompte[numeroCompte][mois] += valeur;
            }

        }

        /// <summary>
        /// Methode permettant d'ajouter une valeur à un moins et un compte  donné
        /// </summary>
        /// <param name="mois">Le mois de la valeur</param>
        /// <param name="valeur">La valeur à ajouter</param>
        public void AjouterValeur(DateTime mois, decimal valeur)
        {
            // Passes a null account, so it may only be used on non-detailed operands; on a
            // detailed one the lookup throws.
            this.AjouterValeur(mois, null, valeur);
        }

    }
}
