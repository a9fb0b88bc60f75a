using Lanlavik.Data;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Descripteurs
{
    /// <summary>
    /// Classe d'accès à la table représentant les caractéristiques du libellé automatique spécifiées à la comptabilisation sur une OD.
    /// </summary>
    public class DescripteurTableLibelleAutomatiqueStatistiques
    {
        #region PROPRIETES

        /// <summary>
        /// Schema de la table
        /// </summary>
        public static string Schema
        {
            get { return "CO"; }
        }

        /// <summary>
        /// Nom Physique de la table
        /// </summary>
        public static string Nom
        {
            get { return "LibelleAutomatiqueStatistiques"; }
        }

        /// <summary>
        /// Entier non signé sur 8 bits - Valeurs possibles : [1-255] - Utilisé pour stocker Domaines, Pays, Langues, Lignes de produits, Types de config, etc. 
        /// </summary>
        public static DataColumn DomaineId
        {
            // Each getter builds a new DataColumn on every call. A DataColumn can belong to only
            // one DataTable, so callers get a fresh instance they can add to their own table.
            get { return new DataColumn("DomaineId", typeof(int)); }
        }
        /// <summary>
        /// Chaine de caractères de taille variable limité à 50 caractères 
        /// </summary>
        public static DataColumn CodeDossier
        {
            get { return new DataColumn("CodeDossier", typeof(string)); }
        }
        /// <summary>
        /// Guid ( 16 octets ) - Pas de valeur NULL autorisée 
        /// </summary>
        public static DataColumn LibelleAutomatiqueId
        {
            get { return new DataColumn("LibelleAutomatiqueId", typeof(System.Guid)); }
        }
        /// <summary>
        /// Chiffre de 0 à 2147483647 
        /// </summary>
        public static DataColumn CompteurUtilisation
        {
            get { return new DataColumn("CompteurUtilisation", typeof(int)); }
        }
        /// <summary>
        /// Date et heure de dernière utilisation 
        /// </summary>
        public static DataColumn DateDernierUtilisation
        {
            // The physical column name is DateDerniereUtilisation, and this is the name that
            // DonnerListeNomChamp returns for this property.
            get { return new DataColumn("DateDerniereUtilisation", typeof(System.DateTime)); }
        }
        #endregion

        #region METHODES 

        /// <summary>
        /// Donne la liste des noms de champs de la table.
        /// </summary>
        public List<string> DonnerListeNomChamp()
        {
            // This starts as an empty list, so the method never returns null even when no columns
            // are described.
            var listeColonnes = new List<string>();
            var listeChamps = DonnerListeChamp();
            if (!EnumerableHelper.IsNullOrEmpty(listeChamps))
            {
                // The order follows DonnerListeChamp, which is the order the columns are declared
                // in.
                listeColonnes = listeChamps.Select(c => c.ColumnName).ToList();
            }
            return listeColonnes;
        }
        /// <summary>
        /// Donne la liste des noms de champs de la Clé primaire de la table.
        /// </summary>
        public List<string> DonnerListeNomChampClePrimaire()
        {
            // This also returns an empty list, not null, when there is no key column.
            var listeColonnes = new List<string>();
            var listeChamps = DonnerListeChampClePrimaire();
            if (!EnumerableHelper.IsNullOrEmpty(listeChamps))
            {
                listeColonnes = listeChamps.Select(c => c.ColumnName).ToList();
            }
            return listeColonnes;
        }


        /// <summary>
        /// Liste des colonnes de la classe descriptive de table  - Schéma 'CO' - Nom physique 'LibelleAutomatiqueStatistiques' - Domaine 'ComptaGenerale' - Type de donnée CONFIG.
        /// </summary>
        public List<DataColumn> DonnerListeChamp()
        {
            // This returns new column instances on each call, so the objects from two calls are
            // never the same.
            return new List<DataColumn>() { DomaineId, CodeDossier, LibelleAutomatiqueId, CompteurUtilisation, DateDernierUtilisation };
        }
        /// <summary>
        /// Liste des colonnes de la clé primaire de la classe descriptive de table  - Schéma 'CO' - Nom physique 'LibelleAutomatiqueStatistiques' - Domaine 'ComptaGenerale' - Type de donnée CONFIG.
        /// </summary>
        public List<DataColumn> DonnerListeChampClePrimaire()
        {
            // The key is composite: one statistics row per domain, folder code and automatic
            // label. CompteurUtilisation and the last-use date are the non-key data.
            return new List<DataColumn>() { DomaineId, CodeDossier, LibelleAutomatiqueId };
        }

        #endregion


    }
}
