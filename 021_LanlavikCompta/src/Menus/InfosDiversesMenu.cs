/*
 * Holds, as one shared object created on first use, the texts and WPF visibility values that the
 * menu binds to. Most properties are instance properties whose setters store the value and raise a
 * change notification only when it differs, so views refresh without redundant updates. Some
 * setters do more: DateRevisionCollaboratif also drives its own visibility, and EtatMiseAJour also
 * notifies the two properties computed from it. The static visibility properties have no
 * notification and are worked out from configuration, the command line, the environment or the
 * licence provider; only the internal-machine check caches its result.
 */
using System;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Configuration;
using Lanlavik.Data;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Licence.InternalProtection;
using Lanlavik.Security;

namespace Lanlavik.Compta.Menus
{
    /// <summary>
    /// Bindable holder of menu display state; because the constructor is private, callers reach it
    /// only through Instance.
    /// </summary>
    public class InfosDiversesMenu : BindableObjectBase
    {
        /// <summary>
        /// Instance unique des informations diverses du menu
        /// </summary>
        public static InfosDiversesMenu Instance { get { return _instance ?? (_instance = new InfosDiversesMenu()); } }

        #region Constructeur
        private InfosDiversesMenu()
        {
            // These five elements start Collapsed, which in WPF removes them from layout until a
            // caller sets them Visible.
            _visibiliteMentionAlpha = Visibility.Collapsed;
            _visibiliteDatesExo = Visibility.Collapsed;
            _visibiliteClotureProv = Visibility.Collapsed;
            _visibiliteDateSituation = Visibility.Collapsed;
            _visibiliteDateRevisionCollaboratif = Visibility.Collapsed;
            // Hidden rather than Collapsed: the notepad icon keeps its layout space while
            // invisible, so showing it later does not shift neighbouring elements. The string
            // fields and the update state start as null.
            _visibiliteIconeBlocNotes = Visibility.Hidden;
        }
        #endregion

        #region Propriété VisibiliteIconeBlocNotes

        /// <summary>
        /// Icone Bloc-Notes affiché si on détecte la présence d'un Bloc-Notes.
        /// </summary>
        public Visibility VisibiliteIconeBlocNotes
        {
            get { return _visibiliteIconeBlocNotes; }
            set
            {
                // Equals boxes both enum values and compares them by value, so assigning the
                // current visibility raises nothing.
                if (!Equals(value, _visibiliteIconeBlocNotes))
                {
                    _visibiliteIconeBlocNotes = value;
                    RaisePropertyChanged("VisibiliteIconeBlocNotes");
                }
            }
        }

        #endregion

        #region Propriété TitreSiteDuComptable

        /// <summary>
        /// Titre du site dédié aux clients
        /// </summary>
        public String TitreSiteDuComptable
        {
            get { return _titreSiteDuComptable; }
            set
            {
                // string.Equals treats two nulls as equal but null and empty as different, so
                // replacing null with an empty title still notifies.
                if (!string.Equals(value, _titreSiteDuComptable))
                {
                    _titreSiteDuComptable = value;
                    RaisePropertyChanged("TitreSiteDuComptable");
                }
            }
        }
        #endregion

        #region Propriété SiteDuComptable

        /// <summary>
        /// Url du site dédié aux clients
        /// </summary>
        public String UrlSiteDuComptable
        {
            get { return _urlSiteDuComptable; }
            set
            {
                if (!string.Equals(value, _urlSiteDuComptable))
                {
                    _urlSiteDuComptable = value;
                    RaisePropertyChanged("UrlSiteDuComptable");
                }
            }
        }
        #endregion

        #region Propriété TitreEditionTva

        /// <summary>
        /// Titre de l'édition de TVA
        /// </summary>
        public String TitreEditionTva
        {
            get { return _titreEditionTva; }
            set
            {
                if (!string.Equals(value, _titreEditionTva))
                {
                    _titreEditionTva = value;
                    RaisePropertyChanged("TitreEditionTva");
                }
            }
        }
        #endregion

        #region Propriété TitreTraitementECR

        /// <summary>
        /// Titre du traitement ECR
        /// </summary>
        public String TitreTraitementECR
        {
            get { return _titreTraitementECR; }
            set
            {
                if (!string.Equals(value, _titreTraitementECR))
                {
                    _titreTraitementECR = value;
                    RaisePropertyChanged("TitreTraitementECR");
                }
            }
        }
        #endregion 

        #region Propriété ImageFondEcran

