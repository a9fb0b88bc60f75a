/*
 * Holds the session state of the accounting entry point (folder, company, collaborator and user
 * identifiers, working date, connection time and collaborator rights) as a UIContextBase context.
 * Every setter first calls CheckIsNotFrozen, then stores the value and raises a change
 * notification. Setting CodeCollaborateur triggers a service call that fills the read-only user
 * and collaborator ids. Those ids then drive EstUtilisateurExterne and the lazy loading of the
 * three collaborator rights. Assign copies field state from another context, and TryChangeContext
 * turns a failed TryChange into a business error.
 */
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;
using System.Runtime.Versioning;

namespace Lanlavik.Compta.Common
{
    public class EntreeComptaUIContext : UIContextBase<EntreeComptaUIContext>
    {
        private string? _codeDossier;
        private string? _codeCollaborateur;
        private Guid _dossierId;
        private Guid _idEntreprise;
        /// <summary>
        /// Date jour de l'entrée à l'application
        /// </summary>
        private DateTime? _dateJour;
        private string? _motDePasseCollaborateur;
        /// <summary>
        /// _idUtilisateur and _idCollaborateur have no public setter; they change only through
        /// MAJUtilisateurId or Assign.
        /// </summary>
        private Guid _idUtilisateur;
        private Guid? _idCollaborateur;
        private string? _nomApplication;
        private string? _deviseParDefautId;
        /// <summary>
        /// The three rights fields stay null until ValoriserInfosCollaborateur or a setter fills
        /// them. Null means not yet loaded, and the getters read it differently: true for the
        /// agricultural and revision rights, false for the charge-opening right.
        /// </summary>
        private bool? _collaGereSpecificiteAgricole;
        private bool? _ouvertureChargeSortieDossierCo;
        private bool? _collaGereRevision;
        private bool? _afficherMessageAvertissement;
        private DateTime? _dateHeureConnexion;

        public EntreeComptaUIContext() : base()
        {
            // Warning messages are shown by default until a caller sets
            // AfficherMessageAvertissement otherwise.
            _afficherMessageAvertissement = true;
        }

        /// <summary>
        /// Read from ClientContext.Current on each access, so it is not stored in this context and
        /// Assign does not copy it.
        /// </summary>
        public int IdDomaine => ClientContext.Current.DomainId;

        public Guid DossierId
        {
            get => _dossierId;
            set
            {
                CheckIsNotFrozen();
                _dossierId = value;
                RaisePropertyChanged(nameof(DossierId));
            }
        }

        public Guid IdEntreprise
        {
            get => _idEntreprise;
            set
            {
                CheckIsNotFrozen();
                _idEntreprise = value;
                RaisePropertyChanged(nameof(IdEntreprise));
            }
        }

        public string? CodeDossier
        {
            get => _codeDossier;
            set
            {
                CheckIsNotFrozen();
                _codeDossier = value;
                // Mise à jour du dossier pour tracking dans app insights par dossier
                DiagnosticHelper.SetAppInsightsFolder(_codeDossier);
                RaisePropertyChanged(nameof(CodeDossier));
            }
        }

        public string? CodeCollaborateur
        {
            get => _codeCollaborateur;
            set
            {
                CheckIsNotFrozen();
                _codeCollaborateur = value;
                // The user lookup is skipped while no database name is known, leaving the user and
                // collaborator ids as they were.
                if (!string.IsNullOrEmpty(ClientContext.Current.DataBaseName))
                {
                    MAJUtilisateurId();
                }
                RaisePropertyChanged(nameof(CodeCollaborateur));
            }
        }

