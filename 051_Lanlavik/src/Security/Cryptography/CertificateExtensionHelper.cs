/*
 * Reads the X.509 extensions of a certificate to derive key usage flags and a subject key
 * identifier, and holds extension and purpose OIDs as strings. Both methods return a neutral value
 * (None or an empty string) for a null certificate or one with no extensions. Otherwise they walk
 * the extension collection and compare each extension's OID value to these constants, ignoring
 * case. The class keeps no state between calls.
 */
namespace Lanlavik.Security.Cryptography
{
	using System;
	using System.Security.Cryptography;
	using System.Security.Cryptography.X509Certificates;

	#region CertificateExtensionHelper
	/// <summary>
	/// CertificateExtensionHelper.
	/// </summary> 	
	internal static class CertificateExtensionHelper
	{
		#region Constantes

		/// <summary>Capacités S/MIME (OID).</summary>
		public static readonly string XCN_OID_RSA_SMIMECapabilities = "1.2.840.113549.1.9.15";

		/// <summary>
		/// Of the OID strings in this region, the methods below read only the key usage, enhanced
		/// key usage and subject key identifier extensions and the CTL, document and code signing
		/// purposes.
		/// </summary>
		public static readonly string XCN_OID_SUBJECT_DIR_ATTRS = "2.5.29.9";

		/// <summary>Sujet ID Cle (OID, qui désigne subjachentes)</summary>
		public static readonly string XCN_OID_SUBJECT_KEY_IDENTIFIER = "2.5.29.14";

		/// <summary>Usage Cle (OID, qui désigne subjachentes)</summary>
		public static readonly string XCN_OID_KEY_USAGE = "2.5.29.15";

		public static readonly string XCN_OID_PRIVATEKEY_USAGE_PERIOD = "2.5.29.16";

		public static readonly string XCN_OID_SUBJECT_ALT_NAME2 = "2.5.29.17";

		public static readonly string XCN_OID_ISSUER_ALT_NAME = "2.5.29.18";

		public static readonly string XCN_OID_BASIC_CONSTRAINTS2 = "2.5.29.19";

		public static readonly string XCN_OID_CRL_NUMBER = "2.5.29.20";

		public static readonly string XCN_OID_REASON_CODE = "2.5.29.21";

		public static readonly string XCN_OID_HOLD_INSTRUCTION_CODE = "2.5.29.23";

		public static readonly string XCN_OID_INVALIDATEDATE = "2.5.29.24";

		public static readonly string XCN_OID_CRL_INDICATOR = "2.5.29.27";

		public static readonly string XCN_OID_ISSUING_DISTRIB_POINT = "2.5.29.28";

		public static readonly string XCN_OID_CERT_ISSUER = "2.5.29.29";

		public static readonly string XCN_OID_NAME_CONSTRAINTS = "2.5.29.30";

		public static readonly string XCN_OID_CRL_DIST_POINTS = "2.5.29.31";

		public static readonly string XCN_OID_CERT_POLICIES = "2.5.29.32";

		public static readonly string XCN_OID_POLICY_MAPPINGS = "2.5.29.33";

		public static readonly string XCN_OID_AUTHORITY_KEY_IDENTIFIER2 = "2.5.29.35";

		public static readonly string XCN_OID_POLICY_CONSTRAINTS = "2.5.29.36";

		public static readonly string XCN_OID_ENHANCED_KEY_USAGE = "2.5.29.37";

		public static readonly string XCN_OID_FRESHEST_CRL = "2.5.29.46";

		public static readonly string XCN_OID_INHIBIT_ANY_POLICY = "2.5.29.54";

		public static readonly string XCN_OID_ENROLL_CERTTYPE_EXTENSION = "1.3.6.1.4.1.311.20.2";

		public static readonly string XCN_OID_APPLICATION_CERT_POLICIES = "1.3.6.1.4.1.311.21.10";

		public static readonly string XCN_OID_CERTIFICATE_TEMPLATE = "1.3.6.1.4.1.311.21.7";

		public static readonly string XCN_OID_AUTHORITY_INFO_ACCESS = "1.3.6.1.5.5.7.1.1";

		public static readonly string XCN_OID_SUBJECT_INFO_ACCESS = "1.3.6.1.5.5.7.1.11";

