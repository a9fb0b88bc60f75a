using System.Linq;
using System.Reflection;
using Lanlavik.CFGIP.Common;
using Xunit;

namespace Lanlavik.Tests.CFGIP.Common
{
    public class BusinessErrorKindsCFGIPTests
    {
        // Chaque type d'erreur métier CFGIP a son propre numéro, pour qu'un contrôle qui cherche
        // une erreur (HasViolations) ne la confonde jamais avec une autre.
        [Fact]
        public void ErrorKinds_AreAllDistinct()
        {
            var doublons = typeof(BusinessErrorKindsCFGIP).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)
                .Where(f => f.FieldType == typeof(int))
                .GroupBy(f => (int)f.GetValue(null))
                .Where(g => g.Count() > 1)
                .Select(g => string.Join("=", g.Select(f => f.Name)));

            Assert.Empty(doublons);
        }
    }
}
