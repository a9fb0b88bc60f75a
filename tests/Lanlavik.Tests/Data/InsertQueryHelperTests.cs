using System;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Xunit;

namespace Lanlavik.Tests.Data
{
    public class InsertQueryHelperTests
    {
        // Une insertion nomme la table avec son schéma, ses colonnes dans l'ordre donné et leurs paramètres
        // dans le même ordre ; sans VALUES pour une insertion suivie d'un SELECT ; au moins une colonne.
        [Fact]
        public void CreateInsertQuery_ListsTheColumnsAndTheirParametersInOrder()
        {
            var table = DbDescription.CFGIP.UtilisateurApplication;

            Assert.Equal("INSERT INTO [CFGIP].[UtilisateurApplication] ([DomaineId], [UtilisateurId], [ApplicationId]) VALUES (@DomaineId, @UtilisateurId, @ApplicationId)",
                table.CreateInsertQuery(table.DomaineId, table.UtilisateurId, table.ApplicationId));
            Assert.Equal("INSERT INTO [CFGIP].[UtilisateurApplication] ([DomaineId], [UtilisateurId])",
                InsertQueryHelper.CreateInsertQueryWithoutValues(table, table.DomaineId, table.UtilisateurId));
            Assert.Throws<ArgumentNullException>(() => table.CreateInsertQuery());
        }
    }
}
