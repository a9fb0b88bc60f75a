/*
 * Base form that wires itself to its filtered module: BaseInitialize connects the view module and
 * subscribes to activation and closing. Each activation then processes pending notification
 * messages, and closing removes the notification. Derived forms supply the module and must call
 * BaseInitialize for any of this to happen.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls;
using Lanlavik.Compta.ComptaGenerale.Common.Tools;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules
{
    public abstract class COSaisieAvecFiltreFormBase : ConsultationMajeureFormBase
    {
        /// <summary>
        /// Read on every event, so it must not be null once BaseInitialize has been called.
        /// </summary>
        protected abstract ICOSaisieAvecFiltreModule COSaisieAvecFiltreModule { get; }

        protected void BaseInitialize()
        {
            COSaisieAvecFiltreModule.BrancherVueModule(this);

            Activated += COSaisieAvecFiltreFormBase_Activated;
            Closed += COSaisieAvecFiltreFormBase_Closed;
        }

        private void COSaisieAvecFiltreFormBase_Activated(object sender, EventArgs e)
        {
            COSaisieAvecFiltreModule.TraiterMessagesRecus();
        }

        private void COSaisieAvecFiltreFormBase_Closed(object sender, EventArgs e)
        {
            COSaisieAvecFiltreModule.NotificationManager.RetirerNotification();
        }
    }
}