        /// <summary>
        /// Image de fond d'écran
        /// </summary>
        public String ImageFondEcran
        {
            get { return _imageFondEcran; }
            set
            {
                // Null and empty are both stored as null, so bindings never receive an empty path;
                // for example setting "" leaves _imageFondEcran null.
                if (String.IsNullOrEmpty(value))
                    _imageFondEcran = null;
                else
                {
                    if (!string.Equals(_imageFondEcran, value))
                    {
                        _imageFondEcran = value;
                    }
                }
                // Unlike the other setters, this notification is raised on every assignment, even
                // when the stored value did not change, so bound views reload the image each time
                // it is set.
                RaisePropertyChanged("ImageFondEcran");
            }
        }
        #endregion

        #region Propriété DatesExo

        /// <summary>
        /// Dates de l'exercice.
        /// </summary>
        public String DatesExo
        {
            get { return _datesExo; }
            set
            {
                // Compared as plain strings; whatever format the caller used is stored unchanged.
                if (!string.Equals(_datesExo, value))
                {
                    _datesExo = value;
                    RaisePropertyChanged("DatesExo");
                }
            }
        }
        #endregion

        #region Propriété VisibiliteMentionAlpha

        /// <summary>
        /// Indicateur pour savoir si la donnée disponible est la mention ALPHATEST ou DEMONSTRATION
        /// </summary>
        public Visibility VisibiliteMentionAlpha
        {
            get { return _visibiliteMentionAlpha; }
            set
            {
                // Enum comparison, so reassigning the same visibility is a no-op.
                if (_visibiliteMentionAlpha != value)
                {
                    _visibiliteMentionAlpha = value;
                    // This setter notifies through BeforeRaisePropertyChanged instead of
                    // RaisePropertyChanged, unlike its neighbours; whatever that base method does
                    // beyond notification is defined in BindableObjectBase.
                    BeforeRaisePropertyChanged("VisibiliteMentionAlpha");
                }
            }
        }
        #endregion

        #region Propriété VisibiliteDatesExo

        /// <summary>
        /// Visibilité des dates de l'exercice
        /// </summary>
        public Visibility VisibiliteDatesExo
        {
            get { return _visibiliteDatesExo; }
            set
            {
                if (_visibiliteDatesExo != value)
                {
                    _visibiliteDatesExo = value;
                    RaisePropertyChanged("VisibiliteDatesExo");
                }
            }
        }
        #endregion

        #region Propriété VisibiliteClotureProv
        /// <summary>
        /// Visibilité de la clôture provisoire
        /// </summary>
        public Visibility VisibiliteClotureProv
        {
            get { return _visibiliteClotureProv; }
            set
            {
                if (_visibiliteClotureProv != value)
                {
                    _visibiliteClotureProv = value;
                    RaisePropertyChanged("VisibiliteClotureProv");
                }
            }
        }
        #endregion 

        #region Propriété MentionAlpha

        /// <summary>
        /// Mention ALPHATEST ou DEMONSTRATION.
        /// </summary>
        public String MentionAlpha
        {
            get { return _mentionAlpha; }
            set
            {
                // Unchanged text raises nothing; a change from null to a value, or back, does.
                if (!string.Equals(_mentionAlpha, value))
                {
                    _mentionAlpha = value;
                    RaisePropertyChanged("MentionAlpha");
                }
            }
        }
        #endregion

        #region Propriété DateSituation

        /// <summary>
        /// Date de la situation selectionnées.
        /// </summary>
        public String DateSituation
        {
            get { return _dateSituation; }
            set
            {
                // Stored as a ready-to-display string; no date parsing happens here.
                if (!string.Equals(_dateSituation, value))
                {
                    _dateSituation = value;
                    RaisePropertyChanged("DateSituation");
                }
            }
        }
        #endregion

        #region Propriété LibelleSituation

        /// <summary>
        /// Libellé de la situation selectionnées.
        /// </summary>
        public String LibelleSituation
        {
            get { return _libelleSituation; }
            set
            {
                if (!string.Equals(_libelleSituation, value))
                {
                    _libelleSituation = value;
                    // Like VisibiliteMentionAlpha, this setter goes through
                    // BeforeRaisePropertyChanged.
                    BeforeRaisePropertyChanged("LibelleSituation");
                }
            }
        }
        #endregion

        #region Propriété VisibiliteDateSituation

        /// <summary>
        /// Visibilité de la date de la situation
        /// </summary>
        public Visibility VisibiliteDateSituation
        {
            get { return _visibiliteDateSituation; }
            set
            {
                // Independent of DateSituation: setting the date does not change this visibility,
                // so callers set both.
                if (_visibiliteDateSituation != value)
                {
                    _visibiliteDateSituation = value;
                    RaisePropertyChanged("VisibiliteDateSituation");
                }
            }
        }
        #endregion

