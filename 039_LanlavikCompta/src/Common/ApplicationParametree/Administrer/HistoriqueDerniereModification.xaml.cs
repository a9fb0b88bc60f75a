/*
 * A user control that shows the history of last modifications and the date and login of the one
 * that is selected. Assigning ListeDerniereModification selects its first entry and shows or hides
 * the control's modification right, depending on how many entries there are. Changing the selected
 * Id looks that entry up in the list and fills the date text. It fills the login text only when
 * the entry's perimeter is the active one. The lookup in the XAML receives the same list through
 * its Initialize event, so the lookup and the texts work from one shared list.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class HistoriqueDerniereModification : UIControl
    {
        #region DependencyProperties

        /// <summary>
        /// Libellé de la dernière modification
        /// </summary>
        public string Libelle
        {
            get { return (string)GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }
        /// <summary>
        /// Registered without a change callback, so setting it only notifies bindings and triggers
        /// none of this control's logic.
        /// </summary>
        public static readonly DependencyProperty LibelleProperty =
            DependencyProperty.Register("Libelle", typeof(string), typeof(HistoriqueDerniereModification), new UIPropertyMetadata(null));

        /// <summary>
        /// Fonction Liste de DerniereModification
        /// </summary>
        public List<DerniereModification> ListeDerniereModification
        {
            get { return (List<DerniereModification>)GetValue(ListeDerniereModificationProperty); }
            set { SetValue(ListeDerniereModificationProperty, value); }
        }
        /// <summary>
        /// Its change callback picks the first entry as the selection and recomputes
        /// DroitModificationPerimetre, so the order of the list decides the default selection.
        /// </summary>
        public static readonly DependencyProperty ListeDerniereModificationProperty =
            DependencyProperty.Register("ListeDerniereModification", typeof(List<DerniereModification>), typeof(HistoriqueDerniereModification), new UIPropertyMetadata(null, ListeDerniereModificationChanged));

        /// <summary>
        /// Id de la dernière modification sélectionnée
        /// </summary>
        public Guid? DerniereModificationIdSelectionne
        {
            get { return (Guid?)GetValue(DerniereModificationIdSelectionneProperty); }
            set { SetValue(DerniereModificationIdSelectionneProperty, value); }
        }
        /// <summary>
        /// Defaults to null. Every new non-empty value rebuilds DateDerniereModification and
        /// LoginDerniereModification from the matching list entry.
        /// </summary>
        public static readonly DependencyProperty DerniereModificationIdSelectionneProperty =
            DependencyProperty.Register("DerniereModificationIdSelectionne", typeof(Guid?), typeof(HistoriqueDerniereModification), new UIPropertyMetadata(null, DerniereModificationIdSelectionneChanged));

        /// <summary>
        /// Fonction Date de la dernière modification
        /// </summary>
        public string DateDerniereModification
        {
            get { return (string)GetValue(DateDerniereModificationProperty); }
            set { SetValue(DateDerniereModificationProperty, value); }
        }
        /// <summary>
        /// Holds already formatted text for display, written by the selection callback rather than
        /// a raw date.
        /// </summary>
        public static readonly DependencyProperty DateDerniereModificationProperty =
            DependencyProperty.Register("DateDerniereModification", typeof(string), typeof(HistoriqueDerniereModification), new UIPropertyMetadata(null));

        /// <summary>
        /// Fonction Login de la déniere modificaitno
        /// </summary>
        public string LoginDerniereModification
        {
            get { return (string)GetValue(LoginDerniereModificationProperty); }
            set { SetValue(LoginDerniereModificationProperty, value); }
        }
        /// <summary>
        /// Null when the selected entry belongs to another perimeter or no perimeter is active, so
        /// the login text is blank in those cases.
        /// </summary>
        public static readonly DependencyProperty LoginDerniereModificationProperty =
            DependencyProperty.Register("LoginDerniereModification", typeof(string), typeof(HistoriqueDerniereModification), new UIPropertyMetadata(null));

        /// <summary>
        /// Fonction droit Modif sur les dernières modification
        /// </summary>
        public RightType DroitModificationPerimetre
        {
            get { return (RightType)GetValue(DroitModificationPerimetreProperty); }
            set { SetValue(DroitModificationPerimetreProperty, value); }
        }
        /// <summary>
        /// Stays Update until a list is assigned, then becomes Update only for two or more entries
        /// and Hidden otherwise.
        /// </summary>
        public static readonly DependencyProperty DroitModificationPerimetreProperty =
            DependencyProperty.Register("DroitModificationPerimetre", typeof(RightType), typeof(HistoriqueDerniereModification), new UIPropertyMetadata(RightType.Update));

        #endregion

        #region Constructeur

        public HistoriqueDerniereModification()
        {
            // Set before InitializeComponent so the bindings created while the XAML loads already
            // resolve against this control's own dependency properties.
            this.DataContext = this;
            InitializeComponent();

            // LookupEvents is indexed by the lookup control instance, so this must follow
            // InitializeComponent, which creates LookupDerniereModif. The handler feeds that
            // lookup its data.
            UILookupModuleBase<PerimetreDerniereModificationLookupModule, DerniereModification, EntityViewBase<DerniereModification>, Guid, ParamLookupListe<DerniereModification>, EntityViewBase<ParamLookupListe<DerniereModification>>>.LookupEvents[this.LookupDerniereModif].Initialize += 
                                                                                                                                                        new EventHandler<InitializeLookupModuleEventArgs<ParamLookupListe<DerniereModification>>>(HistoriqueDerniereModification_Initialize);
        }

        #endregion

        #region Private Methods

        private void HistoriqueDerniereModification_Initialize(Object sender, InitializeLookupModuleEventArgs<ParamLookupListe<DerniereModification>> e)
        {
            // Reads the property when the lookup initializes, so the lookup gets whichever list is
            // assigned at that moment.
            e.Params.ListeDonnee = this.ListeDerniereModification;
        }

        #endregion

        #region Contrôles

        /// <summary>
        /// DependencyPropertyChanged sur ListeDerniereModification
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ListeDerniereModificationChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // The cast with as returns null for any other DependencyObject, and the null check
            // then skips all the work.
            var historiqueDerniereModification = sender as HistoriqueDerniereModification;

            if (historiqueDerniereModification != null)
            {
                // A null or empty list leaves the current selection and its texts unchanged.
                if(historiqueDerniereModification.ListeDerniereModification != null && historiqueDerniereModification.ListeDerniereModification.Count > 0)
                {
                    // WPF raises the selection callback only when the value actually changes. If
                    // the new list starts with the already selected Id, the date and login texts
                    // are not rebuilt.
                    historiqueDerniereModification.DerniereModificationIdSelectionne = historiqueDerniereModification.ListeDerniereModification.First().Id;
                }

                // For example, a list of one entry gives Hidden, a list of three gives Update, and
                // a null list gives Hidden.
                historiqueDerniereModification.DroitModificationPerimetre = historiqueDerniereModification.ListeDerniereModification != null && historiqueDerniereModification.ListeDerniereModification.Count > 1 ? RightType.Update : RightType.Hidden;
            }
        }

        /// <summary>
        /// DependencyPropertyChanged sur DerniereModificationIdSelectionne
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void DerniereModificationIdSelectionneChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var historiqueDerniereModification = sender as HistoriqueDerniereModification;
            // The new value arrives boxed, and this becomes null when the property is cleared.
            var derniereModifId = e.NewValue as Guid?;

            // A null or empty Id returns without touching the texts, so they keep the values of
            // the previous selection.
            if (historiqueDerniereModification != null && !GuidHelper.IsNullOrEmpty(derniereModifId))
            {
                // Matches on Id with GuidHelper.IsEqual against the current list, taking the first
                // entry with that Id if there are several.
                var derniereModif = historiqueDerniereModification.ListeDerniereModification.FirstOrDefault(d => GuidHelper.IsEqual(d.Id, derniereModifId.Value));


                // Both conditions are needed. An empty active perimeter clears the login even if
                // the entry's PerimetreId is also empty.
                if (!GuidHelper.IsNullOrEmpty(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) && GuidHelper.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, derniereModif.PerimetreId))
                {
                    // UtilisateurId is inserted into the resource template. The invariant culture
                    // keeps the outer formatting independent of the user's settings.
                    historiqueDerniereModification.LoginDerniereModification = String.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.LibelleLoginModification"), derniereModif.UtilisateurId);
                }
                else
                {
                    historiqueDerniereModification.LoginDerniereModification = null;
                }

                 // The date is formatted first with the short date pattern "d" of the current
                 // culture. It is then passed as a string, so the invariant culture of the outer
                 // Format does not change it.
                 historiqueDerniereModification.DateDerniereModification = String.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.DateDerniereModification"), derniereModif.DateModification.ToString("d", CultureInfo.CurrentCulture));
            }
        }

        #endregion
    }
}
