/*
 * Asks the user for a date range and a "retrieve all" flag, starting with the dates of the current
 * dossier's first open exercice. When OK is clicked, the button handler checks the dates and
 * stores in EmpecherFermeture whether the close must be blocked. The Closing handler then reads
 * that flag and clears it. Both dates must fall in one exercice, and the start must not be after
 * the end. OuvrirFenetre shows the dialog modally and returns a parameter object on OK, or null
 * otherwise.
 */
using System;
using System.Windows;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Host;
using System.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Custom logic for WPF form CO.ComptaGenerale.UI.Echanges.EchangesCynebex.ReceptionCynebexFactDatesForm
    /// </summary>
    public partial class ReceptionCynebexFactDatesForm : UIForm
    {
        /// <summary>
        /// Created on first use by Context and then shared by the DossierId and
        /// ExerciceDataProvider lookups.
        /// </summary>
        private Lanlavik.ComponentModel.ObjectContext _context;

        public ReceptionCynebexFactDatesForm()
        {
            InitializeComponent();

            // XAML bindings resolve against this form's own dependency properties.
            DataContext = this;

            this.DialogButtonClick += new DialogHostButtonClickEventHandler(ReceptionCynebexFactDatesForm_DialogButtonClick);
            this.Closing += new CancelEventHandler(ReceptionCynebexFactDatesForm_Closing);


            // Starts false so that a close with no button click is never cancelled.
            EmpecherFermeture = false;

            // Reading DossierId here creates the context through Context. If the load fails, both
            // dates keep their DateTime.MinValue default.
            BusinessResult<Exercice> resExoActif = ExerciceDataProvider.ChargerPremierExerciceOuvert(DossierId);

            if(resExoActif.IsSuccess)
            {
                DateDebut = resExoActif.Value.DtDeb;
                DateFin = resExoActif.Value.DtFin;
            }

            RecupererTout = false;
        }

        /// <summary>
        /// The context is built with a null argument on first access and reused by every later
        /// call.
        /// </summary>
        public Lanlavik.ComponentModel.ObjectContext Context
        {
            get
            {
                if (_context == null)
                {
                    _context = new Lanlavik.ComponentModel.ObjectContext(null);
                }
                return _context;
            }
        }


        public DateTime DateDebut
        {
            get { return (DateTime)GetValue(DateDebutProperty); }
            set { SetValue(DateDebutProperty, value); }
        }

        public static readonly DependencyProperty DateDebutProperty =
            DependencyProperty.Register("DateDebut", typeof(DateTime), typeof(ReceptionCynebexFactDatesForm), new PropertyMetadata(DateTime.MinValue));

        public DateTime DateFin
        {
            get { return (DateTime)GetValue(DateFinProperty); }
            set { SetValue(DateFinProperty, value); }
        }

        public static readonly DependencyProperty DateFinProperty =
            DependencyProperty.Register("DateFin", typeof(DateTime), typeof(ReceptionCynebexFactDatesForm), new PropertyMetadata(DateTime.MinValue));

        public bool RecupererTout
        {
            get { return (bool)GetValue(RecupererToutProperty); }
            set { SetValue(RecupererToutProperty, value); }
        }

        public static readonly DependencyProperty RecupererToutProperty =
            DependencyProperty.Register("RecupererTout", typeof(bool), typeof(ReceptionCynebexFactDatesForm), new PropertyMetadata(false));

        public Guid DossierId
        {
            // The current dossier's Entreprise is cast to Tiers, and its Id identifies the
            // dossier.
            get { return ((Lanlavik.CFGIP.General.Tiers.Tiers)this.Context.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).Entreprise).Id; }
        }

        public ExerciceDataProvider ExerciceDataProvider
        {
            get
            {
                return this.Context.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description);
            }
        }

        public bool EmpecherFermeture
        {
            get;
            set;
        }

        private void ReceptionCynebexFactDatesForm_Closing(object sender, CancelEventArgs e)
        {
            // Uses the flag set by the button handler for this close attempt.
            e.Cancel = EmpecherFermeture;
            // Reset so that a later close is blocked only if another failed OK sets the flag
            // again.
            EmpecherFermeture = false;            
        }

        private void ReceptionCynebexFactDatesForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            // Only OK runs validation; any other action lets the window close.
            if (e.Action == DialogHostFlags.OK)
            {
                if (Validerdates())
                {
                    EmpecherFermeture = false;
                }
                else
                {
                    EmpecherFermeture = true;
                }
            }
            else
            {
                EmpecherFermeture = false; 
            }
        }

        /// <summary>
        /// Looks up the exercice that contains each date, with no exercice state in the filter. It
        /// warns and returns false when a date falls in no exercice, when the dates span two
        /// exercices, or when the start is after the end. For example, a start of 15 March and an
        /// end of 10 February in the same exercice passes the exercice check but fails on the
        /// order.
        /// </summary>
        private bool Validerdates()
        {
            BusinessResult result = new BusinessResult();
            bool isValid = true;

            FiltreExercice filtreExercice = new FiltreExercice();
            filtreExercice.DossierId = DossierId;
            filtreExercice.EtatExercice = null;
                                            
            BusinessResult<Exercice> dteDebutResult = this.Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtreExercice, DateDebut);
            BusinessResult<Exercice> dteFinResult = this.Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtreExercice, DateFin);
            result.Merge(dteDebutResult);
            result.Merge(dteFinResult);

            // If either lookup fails, the null and same-exercice checks are both skipped, and only
            // the date order is tested.
            if (result.IsSuccess)
            {
                if(dteDebutResult.Value == null || dteFinResult.Value == null)
                {
                    Lanlavik.Windows.DialogBox.Warning("ComptaGenerale.Echanges.EchangesCynebex.CynebexFact.DatesHorsIntervalle");
                    isValid = false;
                    return isValid;
                }
            }

            // Different Ids mean the range crosses an exercice boundary, such as a start in one
            // exercice and an end in the next.
            if (result.IsSuccess && !GuidHelper.IsEqual(dteDebutResult.Value.Id, dteFinResult.Value.Id))
            {
                Lanlavik.Windows.DialogBox.Warning("ComptaGenerale.Echanges.EchangesCynebex.CynebexFact.DatesSurPlusieursExercices");
                isValid = false;
            }
            else if (DateHelper.IsGreaterThan(DateDebut, DateFin, DateComparisonType.DateOnly))
            {
                // The DateOnly comparison ignores the time of day, so two dates on the same day
                // with different times are accepted.
                Lanlavik.Windows.DialogBox.Warning("ComptaGenerale.Echanges.EchangesCynebex.CynebexFact.DateDebutSuperieureDateFin");
                isValid = false;
            }

            return isValid;
        }

        public ParamDatesReceptionCynebexFact OuvrirFenetre()
        {
            // Blocks until the window closes; an OK result only arrives after validation has let
            // the close go through.
            Lanlavik.Windows.DialogResult dialogResult = this.ShowDialog();
            if (dialogResult == Lanlavik.Windows.DialogResult.OK)
            {
                return new ParamDatesReceptionCynebexFact { DateDebut = this.DateDebut, DateFin = this.DateFin, RecupererTout = this.RecupererTout };
            }

            // Null tells the caller the dialog was not confirmed.
            return null;
        }
    }
}
