/*
 * Module behind the identifier and password entry. InitialiserSaisie keeps the caller's
 * SaisieIdentifiantMotDePasseUI, fills a missing title and message from resources, copies the
 * object into CurrentItem and raises PositionnerFocus. When the manager executes a save, the
 * entered identifier and password are written back into that same caller object, so the caller
 * reads the result from the object it passed in. InitialiserSaisie must therefore run before any
 * save.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.SaisieIdentifiantMotDePasse;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    public class SaisieIdentifiantMotDePasseModule : UIItemModule<SaisieIdentifiantMotDePasseUI, SaisieIdentifiantMotDePasseUIView>
    {
        /// <summary>
        /// Caller-owned object kept so Manager_SaveExecuted can write results back into it; it
        /// stays null until InitialiserSaisie runs.
        /// </summary>
        private SaisieIdentifiantMotDePasseUI saisieIdentifiantMotDePasseUIParam;

        /// <summary>
        /// Evènement levé pour positionner le focus
        /// </summary>
        public event EventHandler<EventArgs> PositionnerFocus;

        static SaisieIdentifiantMotDePasseModule()
        {
        }
        public SaisieIdentifiantMotDePasseModule()
        {
            this.Manager.SaveExecuted += Manager_SaveExecuted;
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Values are written back only when validation under the current UI culture succeeds.
            // An invalid entry leaves the caller's identifier and password unchanged.
            if (this.Validate(System.Globalization.CultureInfo.CurrentUICulture))
            {
                this.saisieIdentifiantMotDePasseUIParam.Identifiant = this.CurrentItem.Identifiant;
                this.saisieIdentifiantMotDePasseUIParam.MotDePasse = this.CurrentItem.MotDePasse;
            }
        }

        public void InitialiserSaisie(SaisieIdentifiantMotDePasseUI saisieIdentifiantMotDePasseUI)
        {
            this.saisieIdentifiantMotDePasseUIParam = saisieIdentifiantMotDePasseUI;
            this.Manager.Add();

            // The defaults are written into the caller's object before SetValues copies it into
            // CurrentItem, so the item gets the resolved text. An empty Titre becomes the resource
            // string, while a non-empty one is kept.
            this.saisieIdentifiantMotDePasseUIParam.Titre = this.saisieIdentifiantMotDePasseUIParam.Titre.IsNotNullOrEmpty() ? this.saisieIdentifiantMotDePasseUIParam.Titre : ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieIdentifiantMotDePasseForm.Titre");
            this.saisieIdentifiantMotDePasseUIParam.Message = this.saisieIdentifiantMotDePasseUIParam.Message.IsNotNullOrEmpty() ? this.saisieIdentifiantMotDePasseUIParam.Message : ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieIdentifiantMotDePasseForm.Message");

            this.CurrentItem.SetValues(this.saisieIdentifiantMotDePasseUIParam, false);
            // Raised last, once CurrentItem holds the identifier, so the form's handler can test
            // it. The null-conditional call skips the event when nothing is subscribed.
            this.PositionnerFocus?.Invoke(this, new EventArgs());
        }
    }
}
