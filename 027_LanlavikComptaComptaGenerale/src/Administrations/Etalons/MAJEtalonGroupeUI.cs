using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Classe d'échange avec le cf pour la mise a jour des dossiers d'etalon
    /// </summary>
    public class MAJEtalonGroupeUI
    {
        /// <summary>
        /// Contient la liste des liens portant sur un dossier étalon
        /// </summary>
        public List<LienDossierEtalonUI> ListeLienDossierEtalon { get; set; }

        /// <summary>
        /// Contient la liste des liens portant sur un dossier d'entreprise
        /// </summary>
        public List<DossierCodeIdentifiantUI> ListeEntreprise { get; set; }
    }
}
