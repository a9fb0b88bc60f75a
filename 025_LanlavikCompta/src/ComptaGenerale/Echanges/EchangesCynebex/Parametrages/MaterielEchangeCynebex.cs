/*
 * Runs one step of a Cynebex exchange through DataTransferTreatment. The four constructors match
 * the base combinations with or without an updater and a controller, and each stores the
 * definition for Execute to read. Execute does nothing when the definition flags a blocking
 * critical error. Otherwise it first publishes TraitementEnCours as a notification when that text
 * is set, then hands over to the base processing.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages
{
    public class MaterielEchangeCynebex : DataTransferTreatment<NotificationEchangesPrest>
    {
        #region Propriétés
        /// <summary>
        /// Label announced before the step runs. Null or empty means no notification is sent.
        /// </summary>
        public string TraitementEnCours { get; set; } 

        /// <summary>
        /// Read on every Execute call. If one definition object is passed to several treatments, an
        /// error flag set during one step stops each later step that shares it.
        /// </summary>
        protected DefinitionEchangeCynebex Definition { get; private set; }
        #endregion
        #region Constructeur
        public MaterielEchangeCynebex(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferIntegrator integrator, DefinitionEchangeCynebex definition) : base(container, extractor, integrator)
        {
            Definition = definition;
        }

        public MaterielEchangeCynebex(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferController controller, IDataTransferIntegrator integrator, DefinitionEchangeCynebex definition) : base(container, extractor, controller, integrator)
        {
            Definition = definition;
        }

        public MaterielEchangeCynebex(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferUpdater updater, IDataTransferIntegrator integrator, DefinitionEchangeCynebex definition) : base(container, extractor, updater, integrator)
        {
            Definition = definition;
        }

        public MaterielEchangeCynebex(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferUpdater updater, IDataTransferController controller, IDataTransferIntegrator integrator, DefinitionEchangeCynebex definition) : base(container, extractor, updater, controller, integrator)
        {
            Definition = definition;
        }
        #endregion
        #region Methodes

        public override void Execute()
        {
            // When the flag is set, both the notification and base.Execute are skipped, so this
            // step neither reports nor transfers anything.
            if (!Definition.ErreurCritiqueBloquantTraitement)
            {
                if (!StringHelper.IsNullOrEmpty(TraitementEnCours)){
                    // Sent before base.Execute, so listeners receive the label before the base
                    // processing starts.
                    Notifiable.OnNext(new NotificationEchangesPrest{Message = TraitementEnCours});
                }
                base.Execute();
            }
            
        }
        #endregion
    }
}
