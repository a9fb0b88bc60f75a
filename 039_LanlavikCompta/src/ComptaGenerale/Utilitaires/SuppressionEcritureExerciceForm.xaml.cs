/*
 * Deletes the entries of one open exercice of the current dossier after the user confirms. The
 * exercice lookup is filtered to open exercices of that dossier; on OK with a selection, the
 * delete service runs on a worker thread while the UI thread polls it each second under a wait
 * dialog. A timeout raised on the worker is carried back and rethrown on the UI thread, where it
 * triggers another attempt until the retry counter runs out, and the final result is shown as
 * violations.
 */
using System;
using System.Threading;
using System.Windows;

using Lanlavik.ComponentModel;
using Lanlavik.Data;

using Lanlavik.Progiciel.Windows;

using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

using Lanlavik.Compta.Common;

using Lanlavik.Windows.Host;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;

using Lanlavik.ServiceModel;
using Lanlavik.Windows;


namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{       
    public partial class SuppressionEcritureExerciceForm : UIForm
    {
        #region Constructeur
        /// <summary>
        /// Binds to itself so XAML bindings resolve ExerciceId, and hooks the lookup filter and the
        /// dialog buttons.
        /// </summary>
        public SuppressionEcritureExerciceForm()
            : base()
        {
            this.InitializeComponent();

            this.DataContext = this;
            ExerciceLookupModule.LookupEvents[this.xExerciceLookup].Initialize += new EventHandler<InitializeLookupModuleEventArgs<FiltreExercice>>(SuppressionEcritureExerciceForm_Initialize);
            this.DialogButtonClick += SuppressionEcritureExerciceForm_DialogButtonClick;
        }
        #endregion // Constructeur

        #region Propriétés de dépendance

        // DependencyProperty : ExerciceIdProperty
        public static readonly DependencyProperty ExerciceIdProperty =
            DependencyProperty.Register("ExerciceId", typeof(Guid?), typeof(SuppressionEcritureExerciceForm), new PropertyMetadata(null));

        /// <summary>
        /// Null until an exercice is chosen; the delete runs only when it has a value.
        /// </summary>
        public Guid? ExerciceId
        {
            get { return (Guid?)GetValue(ExerciceIdProperty); }
            set { SetValue(ExerciceIdProperty, value); }
        }
        #endregion // Propriétés de dépendance

        /// <summary>
        /// Restricts the lookup to exercices of the current dossier whose state is Ouvert.
        /// </summary>
        void SuppressionEcritureExerciceForm_Initialize(object sender, InitializeLookupModuleEventArgs<FiltreExercice> e)
        {
            e.Params.DossierId = new ObjectContext(null).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            e.Params.EtatExercice = FiltreEtatExercice.Ouvert;
        }

        private void SuppressionEcritureExerciceForm_DialogButtonClick(object sender, Lanlavik.Windows.Host.DialogHostButtonClickEventArgs e)
        {
            if (e.Action == DialogHostFlags.OK)
            {
                if (this.ExerciceId.HasValue)
                {
                    if (MessageBoxResult.Yes == DialogBox.ShowMessage("ComptaGenerale.Utilitaires.SuppressionEcritureExercice.MsgConfirmation", MessageBoxButton.YesNo))
                    {
                        BusinessResult br = null;
                        // ressaieService asks the do-while for another attempt; compteurRessaie
                        // counts the retries already granted.
                        bool ressaieService = false;
                        int compteurRessaie = 0;

                        // Dossier and exercice ids are read once on the UI thread before any
                        // attempt and are captured by the worker's lambda.
                        Guid dossierId = new ObjectContext(null).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
                        Guid exerciceId = this.ExerciceId.Value;
                        
                        // Wait status is enabled around the whole retry loop and disabled in
                        // finally, while each attempt gets its own gauge wait with a single step.
                        Wait.EnableWaitStatus();
                        try
                        {
                            do
                            {
                                ressaieService = false;
                                Wait myWait = new Wait();
                                myWait.Start(WaitDialogMode.Jauge, WaitOptions.None, 1, ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.SuppressionEcritureExercice.SuppressionEcrituresExercice"), ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.SuppressionEcritureExercice.SuppressionEcrituresExercice"));
                                try
                                {
                                    System.TimeoutException erreurTimeout = null;
                                    // Only TimeoutException is caught in the worker; it is stored
                                    // in erreurTimeout so the UI thread can rethrow it into the
                                    // retry catch below.
                                    Thread threadLancementService = new Thread(() =>
                                    {
                                        try
                                        {
                                            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
                                            br = ServiceProviderHelper<IUtilitaireService>.Instance.SupprimerEcritureExercice(dossierId, exerciceId);
                                        }
                                        catch (System.TimeoutException exceptionTimeout)
                                        {
                                            erreurTimeout = exceptionTimeout;
                                        }
                                    });

                                    threadLancementService.Start();

                                    // Blocks the UI thread, resetting the status text every second
                                    // until the worker ends; br and erreurTimeout are read only
                                    // after this loop sees the worker finished.
                                    while (threadLancementService.IsAlive)
                                    {
                                        myWait.Status = ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.SuppressionEcritureExercice.SuppressionEcrituresExercice");
                                        Thread.Sleep(1000);
                                    }

                                    if (erreurTimeout != null)
                                    {
                                        throw erreurTimeout;
                                    }
                                }
                                catch (System.TimeoutException timeOutExcept)
                                {
                                    // Retries while the counter is at most 3: timeouts on attempts
                                    // one to four each grant a retry, so a fifth timeout ends the
                                    // loop, five attempts in all.
                                    if (compteurRessaie <= 3)
                                    {
                                        ressaieService = true;
                                        compteurRessaie++;
                                    }
                                    else
                                    {
                                        // A timeout leaves br unassigned, so a result is created
                                        // here to carry the unexpected-error message.
                                        if (br == null)
                                        {
                                            br = new BusinessResult();
                                        }
                                        br.AddError(COBusinessErrorKinds.ErreurInattendue, timeOutExcept.Message);
                                    }
                                }
                                finally
                                {
                                    myWait.Stop();
                                }
                            } while (ressaieService);
                        }
                        finally
                        {
                            Wait.DisableWaitStatus();
                        }
                        // Skipped when no attempt produced a result; otherwise the result, success
                        // or failure, goes to ShowViolations.
                        if (br != null)
                        {
                            UIBusinessResultHelper.ShowViolations(br, false);
                        }
                    }
                }
            }
        }
    }
}
