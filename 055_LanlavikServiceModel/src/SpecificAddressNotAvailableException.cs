using System;
namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Déclenche une exception si l'utilisateur a specifie une adresse dans des spécificités specifiques
    /// alors que celle-ci n'est pas disponible
    /// </summary>
    public class SpecificAddressNotAvailableException : Exception
    {
        /// <summary>
        /// <param name="message">Un message détaillant la spécificité en question</param>
        /// </summary>
        public SpecificAddressNotAvailableException(string message) : base(message) { }
    }
}
