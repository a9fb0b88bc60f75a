/*
 * A dialog for entering the month and year of the dashboard data validation date. The constructor
 * reads the current date from ContextDossierCourant and preselects it in a month combo and a year
 * combo. On OK, a chosen month and year become the last day of that month; two blanks become null.
 * The value is saved through ITableauBordService, and the context is updated only when the save
 * succeeds. Any other outcome sets the dialog result to Cancel and shows the violations.
 */
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Consultations.TableauxDeBord
{
    public partial class SaisieDateValidationDonneesTdbForm : UIForm
    {
        private ObjectContext _context;

        /// <summary>
        /// Created lazily on first use; the constructor and the OK handler then share the same
        /// instance.
        /// </summary>
        private ObjectContext Context
        {
            get
            {
                if(_context == null)
                {
                    _context = new ObjectContext((object)null);
                }

                return _context;
            }
        }

        public DateTime? DateValidationDonnees { get; set; }

        public SaisieDateValidationDonneesTdbForm()
        {
            // This must run before the combo initialisers, which read it to choose the preselected
            // entries.
            this.DateValidationDonnees = Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateValidationTableauBord;

            this.InitializeComponent();

            this.InitialiserComboMois();
            this.InitialiserComboAnnee();

            this.DialogButtonClick += SaisieDateValidationDonneesTdbForm_DialogButtonClick;

            // Binds the XAML to the form itself.
            this.DataContext = this;
        }

        private void InitialiserComboMois()
        {
            int index = 0;

            // The blank entry at position 0 means no date. It stays selected when no date is
            // stored.
            this.xComboBoxMonth.Items.Add("");

            for (int i = 1; i <= 12; i++)
            {
                // Items.Add returns the new item's position. For example, month 3 is added as "03"
                // at position 3 and is selected if the stored month is 3.
                int position = this.xComboBoxMonth.Items.Add(i.ToString("00"));

                if(this.DateValidationDonnees.HasValue)
                {
                    if(this.DateValidationDonnees.Value.Month == i)
                    {
                        index = position;
                    }
                }
            }

            this.xComboBoxMonth.SelectedIndex = index;
        }

        private void InitialiserComboAnnee()
        {
            int index = 0;

            this.xComboBoxYear.Items.Add("");

            // Only the years 2018 to 2100 are listed, so a stored year outside that range leaves
            // the blank entry selected.
            for (int i = 2018; i <= 2100; i++)
            {
                int position = this.xComboBoxYear.Items.Add(i.ToString());

                if (this.DateValidationDonnees.HasValue)
                {
                    if (this.DateValidationDonnees.Value.Year == i)
                    {
                        index = position;
                    }
                }
            }

            this.xComboBoxYear.SelectedIndex = index;
        }

        private void SaisieDateValidationDonneesTdbForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            if (e.Action == DialogHostFlags.OK)
            {
                Wait.ShowWaitStatus();

                int month;
                // A blank or missing selection fails to parse and leaves 0, which is how the blank
                // entry is detected below.
                int.TryParse(this.xComboBoxYear.SelectedItem as string, out int annee);
                int.TryParse(this.xComboBoxMonth.SelectedItem as string, out month);

                // Accepts either a full month and year or two blanks; a single blank falls through
                // to the error branch.
                if ((month > 0 && annee > 0) || (month == 0 && annee == 0))
                {
                    DateTime? dateValidationDonnees = null;

                    if (month > 0)
                    {
                        // Takes the month's last day. For example, month 4 gives 30, and February
                        // gives 28 or 29 depending on the year.
                        int nbJour = DateTime.DaysInMonth(annee, month);
                        dateValidationDonnees = new DateTime(annee, month, nbJour);
                    }

                    // A null date is sent when both combos are blank.
                    BusinessResult resultat = ServiceProviderHelper<ITableauBordService>.Instance.ModifierDateValidationTableauBord(EntreeComptaUIContext.DefaultContext.DossierId, dateValidationDonnees);

                    if (resultat.IsSuccess == true)
                    {
                        this.Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ActualiserDateValidationTableauBord(dateValidationDonnees);
                    }
                    else
                    {
                        // Setting Cancel on the event replaces the OK result when the service
                        // reports violations.
                        e.DialogResult = DialogResult.Cancel;

                        UIBusinessResultHelper.ShowViolations(resultat);
                    }
                }
                else
                {
                    e.DialogResult = DialogResult.Cancel;
                    BusinessResult result = new BusinessResult();
                    // The second argument is a resource key for the message, not the message text
                    // itself.
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.SaisieDateValidationDonneesTdbForm.ErreurDateIncorrecte");
                    UIBusinessResultHelper.ShowViolations(result);
                }
            }
        }
    }
}
