/*
 * Checks that a Bad Request status with an empty body, or a body of literal "null", becomes the
 * single generic 400 error kind.
 */
using System.Linq;
using System.Net;
using Lanlavik.EInvoicing.Entities;
using Lanlavik.EInvoicing.Rules.Reseller;
using Xunit;

namespace Lanlavik.Tests.EInvoicing.Rules.Reseller
{
    public class ResellerApiRulesTests
    {
        // Un 400 sans corps (ou de corps « null ») donne l'erreur 400 générique au lieu d'une exception.
        [Fact]
        public void ConvertirHttpStatusCode_BadRequestSansCorps_DonneErreur400()
        {
            // Both bodies go through the same assertions; Single also requires exactly one error
            // for each.
            foreach (var corps in new[] { "", "null" })
            {
                var resultat = ResellerApiRules.ConvertirHttpStatusCode(HttpStatusCode.BadRequest, corps);

                Assert.Equal(BusinessErrorKindsEInvoicing.ErreurAPITechniqueBadRequest, resultat.AllErrors().Single().ErrorKind);
            }
        }
    }
}
