using Lanlavik.Data;
using Lanlavik.Progiciel.Licence;
using Xunit;

namespace Lanlavik.Tests.Progiciel.Licence
{
    public class LicencesHelperTests
    {
        [Fact]
        public void LicenceNumber_TheServerDoesNotGive_LeavesNoClientAndReportsWhy()
        {
            // The licence server answers nothing here: the licence is not read, and the caller
            // gets an empty client and domain with the server's refusal, never a licence.
            BusinessResult<LicenceInformations> result = LicencesHelper.GetInformationsFromLicence("1234");

            Assert.False(result.IsSuccess);
            Assert.True(result.HasViolations());
            Assert.NotNull(result.Value);
            Assert.Null(result.Value.ClientId);
            Assert.Equal(0, result.Value.DomainId);
            Assert.Null(result.Value.Product);
        }
    }
}
