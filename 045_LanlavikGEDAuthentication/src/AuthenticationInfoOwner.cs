using System.Runtime.Serialization;

namespace Lanlavik.GED.Authentication
{
	/// <summary>
	/// Defines the owner authentication information.
	/// </summary>
	[DataContract(Name = "AUTH_INFO_ETY_OWNER", Namespace = "http://Lanlavik/GED/Authentication")]
    public sealed class AuthenticationInfoOwner : AuthenticationInfo
    {
		/// <summary>
		/// Gets the type of authentication information.
		/// </summary>
		/// <value>A value that indicates the type of this authentication information.</value>
		public override AuthenticationInfoType Type { get { return AuthenticationInfoType.Owner; } }

		/// <summary>
		/// Gets the member of current enterprise that wishes to be authenticated.
		/// </summary>
		/// <value>A string that contains the login name of the member of current enterprise that wishes to be authenticated.</value>
		[DataMember(Name = "USR_LOG", Order = 1, IsRequired = true)]        
        public string UserLogin { get; internal set; }

		/// <summary>
		/// Gets the user's password.
		/// </summary>
		/// <value>A string that contains the password of the owner that wishes to be authenticated.</value>
		/// <remarks>
		/// This property value must not be sent to clients through WCF.
		/// </remarks>
		[DataMember(Name = "USR_PASS", Order = 2, IsRequired = true)]
        public string UserPass { get; internal set; }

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

            // Only the presence of a password is reported, never its value. A password that is
            // null, empty or only whitespace leaves out the marker entirely, so logs can tell a
            // missing password from a supplied one.
            if (!string.IsNullOrWhiteSpace(UserPass))
            {
                // The fixed marker keeps the secret out of any log or trace that calls ToString.
                r += string.Format(" [UserPass=<Filled>]");
            }

            return r;
        }
    }
}