		public static readonly string XCN_OID_LOGOTYPE = "1.3.6.1.5.5.7.1.12";

		public static readonly string XCN_OID_BIOMETRIC_INFO = "1.3.6.1.5.5.7.1.2";

		public static readonly string XCN_OID_CERTIF_MANAGMENT_ID = "1.3.6.1.5.5.7.1.4";

		public static readonly string XCN_OID_NOREV_AVAIL_ID = "2.5.29.56";

		public static readonly string XCN_OID_TARGET_ID = "2.5.29.55";

		public static readonly string XCN_OIDEX_AUTO_ENROLL_CTL_USAGE = "1.3.6.1.4.1.311.20.1";

		public static readonly string XCN_OIDEX_KP_CTL_USAGE_SIGNING = "1.3.6.1.4.1.311.10.3.1";

		public static readonly string XCN_OIDEX_KP_DOCUMENT_SIGNING = "1.3.6.1.4.1.311.10.3.12";

		public static readonly string XCN_OIDEX_KP_LIFETIME_SIGNING = "1.3.6.1.4.1.311.10.3.13";

		public static readonly string XCN_OIDEX_KP_QUALIFIED_SUBORDINATION = "1.3.6.1.4.1.311.10.3.10";

		public static readonly string XCN_OIDEX_KP_SMARTCARD_LOGON = "1.3.6.1.4.1.311.20.2.2";

		public static readonly string XCN_OIDEX_KP_TIME_STAMP_SIGNING = "1.3.6.1.4.1.311.10.3.2";

		public static readonly string XCN_OIDEX_PKIX_KP_CODE_SIGNING = "1.3.6.1.5.5.7.3.3";

		public static readonly string XCN_OIDEX_PKIX_KP_EMAIL_PROTECTION = "1.3.6.1.5.5.7.3.4";

		public static readonly string XCN_OIDEX_PKIX_KP_IPSEC_END_SYSTEM = "1.3.6.1.5.5.7.3.5";

		public static readonly string XCN_OIDEX_PKIX_KP_OCSP_SIGNING = "1.3.6.1.5.5.7.3.9";

		public static readonly string XCN_OIDEX_PKIX_KP_TIMESTAMP_SIGNING = "1.3.6.1.5.5.7.3.8";

		public static readonly string XCN_OIDEX_ROOT_LIST_SIGNER = "1.3.6.1.4.1.311.10.3.9";
		#endregion

		#region méthodes

