using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    /// <summary>
    /// Mouvement pris en compte par le lettrage (manuel, automatique ou calculé).
    /// </summary>
    public interface IMvtLettrage
    {
        /// <summary> Identifiant du mouvement. </summary>
        Guid Id { get; }

        /// <summary> Date de pièce du mouvement. </summary>
        DateTime? DatePiece { get; }

        /// <summary> Solde du mouvement (débit moins crédit). </summary>
        decimal Solde { get; }
    }
}
