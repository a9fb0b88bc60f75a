using System;
using System.Collections.Generic;
using System.Text;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.Data.SqlClient;
using System.Globalization;

namespace Lanlavik.CFGIP.General
{
    /// <summary>
    /// Classe utilitaire pour le data access
    /// </summary>
    public static class DalHelper
    {
        /// <summary>
        /// Obtient la condition where-clause qui permet d'exécuter une requete quelconque sur les entités li&#233;es à des applications.
        /// </summary>
        /// <param name="applicationsConcernees">Applications concern&#233;es par le résultat de la requête.</param>
        /// <param name="champApplicationId">Le nom du champ base de donn&#233;es contenant l'identifiant de l'application.</param>
        /// <returns>La condition where-clause</returns>
        public static string ObtenirChaineSQLConditionApplicationId(Application applicationsConcernees, string champApplicationId)
        {
            List<string> listeIdApplication = new List<string>();
            // Each enum member whose bits are all set in applicationsConcernees is kept, so a
            // combined flag value yields several identifiers, in enum declaration order.
            foreach (Application application in Enum.GetValues(typeof(Application)))
            {
                if (application != Application.Aucune && (applicationsConcernees & application) == application)
                    listeIdApplication.Add(EnumHelper.GetDataValue<Application>(application));
            }

            string conditionChampApplicationId = champApplicationId;
            // A single identifier gives an equality test, for example ApplicationId='X'. Two
            // identifiers X and Y give ApplicationId IN ('X','Y').
            if (listeIdApplication.Count == 1)
                conditionChampApplicationId = string.Format(CultureInfo.InvariantCulture, "{0}='{1}'", conditionChampApplicationId, listeIdApplication[0]);
            else
            {
                // This builds the quoted, comma-separated list for the IN form. The separator is
                // added only before the second and later items.
                StringBuilder sb = new StringBuilder();
                foreach (string idApplicaition in listeIdApplication)
                {
                    if (sb.Length != 0)
                        sb.Append(",");
                    // Each value is wrapped in single quotes because the identifiers are compared
                    // as text.
                    sb.Append("'").Append(idApplicaition).Append("'");
                }
                conditionChampApplicationId = string.Format(CultureInfo.InvariantCulture, "{0} IN ({1})", conditionChampApplicationId, sb);
            }
            // Only the condition is returned, without a leading WHERE keyword. The caller places
            // it in the query.
            return conditionChampApplicationId;
        }

        /// <summary>
        /// Instancie un <see cref="BusinessResult&lt;List&lt;T>>"/>.
        /// </summary>
        public static BusinessResult<List<T>> GetInstanceList<T>()
        {
            // Value starts as an empty list rather than null, so callers can add items to it
            // directly.
            return new BusinessResult<List<T>>() { Value = new List<T>() };
        }

        /// <summary>
        /// Affecte une liste de Guid en parm&#233;tre d'une commande avec
        /// comme domaine le domaine actuel.
        /// </summary>
        /// <param name="listeGuid">La liste de guid à affecter en parm&#233;tre de la commande</param>
        /// <param name="nomParametre">Le nom du parm&#233;tre table</param>
        /// <param name="command">La commande à laquelle affecter le parm&#233;tre table.</param>
        public static void AffecteParametre(List<Guid> listeGuid, string nomParametre, DataAccessCommand command)
        {
            // This goes through the generic overload, so the table type is chosen by the factory
            // for Guid.
            AffecteParametre<Guid>(listeGuid, nomParametre, command);
        }

        /// <summary>
        /// Affecte une liste de Guid en parm&#233;tre d'une commande avec
        /// comme domaine le domaine actuel (Spécifique pour service web : il faut donner explicitement l'id du domaine).
        /// </summary>
        /// <param name="listeGuid">La liste de guid à affecter en parm&#233;tre de la commande</param>
        /// <param name="nomParametre">Le nom du parm&#233;tre table</param>
        /// <param name="command">La commande à laquelle affecter le parm&#233;tre table.</param>
        public static void AffecteParametreDomaineGuid(List<Guid> listeGuid, string nomParametre, DataAccessCommand command)
        {
            // Unlike the generic overloads, this parameter type pairs each value with a domain
            // identifier.
            DataAccessTableParameterDomainGuid parametre = new DataAccessTableParameterDomainGuid(nomParametre);
            foreach (Guid item in listeGuid)
            {
                // Every line carries the current service context's domain identifier, read once
                // per item. All rows therefore share one domain.
                parametre.AddLine(Progiciel.ServiceModel.ServiceContext.Current.DomainId, item);
            }
            // An empty list still sets the parameter, with no lines.
            command.SetParam(parametre);
        }

