using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs
{
    /// <summary>
    /// Classe de base des descripteurs conteneurs IPA
    /// </summary>
    public abstract class DescripteurConteneurIpaInterfaceBase:DescripteurConteneurEchangeBasique
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        protected DescripteurConteneurIpaInterfaceBase()
        {

          
        }


        /// <summary>
        /// Donne la colonne DomaineId de la DescriptionTableIpaInterface
        /// </summary>
        public DataColumn DonnerColonneDomaineId(string nomTable)
        {
            // Each lookup returns null when the table is absent. A table that is present but is
            // not a DescriptionTableIpaInterface makes the cast give null, and the call then
            // throws NullReferenceException.
            if (this.EstTablePresente(nomTable))
            {
                // The cast uses as, so the call depends on the table being an IPA interface
                // description.
                return (this.DonnerTable(nomTable) as DescriptionTableIpaInterface).DonnerColonneDomaineId();
            }

            return null;
           
        }

        /// <summary>
        /// Donne la colonne IpaInterfaceId de la DescriptionTableIpaInterface
        /// </summary>
        public DataColumn DonnerColonneIpaInterfaceId(string nomTable)
        {
            if (this.EstTablePresente(nomTable))
            {
                return (this.DonnerTable(nomTable) as DescriptionTableIpaInterface).DonnerColonneIpaInterfaceId();
            }

            return null;
        }

        /// <summary>
        /// Donne le nom du champ PerimetreId de la DescriptionTableIpaInterface
        /// </summary>
        public string DonnerNomChampPerimetreId(string nomTable)
        {
            // Returns the field name as a string, not a DataColumn, and returns null when the
            // table is absent.
            if (this.EstTablePresente(nomTable))
            {
                return (this.DonnerTable(nomTable) as DescriptionTableIpaInterface).DonnerNomChampPerimetreId();
            }

            return null;

        }
    }
}
