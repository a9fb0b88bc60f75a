/*
 * Checks that ChargerLoginPasswordCynebex reads the Cynebex login and password from a parameter
 * memo and keeps everything after the first '='. A stub ICParacService returns one CParac carrying
 * the supplied memo. Its other members throw NotSupportedException, so any unexpected call fails
 * the test.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Data;
using Lanlavik.Security;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges
{
    public class CynebexComptaWebServiceHelperTests
    {
        private sealed class ParametresCParac : ICParacService
        {
            private readonly string _memo;

            public ParametresCParac(string memo)
            {
                _memo = memo;
            }

            /// <summary>
            /// Echoes the first requested code with the stored memo, so the helper gets a record
            /// whatever code it asks for. An empty code list would throw.
            /// </summary>
            public BusinessResult<List<CParac>> ChargerListeCparac(List<string> listeCodes)
            {
                return new BusinessResult<List<CParac>> { Value = new List<CParac> { new CParac { Code = listeCodes[0], Memo = _memo } } };
            }

            public BusinessResult<List<CParac>> ChargerCparac() => throw new NotSupportedException();

            public BusinessResult<CParac> ChargerEnregistrementCparacParCode(string code) => throw new NotSupportedException();

            public BusinessResult EnregistrerListeCparac(List<CParac> listeParac) => throw new NotSupportedException();
        }

        // Client : les identifiants Cynebex stockés dans SYNCHRO.IDENT gardent tout ce qui suit le
        // premier '=', si bien qu'un login ou un mot de passe contenant '=' reste entier.
        [Fact]
        public void ChargerLoginPasswordCynebex_IdentifiantsAvecEgal_RestentEntiers()
        {
            // The two memo lines are joined with Environment.NewLine, and each value contains a
            // further '='.
            var service = new ParametresCParac("Login=jean=dupont" + Environment.NewLine + "Password=a=b");

            var resultat = CynebexComptaWebServiceHelper.ChargerLoginPasswordCynebex(service, false, null, null, out string login, out string passwordCrypte);

            Assert.True(resultat.IsSuccess);
            Assert.Equal("jean=dupont", login);
            // The password comes back encrypted, so the expected value encrypts the raw "a=b" with
            // the same CryptPassword extension.
            Assert.Equal("a=b".CryptPassword(), passwordCrypte);
        }
    }
}
