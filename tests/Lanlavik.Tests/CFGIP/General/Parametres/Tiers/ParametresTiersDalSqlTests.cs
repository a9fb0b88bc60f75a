using System;
using System.Reflection;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Parametres.Tiers
{
    public class ParametresTiersDalSqlTests
    {
        // Avec un filtre sur la date de début, la condition finit par le nom du paramètre : le
        // GROUP BY qui suit en reste séparé.
        [Fact]
        public void GetSqlLireTypeConventionFiltre_SeparatesTheGroupByFromTheLastParameter()
        {
            MethodInfo requete = typeof(ParametresTiersDalSql).GetMethod("GetSqlLireTypeConventionFiltre", BindingFlags.Static | BindingFlags.NonPublic);

            string sql = (string)requete.Invoke(null, new object[] { new FiltreTypeConvention { DateDebut = new DateTime(2024, 1, 1) } });

            Assert.EndsWith("@DateDebut GROUP BY [Id]", sql);
        }
    }
}
