using System;
using System.Data.SqlClient;
using System.Diagnostics;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common.DbDescription
{
    /// <summary>
    /// Traduit les erreurs SQL de la base CFGIP en erreurs métier : clé primaire ou unicité, clé étrangère,
    /// autre contrainte, erreur levée par une procédure, autre erreur.
    /// </summary>
    public static class CFGIPSqlExceptionHandler
    {
        /// <summary>
        /// Numéro de la première erreur levée par les procédures (RAISERROR).
        /// </summary>
        private const int PremiereErreurPersonnalisee = 50000;

        /// <summary>
        /// Ajoute au résultat une erreur par erreur SQL de l'exception ; <paramref name="source"/> est la classe
        /// qui a exécuté la commande, tracée avec l'erreur.
        /// </summary>
        public static void Analyze(Type source, SqlException exception, BusinessResult businessResult)
        {
            foreach (SqlError erreur in exception.Errors)
            {
                Trace.TraceWarning("{0} : erreur SQL {1} : {2}", source.FullName, erreur.Number, erreur.Message);
                businessResult.AddError(DonnerNatureErreur(erreur), erreur.Message);
            }
        }

        private static int DonnerNatureErreur(SqlError erreur)
        {
            switch (erreur.Number)
            {
                case 2601:
                case 2627:
                    return BusinessErrorKindsCFGIP.SqlPrimaryKey;
                case 547:
                    return erreur.Message.IndexOf("FOREIGN KEY", StringComparison.OrdinalIgnoreCase) >= 0
                        ? BusinessErrorKindsCFGIP.SqlForeignKey
                        : BusinessErrorKindsCFGIP.SqlConstraint;
                default:
                    return erreur.Number >= PremiereErreurPersonnalisee
                        ? BusinessErrorKindsCFGIP.SqlCustomError
                        : BusinessErrorKindsCFGIP.SqlOther;
            }
        }
    }
}
