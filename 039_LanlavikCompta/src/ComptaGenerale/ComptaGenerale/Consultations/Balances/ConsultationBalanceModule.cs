/*
 * Partial module class that exposes a caller-filter flag, a per-user collaborative entry right,
 * and a per-instance permission for handling accounting documents. The collaborative right is a
 * static property cached across all instances once its service call succeeds. The document
 * permission is computed lazily and is then fixed for the life of the instance.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits;
using Lanlavik.Compta.ComptaGenerale.Administrations.Droits;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    #region ConsultationBalanceModule

    /// <summary>
    /// Module de la consultation de balance
    /// </summary>
    public partial class ConsultationBalanceModule :
        CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalanceUIView, CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>,
        IContexteInitialiseur<ContexteInformationBal>,
        ISelectionPeriodeTravail,
        IVueModule,
        INotificationModule,
        IConsultationBalanceModule,
        ICtrlCommentaire
    {
        #region Evenements
        /// <summary>
        /// Handlers receive the change arguments typed on the account view, so the new current
        /// account is available without casting.
        /// </summary>
        public event EventHandler<Lanlavik.Windows.Data.PropertyDescription.CurrentItemChangeEventArgs<CompteConsultationBalanceUIView>> CommentaireCompteChanged;

        #endregion Evenements

        #region Accesseurs Implémentation ConsultationBalanceModule

        /// <summary>
        /// Indique si on applique le filtre dans EnOuverture
        /// </summary>
        public bool EstAppliquerFiltreAppelant
        {
            // Plain access to the backing field; setting it has no immediate effect and only
            // changes what later code reads.
            get { return this._estAppliquerFiltreAppelant; }
            set { this._estAppliquerFiltreAppelant = value; }
        }
        /// <summary>
        /// Indique si on a les droits de saisie collaboratif sur cette fenetre.
        /// </summary>
        public static bool EstDroitSaisieCollaboratif
        {
            get
            {
                // The flag is set only when the load succeeds, so after a failure every read calls
                // the service again and may show the violations again.
                if (!_flagDroitSaisieCollaboratif)
                {
                    // Rights are loaded for the dossier and user held by the default UI context at
                    // the time of the first successful read.
                    BusinessResult<List<Fonctionnalite>> listeFonctionnalite = Lanlavik.ServiceModel.ServiceProviderHelper<IDroitCollaboratifService>.Instance.ChargerListeDroitActifUtilisateurDossierCourant(Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId, Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.UtilisateurId, true);
                    if (listeFonctionnalite.IsSuccess)
                    {
                        _flagDroitSaisieCollaboratif = true;
                        // The verdict is stored in a static field, so every module instance shares
                        // it until the process ends.
                        _estDroitSaisieCollaboratif = DroitCollaboratifRules.VerifierDroitSaisieIW(listeFonctionnalite.Value);
                    }
                    else
                    {
                        // Nothing is cached here, and the code falls through to return the field's
                        // current, not yet computed, value.
                        Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(listeFonctionnalite, false);
                    }
                }

                return _estDroitSaisieCollaboratif;
            }
        }

        /// <summary>
        /// Permet de savoir si il est possible de manipuler les documents compta ou pas (selon le mode ouverture)
        /// </summary>
        public bool EstPossibleManipulerDocumentCompte
        {
            get
            {
                // The nullable field acts as a one-time cache, so later changes to the operating
                // mode are not picked up by this instance.
                if (!_estPossibleManipulerDocumentCompte.HasValue)
                {
                    _estPossibleManipulerDocumentCompte = DocumentRules.EstPossibleManipulerDocumentCompte(Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement, false);
                }
                return _estPossibleManipulerDocumentCompte.Value;
            }
        }
        #endregion Accesseurs Implémentation ConsultationBalanceModule        
    }

    #endregion ConsultationBalanceModule
}
