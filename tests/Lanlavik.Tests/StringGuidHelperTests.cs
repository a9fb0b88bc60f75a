using System;
using System.Collections.Generic;
using Xunit;

namespace Lanlavik.Tests
{
    public class StringGuidHelperTests
    {
        // Le menu Delphi passe au carnet d'adresses les collaborateurs et clients choisis en une chaîne
        // d'identifiants séparés par ; ou , : chaque identifiant lisible devient un Guid, les autres sont écartés.
        [Fact]
        public void ChaineVersListeGuid_ReadsTheIdsPassedByTheDelphiMenu()
        {
            Guid premier = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");
            Guid second = new Guid("7c9e6679-7425-40de-944b-e07fc1f90ae7");

            List<Guid> ids = StringGuidHelper.ChaineVersListeGuid(premier + "; " + second + ",pas-un-guid;");

            Assert.Equal(new[] { premier, second }, ids.ToArray());
            Assert.Empty(StringGuidHelper.ChaineVersListeGuid(string.Empty));
        }
    }
}
