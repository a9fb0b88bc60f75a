/**
* Classe UI pour l'assistant de création d'une branche de programme de travail
* 
* @class      CreationBrancheProgTravailUI
*/
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Wizard model for creating a child branch of a work programme from a chosen worksheet.
    /// </summary>
    public class CreationBrancheProgTravailUI
    {
        /// <summary>
        /// Code du programme enfant
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Code de la feuille de travail choisie
        /// </summary>
        public string CodeFeuilleTrvSelectionnee { get; set; }

        /// <summary>
        /// Id de la feuille de travail choisie
        /// </summary>
        public Guid FeuilleTrvSelectionneeId { get; set; }

        /// <summary>
        /// Cle
        /// </summary>
        public Guid Key { get; set; }

        /// <summary>
        /// Libellé du programme enfant
        /// </summary>
        public string Libelle { get; set; }
    }
}
