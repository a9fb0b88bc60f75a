/*
 * Client-side pilots that run a harmonisation and handle its end. Each subclass supplies one of
 * the executable providers, giving it the Notifiable created by the base class. The base class
 * routes both normal completion and exceptions into TerminerTraitement. That method stops the
 * notifiable, keeps the per-dossier reports and clears the static
 * ExecutableHarmonisation.DicSauvegardeDossier. The multi-dossier pilots also re-enter the current
 * dossier after finishing, and the list pilot calls LancerEntreeHorsDossier before executing.
 */
using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Notify;
using Lanlavik.Progiciel.Data.Treatment;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    /// <summary>
    /// Pilote Harmonisation client basique
    /// </summary>
    public abstract class PiloteHarmonisationClientBase : PiloteNotifieurExecutableBase<NotifiableHarmonisation, NotificationHarmonisation>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        protected PiloteHarmonisationClientBase()
            : base(Guid.NewGuid())
        {
        }

        #region Propriété Rapport

        /// <summary>
        /// Liste des rapports de notification pour chaque dossier : cette liste ne contient pas le rapport général 
        /// </summary>
        public List<TreatmentReport> ListeRapportResultat { get; private set; }
  
        #endregion

        /// <summary>
        /// Creates the NotifiableHarmonisation that subclasses pass to their provider, so progress
        /// and reports collect in this instance.
        /// </summary>
        protected override INotifiable<NotificationHarmonisation> CreerNotifiable()
        {
            return new NotifiableHarmonisation();
        }

        /// <summary>
        /// Normal completion path: the base hook runs first, then the shared end-of-treatment
        /// steps.
        /// </summary>
        protected override void ApresExecutionDerivee()
        {
            base.ApresExecutionDerivee();
            TerminerTraitement();
        }

        /// <summary>
        /// Exception path: base handling and OnFinish run first. The finally block makes sure
        /// TerminerTraitement still runs if either of them throws, so the static dictionary is
        /// cleared and the overrides still re-enter the dossier.
        /// </summary>
        protected override void ComportementSurException(Exception e)
        {
            try
            {
                base.ComportementSurException(e);
                Notifiable.OnFinish();
            }
            finally
            {
                TerminerTraitement();
            }
        }

        /// <summary>
        /// The error notification reflects the notifiable's state at the moment of failure.
        /// </summary>
        protected override NotificationHarmonisation ObtenirNotificationErreur()
        {
            return Notifiable.CreerNotificationCourante();
        }

        /// <summary>
        /// Shared by the success and exception paths. Overrides call this base first, then add
        /// their own dossier re-entry. ListeRapportResultat stays null until this runs.
        /// </summary>
        protected virtual void TerminerTraitement()
        {
            Notifiable.Stop();
            ListeRapportResultat = Notifiable.ListeRapportTraites;
           
            // DicSauvegardeDossier is static, so without this a later run would still find the
            // entries of this one.
            ExecutableHarmonisation.DicSauvegardeDossier.Clear();
        }
    }


    /// <summary>
    /// Pilote Harmonisation dossier courant
    /// </summary>
    public class PiloteHarmonisationDossier : PiloteHarmonisationClientBase
    {

        #region Constructeur
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="scenario"></param>
        public PiloteHarmonisationDossier(Guid dossierId, ScenarioHarmonisation scenario)
            
        {
            (this.DossierId, this.Scenario) = (dossierId, scenario);
        }
        #endregion

        public Guid DossierId { get; private set; }

        public ScenarioHarmonisation Scenario { get; private set; }

        #region Propriété Rapport

        /// <summary>
        /// RapportTraitement de traitement de la notification courante.
        /// </summary>
        public TreatmentReport RapportTraitementResultat
        {
            // Read live from the notifiable on every access rather than stored.
            get { return Notifiable.RapportTraitementCourant; }
        }

        #endregion

        /// <summary>
        /// The single-dossier provider returns null when the dossier does not load or nothing is
        /// enabled.
        /// </summary>
        protected override IExecutableProvider ObtenirFournisseurExecutable()
        {
            return new FournisseurExecutableHarmoniserDossier(this.DossierId, Scenario, Notifiable);
        }
    }

    /// <summary>
    /// Pilote Harmonisation liste de dossiers
    /// </summary>
    public class PiloteHarmonisationListeDossier : PiloteHarmonisationClientBase
    {

        #region Constructeur
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="dossierCourantId"></param>
        /// <param name="listeDossierId"></param>
        /// <param name="scenario"></param>
        public PiloteHarmonisationListeDossier(Guid dossierCourantId, List<Guid> listeDossierId, ScenarioHarmonisation scenario)
            
        {
            (this.DossierCourantId, this.ListeDossierId, this.Scenario) = (dossierCourantId, listeDossierId, scenario);
        }
        #endregion

        /// <summary>
        /// Not passed to the provider. It is used only to re-enter this dossier once the treatment
        /// ends.
        /// </summary>
        public Guid DossierCourantId { get; private set; }

        public List<Guid> ListeDossierId { get; private set; }

        public ScenarioHarmonisation Scenario { get; private set; }

        protected override IExecutableProvider ObtenirFournisseurExecutable()
        {
            return new FournisseurExecutableHarmoniserListeDossier(ListeDossierId, Scenario, Notifiable);
        }

        /// <summary>
        /// Calls the base hook first, then asks the helper to leave the dossier entry before the
        /// multi-dossier run.
        /// </summary>
        protected override void AvantExecutionDerivee()
        {
            // Lance le traitement : cela retourne une liste de pré-chargements
            base.AvantExecutionDerivee();

            HarmonisationDossierClientHelper.Instance.LancerEntreeHorsDossier();
        }

        /// <summary>
        /// Because TerminerTraitement also runs from the exception path, the current dossier is
        /// re-entered with a classic entry after a failure as well.
        /// </summary>
        protected override void TerminerTraitement()
        {
            base.TerminerTraitement();

            // Lance le traitement : cela retourne une liste de pré-chargements
            HarmonisationDossierClientHelper.Instance.LancerEntreeDossier(DossierCourantId, TypeEntreeDossier.EntreeClassique);
        }
    }


    /// <summary>
    /// Harmonisation plusieurs dossiers pour une entré dossier considerant le dossier courant
    /// </summary>
    public class PiloteHarmonisationEntreeDossier : PiloteHarmonisationClientBase
    {

        #region Constructeur
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="dossierCourantId"></param>
        /// <param name="dicDossierScenarios"></param>
        public PiloteHarmonisationEntreeDossier(Guid dossierCourantId, Dictionary<Guid, List<ScenarioHarmonisation>> dicDossierScenarios)
        {
            (this.DossierCourantId, this.DicDossierScenarios) = (dossierCourantId, dicDossierScenarios);
        }
        #endregion

        public Guid DossierCourantId { get; private set; }

        public Dictionary<Guid, List<ScenarioHarmonisation>> DicDossierScenarios { get; private set; }

        protected override IExecutableProvider ObtenirFournisseurExecutable()
        {
            return new FournisseurExecutableHarmoniserEntreeDossier(DossierCourantId, DicDossierScenarios, Notifiable);
        }

        /// <summary>
        /// Same re-entry as the list pilot. This pilot makes no call to LancerEntreeHorsDossier
        /// before executing.
        /// </summary>
        protected override void TerminerTraitement()
        {
            base.TerminerTraitement();

            // Lance le traitement : cela retourne une liste de pré-chargements
            HarmonisationDossierClientHelper.Instance.LancerEntreeDossier(DossierCourantId, TypeEntreeDossier.EntreeClassique);
        }
    }
}
