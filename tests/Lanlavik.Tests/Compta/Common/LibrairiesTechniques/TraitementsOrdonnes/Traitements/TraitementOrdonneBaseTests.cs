/*
 * Checks that an ordered processing step set to ArreterAutresTraitements leaves its failure in the
 * shared NotifiableTraitementsOrdonnes and also asks for cancellation. A private subclass of
 * TraitementOrdonneBase returns one DonneeIncorrecte error from ExecuteInterne on every run. The
 * test passes a single notifiable object to that step's constructor, calls Execute once, and then
 * reads both the combined result and the cancellation flag from that object.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements
{
    public class TraitementOrdonneBaseTests
    {
        private sealed class TraitementEnEchec : TraitementOrdonneBase<DefinitionTraitementOrdonneBase>
        {
            public TraitementEnEchec(NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportement)
                : base(new DefinitionTraitementOrdonneBase(), notifiable, comportement)
            {
            }

            protected override string MessageTraitement => "Traitement en échec";

            protected override BusinessResult ExecuteInterne()
            {
                var resultat = new BusinessResult();
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Echec");
                return resultat;
            }
        }

        // Un traitement qui arrête les autres traitements garde ses erreurs bloquantes : le résultat
        // cumulé reste en échec et les traitements suivants non obligatoires sont annulés.
        [Fact]
        public void Execute_ArreterAutresTraitements_KeepsTheErrorsBlocking()
        {
            // Both assertions read this object rather than anything Execute returns, so the step
            // must report its error and its cancellation request here.
            var notifiable = new NotifiableTraitementsOrdonnes(null);

            new TraitementEnEchec(notifiable, TypeComportementEnErreur.ArreterAutresTraitements).Execute();

            Assert.False(notifiable.BusinessResult.IsSuccess);
            Assert.True(notifiable.IsCancellationRequested);
        }
    }
}
