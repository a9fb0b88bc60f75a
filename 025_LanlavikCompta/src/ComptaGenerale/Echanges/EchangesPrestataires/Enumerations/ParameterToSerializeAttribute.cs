using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Marque un paramètre du constructeur à sérialiser avec l'objet qui le reçoit.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
    public sealed class ParameterToSerializeAttribute : Attribute
    {
    }
}
