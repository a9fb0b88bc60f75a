/*
 * Link part of a scenario favourite, identified by functional id, code and perimeter id.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    public class ScenarioActualisationLienFavori
    {
        public Guid IdFonctionnel { get; set; }

        public string Code { get; set; }

        public Guid PerimetreId { get; set; }
    }
}
