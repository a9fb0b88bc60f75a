using System;
using System.IO;
using Lanlavik.Data.Internal;

namespace Lanlavik.Data.IO
{
    /// <summary>
    /// Opérations sur les répertoires qui rendent leurs erreurs dans un résultat métier.
    /// </summary>
    public static class DirectoryInfoHelper
    {
        /// <summary>
        /// Crée le répertoire s'il n'existe pas.
        /// </summary>
        public static BusinessResult CreateDirectory(string path)
        {
            BusinessResult result = new BusinessResult();
            try
            {
                Directory.CreateDirectory(path);
            }
            catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException || exception is ArgumentException || exception is NotSupportedException)
            {
                result.AddError(BusinessErrorKinds.IORef.CreateIOError, ResourceTypes.Framework, "IO.DirectoryInfoHelper.CreateError", path, exception.Message);
            }
            return result;
        }
    }
}
