using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data
{
    /// <summary>
    /// Levée quand la validation d'une vue échoue à la fin de son édition ; la vue reste en édition.
    /// </summary>
    [Serializable]
    public class ValidationViewException : Exception
    {
        [NonSerialized]
        private readonly BusinessResult _businessResult;

        public ValidationViewException()
        {
        }

        public ValidationViewException(string message)
            : base(message)
        {
        }

        public ValidationViewException(string message, BusinessResult businessResult)
            : base(message)
        {
            _businessResult = businessResult;
        }

        protected ValidationViewException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Résultat métier qui porte les violations de la validation, s'il est connu.
        /// </summary>
        public BusinessResult BusinessResult
        {
            get { return _businessResult; }
        }
    }
}
