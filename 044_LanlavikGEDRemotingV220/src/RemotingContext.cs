/*
 * Carries connection details for remote calls (domain, data set, credentials, token, application
 * radical) and exposes one static Current instance. Each public constructor chains down to the
 * seven-argument one, which first calls the private parameterless constructor to set ContextType
 * to Default. Current is created lazily as an empty default instance on first read, while its
 * internal setter only accepts a value when nothing is stored yet. An explicit context must
 * therefore be assigned before anything reads Current, or the assignment throws. ToString masks
 * the password and leaves out the access token.
 */
using System;
using Lanlavik.Runtime.Remoting;

namespace Lanlavik.GED.Remoting.V2_20
{
    [Serializable]
    public class RemotingContext : IRemotingContext
    {
		/// <summary>
		/// Static slot behind Current, shared by all code that reads or assigns Current.
		/// </summary>
		private static RemotingContext _current;

		internal RemotingContext(RemotingContextType contextType)
		{
			ContextType = contextType;
		}

        /// <summary>
        /// Used both by Current's lazy creation and as the first step of the seven-argument
        /// constructor.
        /// </summary>
        private RemotingContext() : this(RemotingContextType.Default)
        {
        }

        /// <summary>
        /// Passes null as the data set label.
        /// </summary>
        public RemotingContext(
            int domainId,
            string login,
            string password,
            string accessToken,
            string radicalApplication) : this(
                domainId,
                null,
                login,
                password,
                accessToken,
                radicalApplication)
        {
        }

        /// <summary>
        /// Passes null as the configuration type.
        /// </summary>
        public RemotingContext(
            int domainId,
            string dataSetLabel,
            string login,
            string password,
            string accessToken,
            string radicalApplication) : this(
            null,
            domainId,
            dataSetLabel,
            login,
            password,
            accessToken,
            radicalApplication)
        {
        }

        public RemotingContext(
            string configurationType,
            int domainId,
            string dataSetLabel,
            string login,
            string password,
            string accessToken,
            string radicalApplication) : this()
        {
            ConfigurationType = configurationType;
            DomainId = domainId;
            DataSetLabel = dataSetLabel;
            Login = login;
            Password = password;
            AccessToken = accessToken;
            RadicalApplication = radicalApplication;
        }

		public static RemotingContext Current
		{
			get
			{
                // The first read creates an empty instance, and after that the internal setter
                // always throws.
                if (_current == null)
                {
                    _current = new RemotingContext();
                }

                return _current;
			}
			internal set
			{
				// Replacement is refused once a value exists, whether assigned earlier or created
				// lazily by a read. Assigning null while empty leaves Current uninitialized.
				if (_current != null)
				{
					throw new InvalidOperationException("_current must be equals to null");
				}

				_current = value;
			}
		}

		/// <summary>
		/// Lets callers test for a context without triggering the lazy creation done by Current's
		/// getter.
		/// </summary>
		public static bool CurrentIsInitialized => _current != null;

		internal RemotingContextType ContextType { get; set; }

		public string ConfigurationType { get; set; }

        public string DataSetLabel { get; set; }

        public int DomainId { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }

        public string RadicalApplication { get; set; }

        public string AccessToken { get; set; }

        public override string ToString()
        {
            string returnValue = string.Empty;
            if (!string.IsNullOrWhiteSpace(ConfigurationType))
            {
                returnValue += $"|{nameof(ConfigurationType)}={ConfigurationType}";
            }
            // A DomainId of zero or below is treated as unset and omitted, for example when built
            // by the parameterless constructor.
            if (DomainId > 0)
            {
                returnValue += $"|{nameof(DomainId)}={DomainId}";
            }
            if (!string.IsNullOrWhiteSpace(DataSetLabel))
            {
                returnValue += $"|{nameof(DataSetLabel)}={DataSetLabel}";
            }
            if (!string.IsNullOrWhiteSpace(Login))
            {
                returnValue += $"|{nameof(Login)}={Login}";
            }
            // Only the presence of a password is shown. AccessToken has no branch here, so it is
            // never written.
            if (!string.IsNullOrWhiteSpace(Password))
            {
                returnValue += $"|{nameof(Password)}=<Filled>";
            }
            if (!string.IsNullOrWhiteSpace(RadicalApplication))
            {
                returnValue += $"|{nameof(RadicalApplication)}={RadicalApplication}";
            }
            return returnValue;
        }
    }
}
