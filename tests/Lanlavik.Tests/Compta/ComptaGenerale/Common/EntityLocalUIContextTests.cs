using System;
using Lanlavik.Compta.ComptaGenerale.Common;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Common
{
    public class EntityLocalUIContextTests
    {
        // Le contexte partagé par les écrans ne passe à une autre entité que si aucun écran abonné
        // ne s'y oppose (une saisie en cours, par exemple) ; resélectionner la même entité réussit
        // sans rien annoncer.
        [Fact]
        public void TryChangeEntityId_ChangesOnlyWhenNoScreenRefuses()
        {
            Guid premiere = Guid.NewGuid(), seconde = Guid.NewGuid();
            var contexte = new EntityLocalUIContext(premiere);
            int changements = 0;
            bool refuser = true;
            contexte.Changed += (sender, e) => changements++;
            contexte.Changing += (sender, e) => e.Cancel = refuser;

            Assert.False(contexte.TryChangeEntityId(seconde));
            Assert.Equal(premiere, contexte.EntityId);
            Assert.True(contexte.TryChangeEntityId(premiere));
            Assert.Equal(0, changements);

            refuser = false;
            Assert.True(contexte.TryChangeEntityId(seconde));
            Assert.Equal(seconde, contexte.EntityId);
            Assert.Equal(1, changements);
        }
    }
}
