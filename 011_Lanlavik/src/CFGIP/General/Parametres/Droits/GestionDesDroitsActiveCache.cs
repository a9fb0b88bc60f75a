/*
 * Carries a single boolean, Active, inside a data contract.
 */
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{   
    [DataContract]
    public class GestionDesDroitsActiveCache
    {
        public bool Active { get; set; }
    }
}
