namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    using System;

    /// <summary>
    /// Gestionnaire des intervalles du dossier et du dossier étalon.
    /// </summary>
    internal interface IIntervalleManager
    {
        /// <summary>
        /// Charge les intervalles étalons du dossier.
        /// </summary>
        void ChargerIntervallesEtalonsDuDossier();

        /// <summary>
        /// Charge les intervalles du dossier et de l'étalon.
        /// </summary>
        void ChargerIntervallesDossierEtEtalon();

        /// <summary>
        /// Donne l'identifiant de l'exercice.
        /// </summary>
        /// <returns>L'identifiant de l'exercice</returns>
        Guid ExerciceId();

        /// <summary>
        /// Donne l'identifiant du dossier.
        /// </summary>
        /// <returns>L'identifiant du dossier</returns>
        Guid DossierId();
    }
}
