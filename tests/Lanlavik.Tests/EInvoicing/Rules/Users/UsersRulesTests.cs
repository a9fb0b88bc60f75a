using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.EInvoicing.Entities;
using Lanlavik.EInvoicing.Rules.Users;
using Xunit;

namespace Lanlavik.Tests.EInvoicing.Rules.Users
{
    public class UsersRulesTests
    {
        // La demande d'activation reprend les utilisateurs donnés ; une liste vide ou commençant par un
        // identifiant vide est refusée par une erreur de valeur vide, sans demande.
        [Fact]
        public void ConvertirListeIdentifiantUsers_RefuseUneListeVideOuSansPremierIdentifiant()
        {
            var ids = new List<Guid> { Guid.NewGuid(), Guid.NewGuid() };

            var demande = UsersRules.ConvertirListeIdentifiantUsers(ids);
            var vide = UsersRules.ConvertirListeIdentifiantUsers(new List<Guid>());
            var premierVide = UsersRules.ConvertirListeIdentifiantUsers(new List<Guid> { Guid.Empty, Guid.NewGuid() });

            Assert.True(demande.IsSuccess);
            Assert.Equal(ids, demande.Value.UserToActivateId);
            Assert.Equal(BusinessErrorKindsEInvoicing.ValeurVide, vide.AllErrors().Single().ErrorKind);
            Assert.Null(vide.Value);
            Assert.Equal(BusinessErrorKindsEInvoicing.ValeurVide, premierVide.AllErrors().Single().ErrorKind);
        }
    }
}