        #region Propriété DateRevisionCollaboratif
        /// <summary>
        /// Date de la révision collaborative.
        /// </summary>
        public String DateRevisionCollaboratif
        {
            get { return _dateRevisionCollaboratif; }
            set
            {
                if (!string.Equals(_dateRevisionCollaboratif, value))
                {
                    _dateRevisionCollaboratif = value;
                    RaisePropertyChanged("DateRevisionCollaboratif");
                    // The visibility follows the text: null or empty gives Collapsed, any
                    // non-empty string gives Visible. The date notification is raised first, then
                    // the visibility setter raises its own notification only if the visibility
                    // actually changes.
                    if (string.IsNullOrEmpty(_dateRevisionCollaboratif))
                        VisibiliteDateRevisionCollaboratif = Visibility.Collapsed;
                    else
                        VisibiliteDateRevisionCollaboratif = Visibility.Visible;
                }
            }
        }
        #endregion

        #region Propriété VisibiliteDateRevisionCollaboratif
        /// <summary>
        /// Visibilité de la date de la révision collaborative
        /// </summary>
        public Visibility VisibiliteDateRevisionCollaboratif
        {
            get { return _visibiliteDateRevisionCollaboratif; }
            set
            {
                if (_visibiliteDateRevisionCollaboratif != value)
                {
                    _visibiliteDateRevisionCollaboratif = value;
                    RaisePropertyChanged("VisibiliteDateRevisionCollaboratif");
                }
            }
        }
        #endregion

         #region Machine interne Lanlavik

