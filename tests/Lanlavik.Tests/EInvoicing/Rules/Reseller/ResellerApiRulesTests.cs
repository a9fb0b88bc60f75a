using System.Linq;
using System.Net;
using Lanlavik.EInvoicing.Entities;
using Lanlavik.EInvoicing.Rules.Reseller;
using Xunit;

namespace Lanlavik.Tests.EInvoicing.Rules.Reseller
{
    public class ResellerApiRulesTests
    {
        // Un refus 400 de l'API revendeur donne une erreur par code reçu (revendeur déjà existant,
        // revendeur introuvable, sinon erreur 400 générique) ; un corps illisible donne une erreur JSON ;
        // les autres statuts donnent leur erreur technique, 500 par défaut.
        [Fact]
        public void ConvertirHttpStatusCode_TraduitLesCodesDuCorpsDUnRefus400()
        {
            var refus = ResellerApiRules.ConvertirHttpStatusCode(HttpStatusCode.BadRequest,
                "[{\"Code\":\"RESELLER_ALREADY_EXISTS\"},{\"Code\":\"GET_RESELLER_CECURITY\"},{\"Code\":\"AUTRE\"}]");

            Assert.Equal(new[]
            {
                BusinessErrorKindsEInvoicing.ErreurAPITechniqueBadRequestResellerAlreadyExist,
                BusinessErrorKindsEInvoicing.ErreurAPITechniqueBadRequestResellerNotFound,
                BusinessErrorKindsEInvoicing.ErreurAPITechniqueBadRequest,
            }, refus.AllErrors().Select(v => v.ErrorKind).ToArray());
            Assert.Equal(BusinessErrorKindsEInvoicing.ErreurJSON,
                ResellerApiRules.ConvertirHttpStatusCode(HttpStatusCode.BadRequest, "pas du json").AllErrors().Single().ErrorKind);
            Assert.Equal(BusinessErrorKindsEInvoicing.ErreurApiTechniqueNotFound,
                ResellerApiRules.ConvertirHttpStatusCode(HttpStatusCode.NotFound, null).AllErrors().Single().ErrorKind);
            Assert.Equal(BusinessErrorKindsEInvoicing.ErreurAPITechniqueAutre,
                ResellerApiRules.ConvertirHttpStatusCode(HttpStatusCode.Forbidden, null).AllErrors().Single().ErrorKind);
        }
    }
}