        /// <summary>
        /// Affecte une liste d'entiers en parm&#233;tre d'une commande avec
        /// comme domaine le domaine actuel.
        /// </summary>
        /// <param name="listeInt">La liste d'entiers à affecter en parm&#233;tre de la commande</param>
        /// <param name="nomParametre">Le nom du parm&#233;tre table</param>
        /// <param name="command">La commande à laquelle affecter le parm&#233;tre table.</param>
        public static void AffecteParametre(List<int> listeInt, string nomParametre, DataAccessCommand command)
        {
            // This goes through the generic overload, so the table type is chosen by the factory
            // for int.
            AffecteParametre<int>(listeInt, nomParametre, command);
        }

        /// <summary>
        /// Affecte une liste de <typeparamref name="T"/> en parm&#233;tre d'une commande avec
        /// comme domaine le domaine actuel.
        /// </summary>
        /// <typeparam name="T">Le type des valeurs du parm&#233;tre table</typeparam>
        /// <param name="liste">La liste à affecter en parm&#233;tre de la commande</param>
        /// <param name="nomParametre">Le nom du parm&#233;tre table</param>
        /// <param name="command">La commande à laquelle affecter le parm&#233;tre table.</param>
        public static void AffecteParametre<T>(List<T> liste, string nomParametre, DataAccessCommand command)
        {
            // The parameter is always added, even when the list is null or empty.
            command.Parameters.Add(CreerParametre<T>(liste, nomParametre));
        }

        /// <summary>
        /// Cr&#233;&#233;e un parm&#233;tre d'une commande avec
        /// comme domaine le domaine actuel.
        /// </summary>
        /// <typeparam name="T">Le type des valeurs du parm&#233;tre table</typeparam>
        /// <param name="liste">La liste à affecter en parm&#233;tre de la commande</param>
        /// <param name="nomParametre">Le nom du parm&#233;tre table</param>
        /// <returns>Le parm&#233;tre cr&#233;&#233;.</returns>
        public static System.Data.SqlClient.SqlParameter CreerParametre<T>(List<T> liste, string nomParametre)
        {
            // The table type depends on T. A T that the factory does not handle throws here,
            // before any parameter is built.
            IParametreTypeTable parametreTypeTable = FabriqueParametreTypeTable.DonnerParametreTypeTable(typeof(T));

            System.Data.SqlClient.SqlParameter parametre = new System.Data.SqlClient.SqlParameter(nomParametre, System.Data.SqlDbType.Structured);
            parametre.Direction = System.Data.ParameterDirection.Input;
            // The SQL table type name must match the one declared on the stored procedure or query
            // side.
            parametre.TypeName = parametreTypeTable.NomType;

            // For a null or empty list, Value stays unset and the structured parameter is sent
            // without rows.
            if (!EnumerableHelper.IsNullOrEmpty<T>(liste))
            {
                List<Microsoft.SqlServer.Server.SqlDataRecord> listeLignes = new List<Microsoft.SqlServer.Server.SqlDataRecord>();

                // There is a single column, described by the table-type definition. The same
                // metadata array is shared by all rows.
                Microsoft.SqlServer.Server.SqlMetaData[] definitionParametreTypeTable = new Microsoft.SqlServer.Server.SqlMetaData[] { parametreTypeTable.Definition };

                foreach (T valeur in liste)
                {
                    //SqlServer Limitation : The instance used must be always a new instance (not the same one for 2 records)
                    Microsoft.SqlServer.Server.SqlDataRecord ligne = new Microsoft.SqlServer.Server.SqlDataRecord(definitionParametreTypeTable);

                    // The table-type implementation decides how the value of type T is written
                    // into the row's column.
                    parametreTypeTable.AffecterValeur(ligne, valeur);

                    listeLignes.Add(ligne);
                }
                // The list of records is what SqlClient streams as the table-valued parameter.
                parametre.Value = listeLignes;
            }
            return parametre;
        }
    }

}
