using System.Collections.Generic;
using System.Reflection;
using Lanlavik.Data.MetaData;
using Lanlavik.Windows.Data.MetaData;
using Xunit;

namespace Lanlavik.Tests.Windows.Data
{
    public class WindowsTypeMetaDataRepositoryComplementaryTests
    {
        private class VueAvecCodes
        {
            public IList<int> Codes { get; set; }

            public static readonly string CodesProperty = "Codes";
        }

        // Une liste de primitifs dont le champ statique « ...Property » n'est pas générique prend le
        // type de la recherche de base.
        [Fact]
        public void GetPropertyType_FallsBackToTheBaseTypeForANonGenericPropertyField()
        {
            PropertyInfo codes = typeof(VueAvecCodes).GetProperty("Codes");

            Assert.Equal(new TypeMetaDataRepositoryComplementary().GetPropertyType(codes),
                new WindowsTypeMetaDataRepositoryComplementary().GetPropertyType(codes));
        }
    }
}
