using Lanlavik.Compta.Common.ApplicationParametree.Commun;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Values are fixed numbers. Inconnu = 0 is what an unset field holds, which is distinct from
    /// Aucun.
    /// </summary>
    public enum EnumTypeReclassement
    {
        /// <summary>
        /// Type de reclassement inconnu
        /// </summary>
        Inconnu = 0,
        /// <summary>
        /// Pas de reclassement
        /// </summary>
        Aucun = 1,
        /// <summary>
        /// Reclassement en classe
        /// </summary>
        Classe = 2,
        /// <summary>
        /// Reclassement en nuple
        /// </summary>
        Nuple = 3,
        /// <summary>
        /// Reclassement en classe-nuple
        /// </summary>
        ClasseEtNuple = 4,
        /// <summary>
        /// Reclassement manuel par les données de la liste
        /// </summary>
        ManuellementParDonneesDeLaListe = 5
    }
}
