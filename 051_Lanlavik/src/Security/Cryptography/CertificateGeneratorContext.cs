namespace Lanlavik.Security.Cryptography
{
	using System;
	using System.Globalization;
	using System.Security;

	#region CertificateGeneratorContext

	/// <summary>
	/// Paramètres de création d'un certificat auto-signé.<br /><br />
	/// Toutes les propriétés sont facultatives, à l'exceptions du mot de passe et
	/// des dates de validité, qui doivent être non null ou non invalide pour ces deux dernières.
	/// </summary>
	public class CertificateGeneratorContext
	{
		/// <summary>Nom complet du sujet du certificat à créer</summary>
		/// <value>Nom complet du sujet du certificat à créer (CN).</value>
		/// <returns>Nom complet du sujet du certificat à créer.</returns>
		/// <remarks>Nom du sujet doit respecter le format X.500. Par exemple : CN=Cryptography,O=MS,C=US</remarks>
		public string CertificateName { get; set; }

		/// <summary>Mot de passe du certificat à créer.</summary>
		/// <value>Mot de passe du certificat à créer (PFX).</value>
		/// <returns>Mot de passe du certificat à créer.</returns>
		public SecureString Password { get; set; }

		/// <summary>Nom convivial du certificat (facultatif).</summary>
		/// <value>Nom convivial du sujet du certificat à créer (facultatif).</value>
		/// <returns>Nom convivial du sujet du certificat à créer (facultatif).</returns>
		public string FriendlyName { get; set; }

		/// <summary>
		/// Taille de la paire de clés du certificat à créer.
		/// </summary>
		public KeySize KeySize { get; set; }

		/// <summary>
		/// Identificateur de l'algorithme de chiffrement utilisé pour créer la signature du certificat.
		/// </summary>
		public AlgorithmId? AlgorithmId { get; set; }

		/// <summary>
		/// Date de validité du certificat à créer (début).<br />
		/// </summary>
		public DateTime StartValidateDate { get; set; }

		/// <summary>
		/// Date de validité du certificat à créer (fin).<br />
		/// </summary>
		public DateTime EndValidateDate { get; set; }

		/// <summary>Code pays.</summary>
		/// <value>Code pays Alpha 2.</value>
		public string Country { get; set; }

		/// <summary>Courriel de l'utilisateur à qui appartient le certificat.</summary>
		/// <value>Courriel du sujet du certificat à créer.</value>
		/// <returns>Courriel du sujet du certificat à créer.</returns>
		public string EmailAddress { get; set; }

		/// <summary>Constructeur par défaut. Initialise les champs par values par défaut.</summary>
		public CertificateGeneratorContext()
		{
			// Defaults here are chosen so that Control fails on them: an empty name and a null
			// password are both rejected.
			this.CertificateName = string.Empty;
			this.Password = null;
			// Size1024 is the default key size; AlgorithmId stays null, so the 512-bit check in
			// Control does not apply by default.
			this.KeySize = KeySize.Size1024;
			// MinValue stands for "not set"; Control skips the date order check while either date
			// still holds it.
			this.StartValidateDate = DateTime.MinValue;
			this.EndValidateDate = DateTime.MinValue;
			// The default country is the two-letter name of the fr-fr culture, upper-cased: "fr"
			// becomes "FR", which has the two characters Control requires.
			this.Country = new CultureInfo("fr-fr").TwoLetterISOLanguageName.ToUpperInvariant();
			this.EmailAddress = string.Empty;
		}

		/// <summary>
		/// Contrôle logique des informations de création du certificat auto-signé.<br />
		/// <note>Propriétés concernées : CertificateName, Password, StartValidateDate et EndValidateDate, Country, KeySize.</note>
		/// </summary>
		/// <exception cref="CertificateException">Si une erreur est détectée.
		/// <note>Code d'erreur disponibles IO.Security.Certificate.noSelfSignedCertificateWithoutName, IO.Security.Certificate.noSelfSignedCertificateWithoutPwd,
		/// IO.Security.Certificate.noSelfSignedCertificateWithoutVoidPwd, IO.Security.Certificate.noSelfSignedCertificateWithBadDates,
		/// IO.Security.Certificate.noSelfSignedCertificateWithBadCountryCode, IO.Security.Certificate.noSelfSignedCertificateWithSize512AndSHAUpTo256</note>
		/// </exception>
		public void Control()
		{
			// The checks run in a fixed order and the first failure throws, so only one error code
			// is reported per call.
			if (string.IsNullOrEmpty(this.CertificateName))
			{
				// Nom du sujet du certificat invalide ou non défini
				throw new CertificateException("IO.Security.Certificate.noSelfSignedCertificateWithoutName");
			}

			// Null is tested before Length is read, so the next check never dereferences a null
			// password.
			if (this.Password == null)
			{
				// Mot de passe du certificat PFX invalide ou non défini
				throw new CertificateException("IO.Security.Certificate.noSelfSignedCertificateWithoutPwd");
			}

			// At least 6 characters are needed: a 5-character password fails and a 6-character one
			// passes.
			if (this.Password.Length < 6)
			{
				// Longueur du mot de passe du certificat PFX inférieure à 6 caractères
				throw new CertificateException("IO.Security.Certificate.noSelfSignedCertificateWithoutVoidPwd");
			}

			// Only the date parts are compared, so a start and an end on the same day fail even
			// when their times differ; an unset date skips this check.
			if ((this.StartValidateDate != DateTime.MinValue) &&
				(this.EndValidateDate != DateTime.MinValue) &&
				(this.StartValidateDate.Date >= this.EndValidateDate.Date))
			{
				// Date de valididté du certificat invalide
				throw new CertificateException("IO.Security.Certificate.noSelfSignedCertificateWithBadDates");
			}

			// A null or empty country is allowed; any other value must be exactly CountryLenght
			// (2) characters, so "FRA" fails.
			if (!string.IsNullOrEmpty(this.Country) && (this.Country.Length != CertificateGeneratorContext.CountryLenght))
			{
				// Code pays invalide
				throw new CertificateException("IO.Security.Certificate.noSelfSignedCertificateWithBadCountryCode");
			}

			// A 512-bit key is refused only with SHA-384 or SHA-512 signatures; with no algorithm
			// set, any key size passes.
			if ((KeySize == KeySize.Size512) &&
				this.AlgorithmId.HasValue &&
				((this.AlgorithmId.Value == Lanlavik.Security.Cryptography.AlgorithmId.RsaSha384) ||
				(this.AlgorithmId.Value == Lanlavik.Security.Cryptography.AlgorithmId.RsaSha512)))
			{
				// Tailles incompatible entre la taille de la paire de clés du certificat et le chffrement utilisé pour la signature
				throw new CertificateException("IO.Security.Certificate.noSelfSignedCertificateWithSize512AndSHAUpTo256");
			}
		}

		/// <summary>Constante représentant le nombre de caractères d'un code pays.</summary>
		private const int CountryLenght = 2;
	}
	#endregion
}
