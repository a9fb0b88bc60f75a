namespace Lanlavik.Security.Cryptography
{
    using System;
    using System.Runtime.Serialization;
    using System.Security;
    using Lanlavik;

    /// <summary>
    /// Exception liée à la sécurisation.
    /// </summary>
	[Serializable]
	public class CertificateException : Exception
	{
        /// <summary>
        /// Chemin du fichier certificat à l'origine de l'exception.
        /// </summary>
        public string CurrentFilePath { get; internal set; }

        /// <summary>
        /// Recherche d'un message pour une exception.
        /// </summary>
        /// <returns>Un message.</returns>
        public override string Message
        {
            get
            {
                return string.IsNullOrEmpty(CurrentFilePath) ? base.Message : GetMessage("IO.Security.Certificate.ExplainErrorWithFileName", CurrentFilePath);
            }
        }

        #region Constructeurs
        /// <summary>
        /// Initializes a new instance of the <see cref="CertificateException" /> class.
        /// </summary>
        public CertificateException()
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="CertificateException" /> class with a message for the framework resource error.
        /// </summary>
        /// <param name="idResourceError">id of the error resource</param>
        public CertificateException(string idResourceError)
            : base(GetMessage(idResourceError))
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="CertificateException" /> class with a message for the framework resource error.
        /// </summary>
        /// <param name="idResourceError">id of the error resource.</param>
        /// <param name="innerException">error inner exception.</param>
        public CertificateException(string idResourceError, Exception innerException) :
			base(GetMessage(idResourceError, innerException), innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CertificateException" /> class with serialized data.
		/// </summary>
		/// <param name="info">The object that holds the serialized object data.</param>
		/// <param name="context">The contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">The <paramparamref name="info" /> parameter is null.</exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">The class name is null or <see cref="P:System.Exception.HResult" /> is zero (0).</exception>
		protected CertificateException(
		  SerializationInfo info,
		  StreamingContext context) : base(info, context)
		{
        }
		#endregion
		/// <summary>
		/// When overridden in a derived class, sets the <see cref="T:System.Runtime.Serialization.SerializationInfo" /> with information about the exception.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">The <paramparamref name="info" /> parameter is a null reference.</exception>
		/// <PermissionSet>
		///   <IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="*AllFiles*" PathDiscovery="*AllFiles*" />
		///   <IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="UnmanagedCode" />
		///   <IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="SerializationFormatter" />
		///   <IPermission class="System.Diagnostics.PerformancePermission, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true" />
		/// </PermissionSet>
		[SecurityCritical]
		public override void GetObjectData(
		  SerializationInfo info,
		  StreamingContext context)
		{
			base.GetObjectData(info, context);
		}
        #region rechercher un message spécifique

        /// <summary>
        /// rechercher un message pour message dans le framework.
        /// </summary>
        /// <param name="resourceId">Id de la ressource demandée</param>
        /// <returns>Le message associé à la resource.</returns>
        public static string GetMessage(string resourceId)
        {
            if (string.IsNullOrEmpty(resourceId))
            {
                resourceId = "IO.Security.Certificate.DefaultError";
            }

            return FrameworkResources.Instance.GetString(resourceId);
        }

        /// <summary>
        /// Recherche un message pour une ressource framework avec une exception comme argument.
        /// </summary>
        /// <param name="resourceId">Id de la ressource.</param>
        /// <param name="innerException">Exception à décorer.</param>
        /// <returns>Le message résultant.</returns>
        public static string GetMessage(string resourceId, Exception innerException)
        {
            if (innerException != null && !string.IsNullOrEmpty(innerException.Message))
            {
                var args = new object[] { innerException.Message };
                return FrameworkResources.Instance.GetString(resourceId, args);
            }

            return FrameworkResources.Instance.GetString(resourceId, string.Empty);
        }

        /// <summary>
        /// Recherche un message pour une ressource framework auquel un argument est passé.
        /// </summary>
        /// <param name="resourceId">Id de la ressource.</param>
        /// <param name="arg">Argument à intégrer dans le message.</param>
        /// <returns>Le message formatté.</returns>
        public static string GetMessage(string resourceId, string arg)
        {
            var args = new object[] { arg };
            return FrameworkResources.Instance.GetString(resourceId, args);
        }

        /// <summary>
        /// Recherche un message pour une ressource framework auquel un ou plusieurs arguments sont passés.
        /// </summary>
        /// <param name="resourceId">Id de la ressource.</param>
        /// <param name="args">Arguments.</param>
        /// <returns>Le message formatté.</returns>
        public static string GetMessage(string resourceId, object[] args)
        {
            if (string.IsNullOrEmpty(resourceId))
            {
                resourceId = "IO.Security.Certificate.DefaultError";
            }

            return FrameworkResources.Instance.GetString(resourceId, args);
        }
        #endregion

    }
}
