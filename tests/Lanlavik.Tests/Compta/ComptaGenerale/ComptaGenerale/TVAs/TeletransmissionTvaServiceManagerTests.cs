using System.Linq;
using Lanlavik.Compta.Common.EDI.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class TeletransmissionTvaServiceManagerTests
    {
        private static TTeleTransDest[] Destinataires(TypeGeneration typeGeneration, params string[] noms)
        {
            return TeletransmissionTvaServiceManager.AffecterDestinataireEntiteInterop(noms, typeGeneration)
                .Select(d => d.TypeDestinataire).ToArray();
        }

        // Télétransmission de TVA : pour une déclaration, chaque destinataire renseigné (DGFIP ou
        // client) devient un destinataire EDI, les autres noms sont ignorés ; pour un acompte, seule
        // la DGFIP reçoit, quels que soient les destinataires renseignés.
        [Fact]
        public void AffecterDestinataireEntiteInterop_SendsTheDeclarationToTheNamedRecipientsAndTheInstalmentToTheTaxOffice()
        {
            Assert.Equal(new[] { TTeleTransDest.Dgfip, TTeleTransDest.Client }, Destinataires(TypeGeneration.Declaration, "DGFIP", "Client"));
            Assert.Equal(new[] { TTeleTransDest.Client }, Destinataires(TypeGeneration.Declaration, "Banque", "Client"));
            Assert.Empty(Destinataires(TypeGeneration.Declaration));
            Assert.Equal(new[] { TTeleTransDest.Dgfip }, Destinataires(TypeGeneration.Acompte, "Client"));
        }
    }
}
