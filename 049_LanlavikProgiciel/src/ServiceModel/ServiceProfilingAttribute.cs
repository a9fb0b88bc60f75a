namespace Lanlavik.Progiciel.ServiceModel
{
    using System;

    /// <summary>
    /// Marque une implémentation de service dont les opérations sont mesurées (profilage des appels)
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public sealed class ServiceProfilingAttribute : Attribute
    {
    }
}
