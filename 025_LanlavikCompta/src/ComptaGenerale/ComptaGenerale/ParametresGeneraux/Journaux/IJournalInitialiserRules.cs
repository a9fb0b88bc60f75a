using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Données d'un journal renseignées par les règles de création par défaut.
    /// </summary>
    public interface IJournalInitialiserRules
    {
        /// <summary> Classe du journal. </summary>
        ClasseEcriture ClasseEcriture { get; set; }

        /// <summary> Date de clôture du journal. </summary>
        DateTime DateCloture { get; set; }

        /// <summary> Est Arrêt Date Echeance. </summary>
        bool EstArretDateEcheance { get; set; }

        /// <summary> Est Arrêt Date Facture. </summary>
        bool EstArretDateFacture { get; set; }

        /// <summary> Est Arrêt No Pièce. </summary>
        bool EstArretNoPiece { get; set; }

        /// <summary> Est Incrément No Pièce. </summary>
        bool EstIncrementNoPiece { get; set; }

        /// <summary> Est Mensuel. </summary>
        bool EstMensuel { get; set; }
    }
}
