/*
 * Plain holder pairing a dossier code and a bank with an error code, all kept as unchecked
 * strings.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    public class ErreurConnexionBanque
    {
        #region Propriétés
        public string CodeDossier { get; set; }
        public string Banque { get; set; }
        public string CodeErreur { get; set; } 
        #endregion
    }
}
