/*
 * Binds a consultation window for unpaid third-party VAT declarations to its module. The
 * constructor creates the module, then routes the account navigation control's events and the
 * window's lifecycle events to handlers that hand the work to the module. The filter handler
 * limits navigation to third-party accounts of the current domain, file and fiscal year. Candidate
 * accounts are checked by the module and kept as the current one. Focus moves to the detail grid
 * when the module asks for it.
 */
using System;
using System.Windows.Controls;
using Lanlavik;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;

#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Classe de consultation déclaration TVA d'un tiers non reglée
    /// </summary>
    public partial class ConsultationTVANonRegleeForm : ContexteFormBase
    {

        private void InitializeModule()
        {
            // The module is stored only in InternalModule, and the Module property casts it back,
            // so this must run before anything reads Module.
            this.InternalModule = UIModuleFactory.CreateModule<ConsultationTVANonRegleeModule>();
        }

        public ConsultationTVANonRegleeModule Module
        {
            get { return (ConsultationTVANonRegleeModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        public ConsultationTVANonRegleeForm()
        {
            InitializeComponent();
            // Must come before the subscriptions below, because the one on Module dereferences the
            // module this call creates.
            InitializeModule();

            xNavigationCpt.VerifierBusinessResult += new System.EventHandler<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.VerifierBusinessResultEventArgs>(xNavigation_VerifierBusinessResult);
            xNavigationCpt.InitialiserFiltres += new System.EventHandler<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIControls.InitialiserFiltresCptEventArgs>(xNavigation_InitialiserFiltres);
            xNavigationCpt.VerifierCompteCandidat += new System.EventHandler<SensNavigationEventArgs>(xNavigationCpt_VerifierCompteCandidat);
            Module.PositionnerFocusSurListeDeclTVATiersMvtDetailEvent += new System.EventHandler(Module_PositionnerFocusSurListeDeclTVATiersMvtDetailEvent);
            Activated += new System.EventHandler(ConsultationTVANonRegleeForm_Activated);
            Closed += new System.EventHandler(ConsultationTVANonRegleeForm_Closed);

        }

        private void xNavigationCpt_VerifierCompteCandidat(object sender, SensNavigationEventArgs e)
        {
            // The checked id goes back into the event args for the navigation control. The current
            // third-party account changes only when that id is non-empty, so a rejected candidate
            // keeps the previous account.
            e.CompteId = Module.VerifierValiditeCompte(e);
            if (!GuidHelper.IsNullOrEmpty(e.CompteId))
            {
                Module.CompteTiersCourantId = e.CompteId;
            }
        }

        /// <summary>
        /// Mise à jour du focus si changement de compte de navigation CPT
        /// </summary>
        private void Module_PositionnerFocusSurListeDeclTVATiersMvtDetailEvent(object sender, EventArgs e)
        {
            // Targets column index 5 of the detail grid, on the row at the current position of the
            // movement detail list.
            UIFocusManager.SetFocusOnCell(xDeclarationTVATiersDetail, Module.CurrentItem.ListeDeclTVATiersMvtDetail.CurrentPosition, 5);
        }

        private void xNavigation_VerifierBusinessResult(object sender, VerifierBusinessResultEventArgs e)
        {
            Module.CheckBusinessResult(e.businessResult);
        }

        private void xNavigation_InitialiserFiltres(object sender, InitialiserFiltresCptEventArgs e)
        {
            // Null event args are ignored, and no account list is loaded.
            if (e != null)
            {
                e.CptQueryFilter.FiltreCompte = new FiltreCompte()
                {
                    DomaineId = EntreeComptaUIContext.DefaultContext.IdDomaine,
                    DossierId = this.Module.DossierId,
                    ExerciceId = this.Module.ExerciceId
                };

                // The interval list holds a single code, so only third-party accounts are offered.
                e.CptQueryFilter.ListeIntervalleComptes = new List<short>() { IntervalleRules.CodeInterv_62_ComptesDeTiers };

                e.CptQueryFilter.EstTVADebit = false;

                // The account list is loaded only after the filter above is fully set.
                Module.ChargerListeCptNavigation(e.CptQueryFilter);
            }
        }

        private void ConsultationTVANonRegleeForm_Activated(object sender, EventArgs e)
        {
            // Each time the window is activated, the module handles messages it received.
            Module.TraiterMessagesRecus();
        }

        private void ConsultationTVANonRegleeForm_Closed(object sender, EventArgs e)
        {
            // Closing the window removes the module's notification.
            Module.NotificationManager.RetirerNotification();
        }
    }
}