        /// <summary>
        /// Loads the authenticated user's identifiers for _codeCollaborateur and shows any
        /// violations the service returns. On failure or an empty value, both ids keep their
        /// previous values and no change is raised. On success, notifications go to UtilisateurId
        /// and IdCollaborateur, which have no setters of their own.
        /// </summary>
        private void MAJUtilisateurId()
        {
            BusinessResult<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentifiantsUtilisateurAuthentifie> result = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService>.Instance.ChargerIdentifiantsUtilisateurAuthentifie(_codeCollaborateur!);

            Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(result, false);

            if (result.IsSuccess && result.Value != null)
            {
                _idUtilisateur = result.Value.IdUtilisateur;
                _idCollaborateur = result.Value.IdCollaborateur;
                RaisePropertyChanged(nameof(UtilisateurId));
                RaisePropertyChanged(nameof(IdCollaborateur));
            }
        }

        /// <summary>
        /// Falls back to DateTime.Today while no date has been set. The setter keeps only the date
        /// part, so a value carrying a time of day is stored as midnight of that day.
        /// </summary>
        public DateTime DateJour
        {
            get
            {
                if (_dateJour.HasValue)
                {
                    return _dateJour.Value;
                }
                else
                {
                    return DateTime.Today;
                }
            }

            set
            {
                CheckIsNotFrozen();
                _dateJour = value.Date;
                RaisePropertyChanged(nameof(DateJour));
            }
        }

        public string? MotDePasseCollaborateur
        {
            get => _motDePasseCollaborateur;
            set
            {
                CheckIsNotFrozen();
                _motDePasseCollaborateur = value;
                RaisePropertyChanged(nameof(MotDePasseCollaborateur));
            }
        }

        public string? NomApplication
        {
            get => _nomApplication;
            set
            {
                CheckIsNotFrozen();
                _nomApplication = value;
                RaisePropertyChanged(nameof(NomApplication));
            }
        }

        public Guid UtilisateurId => _idUtilisateur;

        public Guid? IdCollaborateur => _idCollaborateur;

        public string? DeviseParDefautId
        {
            get => _deviseParDefautId;
            set
            {
                CheckIsNotFrozen();
                _deviseParDefautId = value;
                RaisePropertyChanged(nameof(DeviseParDefautId));
            }
        }

        public bool EstUtilisateurExterne
        {
            get
            {
                // SI CO.Comptable, on ne gère pas la notion d'utilisateurs externe
                if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel)
                {
                    return false;
                }
                // A user counts as external when a user id was loaded but no collaborator id came
                // with it. With no user id at all, the result is false.
                return !GuidHelper.IsNullOrEmpty(_idUtilisateur) && GuidHelper.IsNullOrEmpty(IdCollaborateur);
            }
        }

        public bool? AfficherMessageAvertissement
        {
            get => _afficherMessageAvertissement;
            set
            {
                CheckIsNotFrozen();
                _afficherMessageAvertissement = value;
                RaisePropertyChanged(nameof(AfficherMessageAvertissement));
            }
        }

        public bool CollaGereSpecificiteAgricole
        {
            get
            {
                ValoriserInfosCollaborateur();
                // Reading this property may call the collaborator service. A null field means the
                // rights were never loaded, for example with no collaborator id in Prestataire
                // mode, and counts as true.
                return _collaGereSpecificiteAgricole == null || _collaGereSpecificiteAgricole.Value;
            }

            set
            {
                CheckIsNotFrozen();
                _collaGereSpecificiteAgricole = value;
                RaisePropertyChanged(nameof(CollaGereSpecificiteAgricole));
            }
        }

        public bool CollaGereRevision
        {
            get
            {
                ValoriserInfosCollaborateur();
                // Same rule as CollaGereSpecificiteAgricole: rights that were never loaded count
                // as true.
                return _collaGereRevision == null || _collaGereRevision.Value;
            }

            set
            {
                CheckIsNotFrozen();
                _collaGereRevision = value;
                RaisePropertyChanged(nameof(CollaGereRevision));
            }
        }

        public DateTime? DateHeureConnexion
        {
            get => _dateHeureConnexion;
            set
            {
                CheckIsNotFrozen();
                _dateHeureConnexion = value;
                RaisePropertyChanged(nameof(DateHeureConnexion));
            }
        }

