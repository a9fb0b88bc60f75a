/*
 * Holds document-management settings as eight plain strings. Nothing here parses or checks them,
 * so any format rules belong to the code that reads them.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.PublicationFichier
{
    public class ParametrageGed
    {
        public string DeplaceDoc { get; set; }

        public string CheminPere { get; set; }

        public string AClasser { get; set; }

        public string Cpta_gene { get; set; }

        public string Immo { get; set; }

        public string Emprunt { get; set; }

        public string Revision { get; set; }

        public string Pdf { get; set; }
    }
}
