/*
 * Converts two automatic labels to V1 standard labels, then converts the first one back. The first
 * label has a type, an entry direction and two complementary labels. One of those has a zone and
 * direction that map across. The other has Montant and Auto, which the assertions show coming out
 * as Libelle and Inchange. The second label sets only the type Complet, which comes out as
 * Reconnaissance with no entry direction and no complementary labels.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Xunit;

namespace Lanlavik.Tests.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    public class LibelleAutomatiqueServiceV1RulesTests
    {
        // Un libellé automatique publié en V1 garde son type, son sens et ceux de ses libellés
        // complémentaires, et revient tel quel ; une valeur sans équivalent V1 devient la valeur par
        // défaut (Reconnaissance, zone Libelle, sens Inchangé) ; un étalon est marqué comme tel.
        [Fact]
        public void ConvertirListeLibelleAutomatiqueVersLibelleAutomatiqueV1Etalon_TraduitTypesEtSensAllerEtRetour()
        {
            var libelles = new List<LibelleAutomatique>
            {
                new LibelleAutomatique
                {
                    // NumOperation and Crediteur both have V1 counterparts and must survive the
                    // round trip.
                    TypeLibelle = TypeLibelleAuto.NumOperation,
                    SensSaisie = TypeSoldeLibAuto.Crediteur,
                    LibellesComplementaires = new List<LibelleComplementaire>
                    {
                        new LibelleComplementaire { Zone = ZoneLibelleCompl.Referenciel, SensMontant = SensMontantLibelleCompl.Credit },
                        new LibelleComplementaire { Zone = ZoneLibelleCompl.Montant, SensMontant = SensMontantLibelleCompl.Auto },
                    }
                },
                new LibelleAutomatique { TypeLibelle = TypeLibelleAuto.Complet },
            };

            List<LibelleAutomatiqueV1> v1 = LibelleAutomatiqueServiceV1Rules.ConvertirListeLibelleAutomatiqueVersLibelleAutomatiqueV1Etalon(libelles);

            // Every converted label must be marked as a standard label.
            Assert.True(v1.All(l => l.EstEtalon));
            Assert.Equal(TypeLibelleAutoV1.NumOperation, v1[0].TypeLibelle);
            Assert.Equal(TypeSoldeLibAutoV1.Crediteur, v1[0].SensSaisie);
            Assert.True(v1[0].ExisteLibellesComplementaires);
            // Referenciel maps across; Montant has no V1 counterpart and falls back to Libelle.
            Assert.Equal(new[] { ZoneLibelleComplV1.Referenciel, ZoneLibelleComplV1.Libelle }, v1[0].LibellesComplementaires.Select(c => c.Zone).ToArray());
            // Credit maps across; Auto falls back to Inchange.
            Assert.Equal(new[] { SensMontantLibelleComplV1.Credit, SensMontantLibelleComplV1.Inchange }, v1[0].LibellesComplementaires.Select(c => c.SensMontant).ToArray());
            Assert.Equal(TypeLibelleAutoV1.Reconnaissance, v1[1].TypeLibelle);
            Assert.Null(v1[1].SensSaisie);
            Assert.False(v1[1].ExisteLibellesComplementaires);

            // Only the first label is converted back, since the second was changed to the default
            // on the way out.
            LibelleAutomatique retour = LibelleAutomatiqueServiceV1Rules.ConvertirLibelleAutomatiqueV1VersLibelleAutomatique(v1[0]);

            Assert.Equal(TypeLibelleAuto.NumOperation, retour.TypeLibelle);
            Assert.Equal(TypeSoldeLibAuto.Crediteur, retour.SensSaisie);
            // Only the first complementary label is checked, because the second was set to the
            // default on the way out.
            Assert.Equal(ZoneLibelleCompl.Referenciel, retour.LibellesComplementaires[0].Zone);
            Assert.Equal(SensMontantLibelleCompl.Credit, retour.LibellesComplementaires[0].SensMontant);
        }
    }
}
