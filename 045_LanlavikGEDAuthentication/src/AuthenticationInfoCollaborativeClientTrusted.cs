using System.Runtime.Serialization;

namespace Lanlavik.GED.Authentication
{
	/// <summary>
	/// Defines the trusted collaborative authentication information.
	/// </summary>
	[DataContract(Name = "AUTH_INFO_ETY_COLLA_CLT_TRUSTED", Namespace = "http://Lanlavik/GED/Authentication")]
    public sealed class AuthenticationInfoCollaborativeClientTrusted : AuthenticationInfo
    {
        /// <summary>
        /// Gets the type of authentication information.
        /// </summary>
        /// <value>A value that indicates the type of this authentication information.</value>
        public override AuthenticationInfoType Type { get { return AuthenticationInfoType.CollaborativeClientTrusted; } }

		/// <summary>
		/// Gets the member of current enterprise that wishes to be authenticated.
		/// </summary>
		/// <value>A string that contains the login name of the member of current enterprise that wishes to be authenticated.</value>
		[DataMember(Name = "USR_LOG", Order = 1, IsRequired = true)]        
        public string UserLogin { get; internal set; }
		
        /// <summary>
        /// Gets the Key used by GED to consider the client as a Trusted GED application.
        /// </summary>
        /// <value>A string that contains the trusted key of the caller that wishes to call trusted APIs.</value>
        /// <remarks>
        /// This property value must not be sent to clients through WCF.
        /// </remarks>
        [DataMember(Name = "TRUST_KEY", Order = 2, IsRequired = true)]
		public string TrustedKey { get; internal set; }

		/// <summary>
		/// Returns the string representation of this instance.
		/// </summary>
		/// <returns>The string representation of this instance.</returns>
		public override string ToString()
        {
            // Start from the base text so the type name comes before the login.
            var r = base.ToString();

            // The login is written as it stands; a null login gives "[UserLogin=]".
            r += string.Format(" [UserLogin={0}]", UserLogin);

            // The trust key grants trusted access, so only its presence is recorded. A key that is
            // null, empty or only whitespace adds nothing at all.
            if (!string.IsNullOrWhiteSpace(TrustedKey))
            {
                // The fixed marker keeps the trust key out of any log or trace that calls
                // ToString.
                r += string.Format(" [TrustedKey=<Filled>]");
            }

            return r;
        }
    }
}
