/*
 * A modal form for choosing working periods, taking a caller's period list as both input and
 * output. The constructor builds the XAML components and then creates the form's module through
 * the factory, and the Module property exposes it typed. OuvrirSelectionPeriodesTravail sets
 * display and state flags on the module, seeds it from the caller's list and shows the dialog. On
 * OK it rebuilds that same list from the module's current entity, adding seven periods stamped
 * with the current company and domain ids.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Periodes.UIRules;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail
{
    /// <summary>
    /// Logique d'interaction pour SelectionPeriodesTravailForm.xaml
    /// </summary>
    public partial class SelectionPeriodesTravailForm : UIForm
    {
        #region Initialisation 

        /// <summary>
        /// Méthode qui initialise le module.
        /// </summary>
        private void InitializeModule()
        {
            // The Module property reads this value, so the module must be created here before any
            // caller uses the form.
            this.InternalModule = UIModuleFactory.CreateModule<SelectionPeriodesTravailModule>();
        }

        /// <summary>
        /// Accesseur du module dans le contexte courant
        /// </summary>
        public new SelectionPeriodesTravailModule Module
        {
            get
            {
                // A direct cast, so it throws InvalidCastException if InternalModule holds another
                // module type; a null value passes through as null.
                return ((SelectionPeriodesTravailModule)(base.InternalModule));
            }
            set
            {
                base.InternalModule = value;
            }
        }

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public SelectionPeriodesTravailForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
        }

        #endregion

        /// <summary>
        /// Méthode qui prépare le formulaire de saisi des périodes de travail ( paramètres de session).
        /// </summary>
        public DialogResult OuvrirSelectionPeriodesTravail(List<PeriodeTravail> listePeriode)
        {
            // Only internal users get the default-save option shown; for external users the flag
            // is left as the module already has it.
            if( !UIContextBase<EntreeComptaUIContext>.DefaultContext.EstUtilisateurExterne)
            {
                this.Module.EstEnregistrementParDefautAffiche = true;
            }

            // Both flags are reset to false on every opening, before the module is loaded from the
            // list.
            this.Module.CurrentItem.SetValueWithoutEdit(SelectionPeriodeUIView.EstAEnregistrerParDefautProperty, false);
            this.Module.CurrentItem.SetValueWithoutEdit(SelectionPeriodeUIView.EstEnInitProperty, false);
            this.Module.InitialiserPeriodesAvecListe(listePeriode);

            DialogResult result = this.ShowDialog(listePeriode);

            // Any result other than OK skips this block, so no rebuilt periods are written back.
            if (result.Equals(DialogResult.OK))
            {
                // The list is refilled in place, so the caller sees the result through its own
                // reference. It always ends with seven entries in the order P, P+1, P-1 to P-5,
                // whatever count came in.
                listePeriode.Clear();
                // Both ids are read at confirmation time from the current client and UI contexts.
                int idDomaine = ClientContext.Current.DomainId;
                Guid idEntreprise = EntreeComptaUIContext.DefaultContext.IdEntreprise;

                listePeriode.Add(PeriodesTravailUITransformation.ObtenirPeriodeTravailAPartirUI(this.Module.CurrentEntity.P, idEntreprise, idDomaine, TypePeriodeTravail.P));
                listePeriode.Add(PeriodesTravailUITransformation.ObtenirPeriodeTravailAPartirUI(this.Module.CurrentEntity.PPlus1, idEntreprise, idDomaine, TypePeriodeTravail.PPlus1));
                listePeriode.Add(PeriodesTravailUITransformation.ObtenirPeriodeTravailAPartirUI(this.Module.CurrentEntity.PMoins1, idEntreprise, idDomaine,TypePeriodeTravail.PMoins1));
                listePeriode.Add(PeriodesTravailUITransformation.ObtenirPeriodeTravailAPartirUI(this.Module.CurrentEntity.PMoins2, idEntreprise, idDomaine, TypePeriodeTravail.PMoins2));
                listePeriode.Add(PeriodesTravailUITransformation.ObtenirPeriodeTravailAPartirUI(this.Module.CurrentEntity.PMoins3, idEntreprise, idDomaine, TypePeriodeTravail.PMoins3));
                listePeriode.Add(PeriodesTravailUITransformation.ObtenirPeriodeTravailAPartirUI(this.Module.CurrentEntity.PMoins4, idEntreprise, idDomaine, TypePeriodeTravail.PMoins4));
                listePeriode.Add(PeriodesTravailUITransformation.ObtenirPeriodeTravailAPartirUI(this.Module.CurrentEntity.PMoins5, idEntreprise, idDomaine, TypePeriodeTravail.PMoins5));
            }           

            // The caller checks this value to know whether its list was replaced.
            return result;
        }
    }
}
