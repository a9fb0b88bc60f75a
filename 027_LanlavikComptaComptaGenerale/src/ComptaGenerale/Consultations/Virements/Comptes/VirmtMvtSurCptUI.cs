using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    /// <summary>
    /// UI des infos du Virement de Mvts
    /// </summary>
    public class VirmtMvtSurCptUI
    {

        /// <summary>
        /// Définit une clé unique
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Infos générales sur le virement de mvts
        /// </summary>
        public VirmtMvtSurCptInfoBase InfosBase { get; set; }

        /// <summary>
        /// Objet de Virement Od d'un virement de Mvts
        /// </summary>
        public VirmtMvtSurCptOD InfosVirOD { get; set; }

    }
}
