using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// UIEntity de l'étape des stocks de la clôture de l'exercice
    /// </summary>
    public class ClotureStocksUI
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Indique si le paramétrage des comptes de stocks est recopié
        /// </summary>
        public bool EstRecopieParamStocks { get; set; }
    }
}
