using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Attribute utilisé pour donner le type de l'application que le service est sensé fournir.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ServiceApplicationAttribute : Attribute
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="serviceApplicationType">Type de l'application fournie par le service</param>
        public ServiceApplicationAttribute(Type serviceApplicationType)
        {
            // No null check: an attribute declared with a null type yields a null
            // ServiceApplicationType.
            ServiceApplicationType = serviceApplicationType;
        }

        /// <summary>
        /// Type de l'application fournie par le service
        /// </summary>
        public Type ServiceApplicationType { get; private set; }
    }
}
