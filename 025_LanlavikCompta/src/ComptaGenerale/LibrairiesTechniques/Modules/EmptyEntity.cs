/*
 * Data contract with no members; it serializes to an empty element.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules
{
    [DataContract]
    public class EmptyEntity
    {
    }
}
