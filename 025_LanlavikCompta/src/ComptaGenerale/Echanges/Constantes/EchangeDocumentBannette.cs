/*
 * Describes two exchange tables as static classes: the document list and the list of removed
 * document references. Because they are static, nothing can override these names, yet each column
 * getter still returns a new DataColumn per read.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public static class EchangeDocumentBannette
    {
        public static string NomConteneur => "DocumentBannette";

        public static string NomEntite => "EntiteDocumentBannette";

        public static string NomTable => "DocumentBannette";

        public static DataColumn Id => new DataColumn("Id", typeof(System.Guid));

        public static DataColumn NomFichier => new DataColumn("NomFichier", typeof(string));

        public static DataColumn ReferenceId => new DataColumn("ReferenceId", typeof(string));

        public static DataColumn DateAjout => new DataColumn("DateAjout", typeof(System.DateTime));

        public static DataColumn DateEnvoiPrestataire => new DataColumn("DateEnvoiPrestataire", typeof(System.DateTime));

        /// <summary>
        /// Property and column names differ: UtilisateurAjout produces a column named CollaAjout.
        /// </summary>
        public static DataColumn UtilisateurAjout => new DataColumn("CollaAjout", typeof(string));
    }


    public static class EchangeDocumentBannetteSupprime
    {
        public static string NomConteneur => "DocumentBannetteSupprime";

        public static string NomEntite => "EntiteDocumentBannetteSupprime";

        public static string NomTable => "DocumentBannetteSupprime";

        /// <summary>
        /// ReferenceId is a string column in both classes, so values from the two tables compare
        /// directly.
        /// </summary>
        public static DataColumn ReferenceId => new DataColumn("ReferenceId", typeof(string));
    }
}