		/// <summary>Gets all role flags in the certificate.</summary>
		/// <param name="certificate">Extration des roles.</param>
		/// <returns>Set of the intended flags</returns>
		public static X509KeyUsageFlags GetRoles(X509Certificate2 certificate)
		{
			// A null certificate, a null collection or an empty one all yield None without walking
			// anything.
			if ((certificate == null) || (certificate.Extensions == null) || (certificate.Extensions.Count <= 0))
			{
				return X509KeyUsageFlags.None;
			}

			X509KeyUsageFlags roles = X509KeyUsageFlags.None;

			// The enumerator visits extensions in the certificate's own order, which decides which
			// branch below runs first.
			X509ExtensionEnumerator extensionEnumerator = certificate.Extensions.GetEnumerator();
			while (extensionEnumerator.MoveNext())
			{
				X509Extension extension = extensionEnumerator.Current;

				// Specifies an X.509 certificate to advertise the class of cryptographic operations in which the certificate may play a role. This flags can appear alone,
				// or in logical AND or OR combination with any other value of this enumeration.Key usages are defined in clause 4.2.1.3 of RFC 3280.
				if (string.Compare(extension.Oid.Value, CertificateExtensionHelper.XCN_OID_KEY_USAGE, StringComparison.OrdinalIgnoreCase) == 0)
				{
					// CopyFrom reinterprets the generic extension's encoded data so that KeyUsages
					// can be read as flags.
					X509KeyUsageExtension keyUsage = new X509KeyUsageExtension();
					keyUsage.CopyFrom(extension);
					roles |= keyUsage.KeyUsages;
					// Leaving the loop here means any extension placed after the key usage one is
					// never examined, enhanced key usage included; if enhanced key usage comes
					// first, its flags are already merged before this point.
					break;
				}

				if (string.Compare(extension.Oid.Value, CertificateExtensionHelper.XCN_OID_ENHANCED_KEY_USAGE, StringComparison.OrdinalIgnoreCase) == 0)
				{
					// Specifies the corresponding key usage of the enhanced key usage extension.
					X509EnhancedKeyUsageExtension enhancedKeyUsage = new X509EnhancedKeyUsageExtension();
					enhancedKeyUsage.CopyFrom(extension);
					OidEnumerator oidEnumerator = enhancedKeyUsage.EnhancedKeyUsages.GetEnumerator();
					// Each purpose OID listed in the enhanced key usage extension is tested in
					// turn.
					while (oidEnumerator.MoveNext())
					{
						Oid oid = oidEnumerator.Current;
						if (string.Compare(oid.Value, CertificateExtensionHelper.XCN_OID_KEY_USAGE, StringComparison.OrdinalIgnoreCase) == 0)
						{
							X509KeyUsageExtension keyUsage = new X509KeyUsageExtension();
							keyUsage.CopyFrom(extension);
							// This branch assigns rather than merges, so flags gathered from
							// earlier purposes in this loop are replaced.
							roles = keyUsage.KeyUsages;
						}
						else if ((string.Compare(oid.Value, CertificateExtensionHelper.XCN_OIDEX_KP_CTL_USAGE_SIGNING, StringComparison.OrdinalIgnoreCase) == 0)
							|| (string.Compare(oid.Value, CertificateExtensionHelper.XCN_OIDEX_KP_DOCUMENT_SIGNING, StringComparison.OrdinalIgnoreCase) == 0)
							|| (string.Compare(oid.Value, CertificateExtensionHelper.XCN_OIDEX_PKIX_KP_CODE_SIGNING, StringComparison.OrdinalIgnoreCase) == 0))
						{
							// Example: an extension listing only the code signing purpose turns
							// None into DigitalSignature; several matching purposes still add the
							// same single flag.
							roles |= X509KeyUsageFlags.DigitalSignature;
						}
					}
				}
			}

			// A certificate with neither extension, or with only unrelated purposes, yields None.
			return roles;
		}

		/// <summary>Gets the subject key identifier.</summary>
		/// <param name="certificate">Certificat à interroger</param>
		/// <returns>Id de sujet</returns>
		public static string GetSubjectKeyIdentifier(X509Certificate2 certificate)
		{
			// The empty string is both the value returned when nothing is found and the signal
			// below that the fallback is needed.
			string identifier = string.Empty;

			if ((certificate == null) || (certificate.Extensions == null) || (certificate.Extensions.Count <= 0))
			{
				return identifier;
			}

			// Any exception from parsing or from the public key computation is swallowed; the
			// method then returns whatever was set so far, possibly the empty string.
			try
			{
				X509ExtensionEnumerator extensionEnumerator = certificate.Extensions.GetEnumerator();
				while (extensionEnumerator.MoveNext())
				{
					X509Extension extension = extensionEnumerator.Current;
					if (string.Compare(extension.Oid.Value, CertificateExtensionHelper.XCN_OID_SUBJECT_KEY_IDENTIFIER, StringComparison.OrdinalIgnoreCase) == 0)
					{
						// The extension is rebuilt from its raw encoded bytes and critical flag so
						// that SubjectKeyIdentifier exposes the identifier as a hexadecimal
						// string.
						X509SubjectKeyIdentifierExtension ski = new X509SubjectKeyIdentifierExtension(new AsnEncodedData(extension.Oid, extension.RawData), extension.Critical);
						identifier = ski.SubjectKeyIdentifier;
						break;
					}
				}

				// With no subject key identifier extension, or an empty one, the identifier is
				// computed from the certificate's public key instead, so such a certificate still
				// gets a value.
				if (string.IsNullOrEmpty(identifier))
				{
					X509SubjectKeyIdentifierExtension ski = new X509SubjectKeyIdentifierExtension(certificate.PublicKey, true);
					identifier = ski.SubjectKeyIdentifier;
				}
			}
			catch (Exception)
			{
				// Nothing!
			}

			return identifier;
		}
		#endregion
	}
	#endregion
}
