using System;
using System.Collections.Generic;
using System.Data;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General;
using Microsoft.SqlServer.Server;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General
{
    public class DalHelperTests
    {
        // Une seule application donne une égalité sur son code en base, plusieurs donnent un IN
        // de leurs codes entre quotes, dans l'ordre de l'énumération.
        [Fact]
        public void ObtenirChaineSQLConditionApplicationId_BuildsAnEqualityOrAnInList()
        {
            Assert.Equal("ApplicationId='CO'", DalHelper.ObtenirChaineSQLConditionApplicationId(Application.Tortalia, "ApplicationId"));
            Assert.Equal("ApplicationId IN ('GI','CFGIP')", DalHelper.ObtenirChaineSQLConditionApplicationId(Application.CFGIP | Application.CalreLix, "ApplicationId"));
        }

        // Une liste d'entiers devient un paramètre table structuré du type serveur IW.TypeTableInt,
        // une ligne par valeur ; une liste vide laisse le paramètre sans lignes.
        [Fact]
        public void CreerParametre_BuildsAStructuredParameterWithOneRowPerValue()
        {
            var parametre = DalHelper.CreerParametre(new List<int> { 7, 9 }, "@Ids");

            Assert.Equal(SqlDbType.Structured, parametre.SqlDbType);
            Assert.Equal("IW.TypeTableInt", parametre.TypeName);
            var lignes = Assert.IsType<List<SqlDataRecord>>(parametre.Value);
            Assert.Equal(new[] { 7, 9 }, new[] { lignes[0].GetInt32(0), lignes[1].GetInt32(0) });
            Assert.Null(DalHelper.CreerParametre(new List<Guid>(), "@Ids").Value);
            Assert.Throws<Exception>(() => DalHelper.CreerParametre(new List<long> { 1 }, "@Ids"));
        }
    }
}
