/*
 * Data shapes for a list of violations, each holding a code and a message.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses
{
    public class ViolationContainer
    {
        public List<BusinessResultViolation> Errors { get; set; }
    }

    public class BusinessResultViolation
    {
        public string Code { get; set; }
        public string Message { get; set; }
    }
}
