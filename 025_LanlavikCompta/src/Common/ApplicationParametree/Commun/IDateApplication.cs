using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Élément du paramétrage qui s'applique à partir d'une date de début d'application.
    /// </summary>
    public interface IDateApplication
    {
        /// <summary>
        /// Date de début d'application de l'élément.
        /// </summary>
        DateTime? DateDebutApplication { get; set; }
    }
}
