using System;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Xunit;

namespace Lanlavik.Tests.Data
{
    public class WhereQueryHelperTests
    {
        // Les accès aux données bâtissent leur clause WHERE condition par condition : la première l'ouvre,
        // les suivantes s'y ajoutent entre parenthèses par AND (ou l'opérateur donné), une condition vide
        // est ignorée, une liste d'identifiants devient un IN de Guid entre quotes, et une recherche
        // « contient » double les apostrophes du texte cherché.
        [Fact]
        public void CreateParamConditionWhereClause_ChainsParameterConditions()
        {
            var table = DbDescription.CFGIP.UtilisateurApplication;
            Guid premier = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");
            Guid second = new Guid("7c9e6679-7425-40de-944b-e07fc1f90ae7");

            string where = WhereQueryHelper.CreateParamConditionWhereClause(table.DomaineId, table.UtilisateurId);
            Assert.Equal(" WHERE ([DomaineId] = @DomaineId) AND ([UtilisateurId] = @UtilisateurId)", where);

            where = WhereQueryHelper.AddIsNullConditionToWhereClause(where, table.ApplicationId, Operateur.OR);
            where = WhereQueryHelper.AjouteConditionInAClauseWhere(where, table.ApplicationId, new[] { premier, second });
            where = WhereQueryHelper.AddConditionToWhereClause(where, string.Empty);
            Assert.Equal(" WHERE ([DomaineId] = @DomaineId) AND ([UtilisateurId] = @UtilisateurId) OR ([ApplicationId] IS NULL)"
                + " AND ([ApplicationId] IN ('0f8fad5b-d9cb-469f-a165-70867728950e','7c9e6679-7425-40de-944b-e07fc1f90ae7'))", where);

            Assert.Equal(" WHERE ([DomaineId] >= @Debut)",
                WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, table.DomaineId, SQLComparisonOperator.GreaterThanOrEqualTo, "@Debut"));
            Assert.Equal("[UtilisateurId] LIKE '%l''Isle%'", WhereQueryHelper.CreateParamConditionForLike(table.UtilisateurId, "l'Isle"));
            Assert.Throws<ArgumentNullException>(() => WhereQueryHelper.CreateParamConditionWhereClause(new DataAccessFieldDescription[0]));
        }
    }
}
