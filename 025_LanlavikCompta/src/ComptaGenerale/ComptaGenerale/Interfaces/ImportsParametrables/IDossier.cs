using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Ligne de correspondance propre à un dossier : dossier, interface du dossier et ordre.
    /// </summary>
    public interface IDossier
    {
        /// <summary> Identifiant du dossier. </summary>
        Guid DossierId { get; set; }

        /// <summary> Identifiant de l'interface du dossier. </summary>
        Guid InterfaceDossierId { get; set; }

        /// <summary> Ordre de la ligne. </summary>
        int ordre { get; set; }
    }
}
