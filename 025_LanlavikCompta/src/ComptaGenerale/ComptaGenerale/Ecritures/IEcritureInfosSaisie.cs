using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Informations de saisie d'une écriture.
    /// </summary>
    public interface IEcritureInfosSaisie
    {
        /// <summary> DateFacture. </summary>
        DateTime? DateFacture { get; set; }

        /// <summary> DateEcheance. </summary>
        DateTime? DateEcheance { get; set; }

        /// <summary> ModeReglementId. </summary>
        Guid? ModeReglementId { get; set; }

        /// <summary> EstSaisieLibLibre. </summary>
        bool EstSaisieLibLibre { get; set; }

        /// <summary> NoFacture. </summary>
        string NoFacture { get; set; }

        /// <summary> TypeDocument. </summary>
        TypeDocument? TypeDocument { get; set; }
    }
}
