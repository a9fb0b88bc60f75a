/*
 * Tests that ManagerTraitementESDossier.Instance asks every registered module whether a dossier
 * may be opened, and fails when any one of them refuses. The private Module counts its calls and
 * refuses only the company Guid stored in EntrepriseRefusee. Its other interface members do
 * nothing. The refusing module is registered twice, so the call counts show that a duplicate
 * registration is still consulted only once.
 */
using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.Common
{
    public class ManagerTraitementESDossierTests
    {
        private sealed class Module : IManagerTraitementESDossier
        {
            /// <summary>
            /// The check compares the entrepriseId argument with this field, so a fresh random Guid
            /// here makes the module accept any company the test passes.
            /// </summary>
            public Guid EntrepriseRefusee;
            /// <summary>
            /// Increased on each authorisation check, so the assertions can show how many times the
            /// manager consulted this instance.
            /// </summary>
            public int NombreAppels;

            public BusinessResult EstEntreeDossierAutorisee(Guid entrepriseId, TypeDossierTransfert typeDossierTransfert, TypeEntreeDossier typeEntreeDossier)
            {
                NombreAppels++;
                var resultat = new BusinessResult();
                if (entrepriseId == EntrepriseRefusee)
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "EntreeRefusee");
                }
                return resultat;
            }

            public BusinessResult ExecuterAvantEntreeDossier(Guid dossierId, TypeEntreeDossier typeEntreeDossier) => new BusinessResult();

            public BusinessResult ExecuterApresEntreeDossier(Guid dossierId, TypeEntreeDossier typeEntreeDossier, Guid entrepriseId) => new BusinessResult();

            public void ExecuterFermetureDossier(Guid dossierId, TypeEntreeDossier typeEntreeDossier)
            {
            }

            public void ExecuterRemiseAZeroFiltreDossier()
            {
            }
        }

        // L'entrée dans un dossier est soumise à chaque module inscrit (une seule fois chacun) :
        // il suffit qu'un module la refuse, et les autres sont tout de même consultés.
        [Fact]
        public void EstEntreeDossierAutorisee_RefuseeDesQuUnModuleRefuse()
        {
            var entreprise = Guid.NewGuid();
            var refuse = new Module { EntrepriseRefusee = entreprise };
            var accepte = new Module { EntrepriseRefusee = Guid.NewGuid() };
            // Instance is a static member, so these registrations go into state that outlives this
            // single call.
            ManagerTraitementESDossier.Instance.Register(refuse);
            ManagerTraitementESDossier.Instance.Register(accepte);
            ManagerTraitementESDossier.Instance.Register(refuse);

            var resultat = ManagerTraitementESDossier.Instance.EstEntreeDossierAutorisee(entreprise, TypeDossierTransfert.Original, TypeEntreeDossier.EntreeClassique);

            Assert.False(resultat.IsSuccess);
            Assert.Equal(1, refuse.NombreAppels);
            Assert.Equal(1, accepte.NombreAppels);
            // A new random Guid matches neither module's EntrepriseRefusee, so both modules accept
            // and the combined result succeeds.
            Assert.True(ManagerTraitementESDossier.Instance.EstEntreeDossierAutorisee(Guid.NewGuid(), TypeDossierTransfert.Original, TypeEntreeDossier.EntreeClassique).IsSuccess);
        }
    }
}
