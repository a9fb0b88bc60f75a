/*
 * Checks an X.509 certificate with the framework's Verify, throwing ArgumentNullException with a
 * localized message when none is given.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace Lanlavik.Security.Cryptography.Providers
{
	internal static class DigitalSignatureFrameworkProvideHelper
	{
		public static bool VerifyCertificate(X509Certificate2 certificate)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException("certificate", CertificateException.GetMessage("IO.Security.Certificate.NoVerificationWithoutCertificate"));
			}
			return certificate.Verify();
		}
	}
}
