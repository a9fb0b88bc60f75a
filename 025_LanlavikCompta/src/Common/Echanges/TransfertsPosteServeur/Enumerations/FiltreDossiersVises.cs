using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Critères de sélection des dossiers visés par une action de transfert ; un critère non renseigné
    /// est pris dans les préférences du poste.
    /// </summary>
    public class FiltreDossiersVises
    {
        /// <summary>
        /// Types de dossier visés (ils se combinent).
        /// </summary>
        public TypeDossierSauvegarde TypeDossier { get; set; }

        /// <summary>
        /// Seulement les dossiers modifiés depuis leur dernier transfert.
        /// </summary>
        public bool? DossiersModifiesSuiteDernierTransfert { get; set; }

        /// <summary>
        /// Dossiers ayant une demande de travaux poste.
        /// </summary>
        public bool? DossiersDemandePoste { get; set; }

        /// <summary>
        /// Dossiers ayant une demande de travaux bureau.
        /// </summary>
        public bool? DossiersDemandeBureau { get; set; }

        /// <summary>
        /// Dossiers ayant une demande de travaux atelier.
        /// </summary>
        public bool? DossiersDemandeAtelier { get; set; }
    }
}
