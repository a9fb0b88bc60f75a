using System;
namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Classe représentant le Millesime
    /// </summary>
    public class Millesime
    {
        /// <summary>
        /// Date de début du millésime
        /// </summary>
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Identifiant du millésime
        /// </summary>
        public Guid Id { get; set; }
    }
}
