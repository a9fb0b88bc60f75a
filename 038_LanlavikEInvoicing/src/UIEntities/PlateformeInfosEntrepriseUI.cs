/*
 * Bundles a PlateformeInfosEntreprise entity with a Siret string and several boolean status flags.
 * Every member is a settable property with no logic.
 */
using Lanlavik.EInvoicing.Entities.Plateforme;

namespace Lanlavik.EInvoicing.UIEntities
{
    public class PlateformeInfosEntrepriseUI
    {
        /// <summary>
        /// Nothing here initialises this reference, so callers may find it null.
        /// </summary>
        public PlateformeInfosEntreprise PlateformeInfosEntreprise { get; set; }

        public string Siret { get; set; }

        public bool EstPFDActive { get; set; }

        public bool DoitAfficherInvoiceSync { get; set; }

        public bool EstDossierLieElreNex { get; set; }

        public bool EstModuleEfactureActif { get; set; }

        public bool EstASupprimer { get; set; }

        public bool EstVersionFAH { get; set; }
    }
}
