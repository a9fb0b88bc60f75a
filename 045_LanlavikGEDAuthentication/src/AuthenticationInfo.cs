using System.Diagnostics;
using System.Runtime.Serialization;

namespace Lanlavik.GED.Authentication
{
	/// <summary>
	/// Defines known type of authentication information.
	/// </summary>
	public enum AuthenticationInfoType
    {
        /// <summary>
        /// Authentication as a GED owner.
        /// </summary>
        Owner,

        /// <summary>
        /// Authentication as a GED collaborative client.
        /// </summary>
        CollaborativeClient,

        /// <summary>
        /// Authentication as a GED trusted collaborative client.
        /// </summary>
        /// <remarks>
        /// Trusted collaborative clients are trusted applications that process collaborative rights on GED documents.
        /// In order to do so, optimized processes (pre-processing of documents verification) must be turned off as it is the trusted application that will take care of pre-validation.
        /// </remarks>
        CollaborativeClientTrusted
    }

	/// <summary>
	/// Defines the base authentication information.
	/// </summary>
	[DataContract(Name = "AUTH_INFO_ETY", Namespace = "http://Lanlavik/GED/Authentication")]
    [KnownType(typeof(AuthenticationInfoCollaborativeClient))]
    [KnownType(typeof(AuthenticationInfoCollaborativeClientTrusted))]
    [KnownType(typeof(AuthenticationInfoOwner))]
    [DebuggerDisplay("{GetDebuggerDisplay()}")]
    public abstract class AuthenticationInfo
    {
		/// <summary>
		/// Gets the type of authentication information.
		/// </summary>
		/// <value>A value that indicates the type of this authentication information.</value>
		public abstract AuthenticationInfoType Type { get; }

        /// <summary>
        /// Shown as the debugger value for this type and its subclasses, so the watch window shows
        /// only the concrete class name and never a login, password or key.
        /// </summary>
        private string GetDebuggerDisplay()
        {
            // A format with a single placeholder yields just the concrete type name, for example
            // "AuthenticationInfoOwner".
            return string.Format("{0}", GetType().Name);
        }

        /// <summary>
        /// Returns the string representation of this instance.
        /// </summary>
        /// <returns>The string representation of this instance.</returns>
        public override string ToString()
        {
            // Starting from null is harmless, because C# string concatenation treats null as
            // empty; the result therefore always begins with a space.
            var r = (string)null;

            // Derived types append their own fields after this prefix, for example "
            // [TypeName=AuthenticationInfoOwner] [UserLogin=jdoe]".
            r += string.Format(" [TypeName={0}]", GetType().Name);

            return r;
        }
    }
}
