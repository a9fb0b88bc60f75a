/*
 * Extends the base V13 file extractor so that, when the first extraction call leaves the container
 * empty, a "first record absent" notification is sent to the report observer. A flag marks that
 * first pass, and derived classes can re-arm it.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Extracteurs
{
    /// <summary>
    /// Extracteur du fichier informations génériques des prestataires au format 13
    /// </summary>
    public class ExtracteurFichierFormatV13EchangePrest : ExtracteurFichierEchangePrestBase<DefinitionFormatV13EchangePrest>
    {
        #region Membres
        /// <summary>
        /// True until the first Extract call returns; RazPremierPassage sets it back.
        /// </summary>
        private bool _premierPassage = true;
        #endregion

        #region Constructeurs
        public ExtracteurFichierFormatV13EchangePrest(FournisseurSupportFichierDonneesEchangePrest source, DefinitionFormatV13EchangePrest definition)
            : base(source, definition)
        {
        }
        #endregion

        #region Méthodes publiques
        public override bool Extract(IDataTransferContainer container)
        {
            // Base extraction runs first so the emptiness check sees what it loaded.
            bool flag = base.Extract(container);

            // A null container sends no notification, yet still clears the flag below.
            if (container != null && _premierPassage && !EstConteneurAlimente(container))
            {
                //Lancement d'une notification sur l'absence du premier enregistrement
                NotificationEchangesPrest notif = new NotificationEchangesPrest();
                notif.DetailRapportConcept = new DetailRapportConcept();
                notif.DetailRapportConcept.TypeNotification = TypeNotification.PremierEnregistrementAbsent;

                //Notification du rapport
                Notifiable.OnNext(notif);
            }

            // Cleared whatever the outcome, so later empty calls never notify.
            _premierPassage = false;
            return flag;
        }
        #endregion

        #region Méthodes protégées
        /// <summary>
        /// Re-arms the empty-first-record check for a new extraction run.
        /// </summary>
        protected void RazPremierPassage()
        {
            _premierPassage = true;
        }
        #endregion

    }
}