        public bool CollaGereOuvertureChargeSortieDossierCo
        {
            get
            {
                ValoriserInfosCollaborateur();
                // Unlike the other two rights, a value that was never loaded counts as false here.
                return _ouvertureChargeSortieDossierCo.GetValueOrDefault(false);
            }

            set
            {
                CheckIsNotFrozen();
                _ouvertureChargeSortieDossierCo = value;
                RaisePropertyChanged(nameof(CollaGereOuvertureChargeSortieDossierCo));
            }
        }

        /// <summary>
        /// In Individuel mode the three fields are reset to false on every call, so a value set
        /// through a setter is replaced on the next read. In any mode other than Prestataire and
        /// Individuel the fields are left as they are.
        /// </summary>
        private void ValoriserInfosCollaborateur()
        {
            // In Prestataire mode the collaborator is read at most once, keyed on the agricultural field
            // being null. If the read fails, all three rights are set to false. Nothing is loaded
            // without a collaborator id.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire)
            { 
                if (_collaGereSpecificiteAgricole == null && !GuidHelper.IsNullOrEmpty(IdCollaborateur))
                {
                    // The null check above guarantees that IdCollaborateur has a value here. The
                    // service context comes from ExternalServicesHelper.ExternalContextV1.
                    SimpleBusinessResultV2<CollaborateurV1> result = ServiceProvider.Instance.GetService<ICollaborateursServiceV1>().LireCollaborateur(ExternalServicesHelper.ExternalContextV1, IdCollaborateur!.Value);

                    if (result.IsSuccess && result.Value != null)
                    {
                        _collaGereSpecificiteAgricole = result.Value.FonctionnalitesAgricoles;
                        _collaGereRevision = result.Value.RevisionComptable;
                        _ouvertureChargeSortieDossierCo = result.Value.OuvertureChargeSortieDossierCo;
                    }
                    else
                    {
                        _collaGereSpecificiteAgricole = false;
                        _collaGereRevision = false;
                        _ouvertureChargeSortieDossierCo = false;
                    }
                }
            }
            else if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel)
            {
                _collaGereSpecificiteAgricole = false;
                _collaGereRevision = false;
                _ouvertureChargeSortieDossierCo = false;
            }
        }

        /// <summary>
        /// Copies the backing fields directly, bypassing the setters. No frozen check, change
        /// notification or DiagnosticHelper call happens before base.Assign runs.
        /// </summary>
        protected override void Assign(EntreeComptaUIContext source)
        {
            _dossierId = source._dossierId;
            _idEntreprise = source._idEntreprise;
            _codeDossier = source._codeDossier;
            _codeCollaborateur = source._codeCollaborateur;
            _motDePasseCollaborateur = source._motDePasseCollaborateur;
            _dateJour = source._dateJour;
            _idUtilisateur = source._idUtilisateur;
            _idCollaborateur = source._idCollaborateur;
            _nomApplication = source._nomApplication;
            _deviseParDefautId = source._deviseParDefautId;
            _collaGereSpecificiteAgricole = source._collaGereSpecificiteAgricole;
            _collaGereRevision = source._collaGereRevision;
            _dateHeureConnexion = source._dateHeureConnexion;
            _ouvertureChargeSortieDossierCo = source._ouvertureChargeSortieDossierCo;

            base.Assign(source);
        }

        /// <summary>
        /// Returns an empty result when TryChange accepts the context. Otherwise it returns one
        /// ErreurInattendue error carrying the ChangementContexteImpossible message identifier.
        /// </summary>
        public static BusinessResult TryChangeContext(EntreeComptaUIContext contexte)
        {
            BusinessResult result = new();
            if (!TryChange(contexte))
            {
                result.AddError(BusinessErrorKindsCompta.Common.ErreurInattendue, "ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreeDossierForm.ChangementContexteImpossible");
            }

            return result;
        }
    }
}
