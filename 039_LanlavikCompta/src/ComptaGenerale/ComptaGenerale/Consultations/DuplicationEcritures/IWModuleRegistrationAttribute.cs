using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures
{
    /// <summary>
    /// Marque une classe de module à enregistrer auprès de l'application.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class IWModuleRegistrationAttribute : Attribute
    {
    }
}