        /// <summary>
        /// Static and cached in _visibiliteMachineInterne; it raises no change notification, so a
        /// changed result is not pushed to existing bindings.
        /// </summary>
        public static Visibility VisibiliteMachineInterne
        {
            get
            {
                // A null cache means not yet determined, either because this is the first read or
                // because an earlier licence check did not succeed.
                if (!_visibiliteMachineInterne.HasValue)
                {
                    // In FAH configuration the licence provider is never queried and the element
                    // stays Collapsed.
                    if (!ApplicationRules.EstConfigurationModeFAH(SetupParameters.Default.Client.ConfigurationTypeDefault))
                    {
                        try
                        {
                            // The boolean argument is passed as is; its meaning belongs to
                            // InternalLicenceProvider.
                            var result = InternalLicenceProvider.IsEmployeeMachine(true);

                            // Only a successful result is cached. A failed result leaves the cache
                            // null, so the next read calls the provider again.
                            if (result.IsSuccess)
                            {
                                _visibiliteMachineInterne =  result.Value ? Visibility.Visible : Visibility.Collapsed;
                            }

                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        // Cached immediately, since the FAH check alone decides the answer.
                        _visibiliteMachineInterne = Visibility.Collapsed;
                    }
                }
                // Collapsed is the fallback whenever no value could be cached.
                return _visibiliteMachineInterne ?? Visibility.Collapsed;
            }
        }

        #endregion

         #region Propriété administrateur Lanlavik

        /// <summary>
        /// Gestion des objets administrateur Lanlavik, visibles que pour les administrateurs LANLAVIK
        /// </summary>
        public static Visibility VisibiliteAdministrateurLanlavik
        {
            get
            {
                // Visible only when the "AdministrationBellatro" command-line flag has a non-empty
                // value. This is evaluated on every read and never cached.
                if ((!String.IsNullOrEmpty(CommandLineHelper.GetValueFlag("AdministrationBellatro", String.Empty))))
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        #endregion

        #region Propriété Image Mode Tortalia Live

        /// <summary>
        /// Gestion de l'affichage de l'image du mode Tortalia Live
        /// </summary>
        public static Visibility VisibiliteModeTortaliaLive
        {
            get
            {
                // Re-evaluated from the setup configuration on every read; the exact opposite of
                // VisibiliteHorsModeFAH, so for a given configuration one of the two is Visible
                // and the other Collapsed.
                if (ApplicationRules.EstConfigurationModeFAH(SetupParameters.Default.Client.ConfigurationTypeDefault))
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        #endregion

        #region Propriété hors mode FAH

        /// <summary>
        /// Gestion de l'affichage des fonctions visibles que si Tortalia n'est pas passé en mode LIVE
        /// </summary>
        public static Visibility VisibiliteHorsModeFAH
        {
            get
            {
                // Same FAH test as VisibiliteModeTortaliaLive with the results swapped.
                if(ApplicationRules.EstConfigurationModeFAH(SetupParameters.Default.Client.ConfigurationTypeDefault))
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        #endregion

        #region Propriété hors mode FAH et environnement de production

        /// <summary>
        /// Gestion de l'affichage des fonctions visibles si Tortalia n'est pas passé en mode LIVE et environnement test
        /// </summary>
        public static Visibility VisibiliteHorsModeFAHEtHorsEnvironnementProduction
        {
            get
            {
                // Both conditions must hold: not FAH and not production. FAH in a test
                // environment, or non-FAH in production, both give Collapsed.
                if (!ApplicationRules.EstConfigurationModeFAH(SetupParameters.Default.Client.ConfigurationTypeDefault) && !RuntimeEnvironmentHelper.IsProductionEnvironment)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        #endregion

        #region Propriété EtatMiseAJour

        /// <summary>
        /// Null means no update state is known yet; it is the initial value, and TextEtatVersion
        /// and VisibiliteImageEtatMiseAJour are derived from this value.
        /// </summary>
        public EtatMiseAJour? EtatMiseAJour
        {
            get { return _etatMiseAJour; }
            set
            {
                // Nullable comparison: null to null is equal, null to any value differs, so
                // clearing a set state notifies.
                if (_etatMiseAJour != value)
                {
                    _etatMiseAJour = value;
                    // The two computed properties have no setters of their own, so they are
                    // notified here; without these calls bound views would keep the text and image
                    // of the previous state.
                    RaisePropertyChanged("EtatMiseAJour");
                    RaisePropertyChanged("TextEtatVersion");
                    RaisePropertyChanged("VisibiliteImageEtatMiseAJour");
                }
            }
        }



        /// <summary>
        /// Maps the update state to a localized text fetched from ApplicationResources on every
        /// read.
        /// </summary>
        public string TextEtatVersion 
        {
            get
            {
                // Equals boxes the nullable; when EtatMiseAJour is null the comparison is false in
                // every branch, so null falls through to an empty string.
                if (Equals(EtatMiseAJour, Common.Enumerations.EtatMiseAJour.Aucune))
                {
                    return ApplicationResources.Instance.GetString("InfosOngletVideForm.ApplicationAJour");
                }
                if (Equals(EtatMiseAJour,Common.Enumerations.EtatMiseAJour.ContreVersionDisponible))
                {
                    return ApplicationResources.Instance.GetString("InfosOngletVideForm.MiseAJourDisponible");
                }
                if (Equals(EtatMiseAJour, Common.Enumerations.EtatMiseAJour.Inconnue))
                {
                    return ApplicationResources.Instance.GetString("InfosOngletVideForm.EtatMajIntrouvable");
                }
                // Reached for null and for any enum value other than the three tested above.
                return string.Empty;

            } 
        }

        /// <summary>
        /// Visible for any assigned state, including Inconnue and values for which TextEtatVersion
        /// returns empty text; Collapsed only when the state is null.
        /// </summary>
        public Visibility VisibiliteImageEtatMiseAJour
        {
            get
            {
                if (EtatMiseAJour.HasValue)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }

        }
        #endregion

        #region Instance unique

        /// <summary>
        /// Backing field for Instance; null until the first read.
        /// </summary>
        private static InfosDiversesMenu _instance;
        /// <summary>
        /// Starts Hidden, set in the constructor.
        /// </summary>
        private Visibility _visibiliteIconeBlocNotes;
        private String _titreSiteDuComptable;
        private String _urlSiteDuComptable;
        private String _titreEditionTva;
        private String _titreTraitementECR;
        /// <summary>
        /// Never holds an empty string; the setter stores null instead.
        /// </summary>
        private String _imageFondEcran;
        private String _datesExo;
        private Visibility _visibiliteMentionAlpha;
        private Visibility _visibiliteDatesExo;
        private Visibility _visibiliteClotureProv;

        private String _mentionAlpha;
        private String _dateSituation;
        private String _libelleSituation;
        private Visibility _visibiliteDateSituation;
        /// <summary>
        /// Nullable so that "not yet known" differs from every enum value.
        /// </summary>
        private EtatMiseAJour? _etatMiseAJour;

        private String _dateRevisionCollaboratif;
        /// <summary>
        /// Normally driven by the DateRevisionCollaboratif setter, although its public setter also
        /// allows direct changes.
        /// </summary>
        private Visibility _visibiliteDateRevisionCollaboratif;
        /// <summary>
        /// Static cache for VisibiliteMachineInterne shared by the whole process; null means
        /// undetermined and forces a new check on the next read.
        /// </summary>
        private static Visibility? _visibiliteMachineInterne;

        #endregion
    }
}
