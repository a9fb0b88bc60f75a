using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Champs d'une écriture et de ses mouvements laissés hors de la comparaison de deux écritures ; ils se combinent.
    /// </summary>
    [Flags]
    public enum ChampsAExclure
    {
        /// <summary>
        /// Aucun champ exclu.
        /// </summary>
        None = 0,

        CompteId = 1,

        EcriCompteContrepartieId = 2,

        EcriLibellePiece = 4,

        MasqueSaisieEcriId = 8,

        MontantDevise = 16,

        MvtCompteContrepartieId = 32,

        IndicAlimentationMouvement = 64
    }
}
