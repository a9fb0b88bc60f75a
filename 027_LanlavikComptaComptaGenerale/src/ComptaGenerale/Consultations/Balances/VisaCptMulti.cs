using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Typage pour le paramètre TypeActionVisaCptMulti
    /// </summary>
    public class VisaCptMulti 
    {
        /// <summary>
        /// Wrapped in a class so the action type can be passed as a single typed parameter object.
        /// </summary>
        public TypeActionVisaCptMulti TypeActionVisaCptMulti { get; set; }
    }
}
