using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls
{
    #region Gestion des lignes d'affectation

    /// <summary>
    /// Arguments affectés au déclenchement de l'évènement de répartition.
    /// Informations pour que le consommateur de l'évènement puisse récupérer
    /// ou débaucher la ListeAffectation correspondante.
    /// </summary>
    public class RepartitionEventArgs : EventArgs
    {
        /// <summary>
        /// Context shared by all split events; every field is set once in the constructor and only
        /// exposed read-only.
        /// </summary>
        IObjectProvider _contexteModule;
        object _dataContext;
        ListView<LigneAffectationAnalytiqueView> _listeAffectationSource;
        object _listeAffectationOwner;
        /// <summary>
        /// The Guid.Empty initialiser is always overwritten by the constructor, which assigns the
        /// axis given by the caller.
        /// </summary>
        readonly Guid _axeId = Guid.Empty;

        /// <summary>
        /// Constructeur pour répartition des lignes d'affectation
        /// </summary>
        /// <param name="contexteModule">Crontexte de module.</param>
        /// <param name="axeId">l'id de l'axe analytique pour lequel on veut répatrir les lignes d'affectation.</param>
        public RepartitionEventArgs(IObjectProvider contexteModule, object dataContext, Guid axeId,
            ListView<LigneAffectationAnalytiqueView> listeAffectationSource, object listeAffectationOwner)
        {
            _contexteModule = contexteModule;
            _dataContext = dataContext;
            _axeId = axeId;
            _listeAffectationSource = listeAffectationSource;
            _listeAffectationOwner = listeAffectationOwner;
        }

        /// <summary>
        /// Contexte de module.
        /// </summary>
        public IObjectProvider ContexteModule
        {
            get
            {
                return _contexteModule;
            }
        }

        /// <summary>
        /// Data context of the control raising the event, passed untyped.
        /// </summary>
        public object DataContext
        {
            get
            {
                return _dataContext;
            }
        }

        /// <summary>
        /// L'id de l'axe analytique pour lequel on veut répatrir les lignes d'affectation.
        /// </summary>
        public Guid AxeId
        {
            get
            {
                return _axeId;
            }
        }

        /// <summary>
        /// The view list of allocation lines the split applies to; it may be null when the caller
        /// has none.
        /// </summary>
        public ListView<LigneAffectationAnalytiqueView> ListeAffectationSource
        {
            get
            {
                return _listeAffectationSource;
            }
        }

        /// <summary>
        /// Object owning the allocation list, passed untyped so the handler can find it again or
        /// detach from it.
        /// </summary>
        public object ListeAffectationOwner
        {
            get
            {
                return _listeAffectationOwner;
            }
        }
    }

    /// <summary>
    /// Argument affecté au déclenchement de l'évènement RepartitionInitialize suite au click bouton répartition.
    /// Informations pour que le consommateur de l'évènement puisse récupérer
    /// ou débaucher la ListeAffectation correspondante.
    /// </summary>
    public class SaisieRepartitionInitializeEventArgs : RepartitionEventArgs
    {
        /// <summary>
        /// Constructeur pour répartition des lignes d'affectation
        /// </summary>
        /// <param name="contexteModule">Crontexte de module.</param>
        /// <param name="axeId">l'id de l'axe analytique pour lequel on veut répatrir les lignes d'affectation.</param>
        /// <param name="estProvenanceSaisie">Booléen déterminant si provient d'un élément de saisie (AssistantSaisie ou lignes financière) ou d'une forme validation.</param>
        public SaisieRepartitionInitializeEventArgs(IObjectProvider contexteModule, object dataContext, Guid axeId,
            ListView<LigneAffectationAnalytiqueView> listeAffectationSource, object listeAffectationOwner, bool estProvenanceSaisie)
            : base(contexteModule, dataContext, axeId, listeAffectationSource, listeAffectationOwner)
        {
            // Fixed at construction; only Contexte and Handled can be changed by the handlers.
            this.EstProvenanceSaisie = estProvenanceSaisie;
        }

        /// <summary>
        /// Objet contenant des informations pour la répartition analytique
        /// (date de création de l'enregistrement ou d'opération)
        /// </summary>
        public IInformationsRepartitionAnalytiqueUI Contexte
        {
            // Not set by the constructor, so it stays null unless the raiser or a handler fills
            // it.
            get;
            set;
        }

        /// <summary>
        /// Booléen déterminant si provient d'un élément de saisie (AssistantSaisie ou lignes financière) ou d'une forme validation.
        /// </summary>
        public bool EstProvenanceSaisie
        {
            get;
            private set;
        }

        /// <summary>
        /// Indique si le gestionnaire de répartition a été appelé et si la répartition a été faite dans le contexte demandeur
        /// </summary>
        public bool Handled
        {
            // Set by a handler to report that the split was done; it stays false when no handler
            // acted.
            get;
            set;
        }
    }

    /// <summary>
    /// Arguments affectés au déclenchement de l'évènement RepartitionChanging.
    /// Informations pour que le consommateur de l'évènement puisse récupérer
    /// ou débaucher la ListeAffectation correspondante.
    /// </summary>
    public class RepartitionChangingEventArgs : RepartitionEventArgs
    {
        /// <summary>
        /// The proposed lines are held by reference: a handler changing this list changes what the
        /// raiser sees.
        /// </summary>
        System.Collections.Generic.List<LigneAffectationAnalytique> _proposedValue;
       
        /// <summary>
        /// Constructeur pour répartition des lignes d'affectation
        /// </summary>
        /// <param name="contexteModule">Crontexte de module.</param>
        /// <param name="axeId">l'id de l'axe analytique pour lequel on veut répatrir les lignes d'affectation.</param>
        public RepartitionChangingEventArgs(System.Collections.Generic.List<LigneAffectationAnalytique> proposedValue, IObjectProvider contexteModule, object dataContext, Guid axeId,
            ListView<LigneAffectationAnalytiqueView> listeAffectationSource, object listeAffectationOwner)
            : base(contexteModule, dataContext, axeId, listeAffectationSource, listeAffectationOwner)
        {
            _proposedValue = proposedValue;
        }

        /// <summary>
        /// Liste des valeurs de la source de répartition.
        /// </summary>
        public System.Collections.Generic.List<LigneAffectationAnalytique> ProposedValue
        {
            get
            {
                return _proposedValue;
            }
        }

        /// <summary>
        /// Set by a handler to reject the proposed split; false by default, so with no handler the
        /// change goes ahead.
        /// </summary>
        public bool Cancel
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Arguments affectés au déclenchement de l'évènement RepartitionChanged.
    /// Informations pour que le consommateur de l'évènement puisse récupérer
    /// ou débaucher la ListeAffectation correspondante.
    /// </summary>
    public class RepartitionChangedEventArgs : RepartitionEventArgs
    {
        /// <summary>
        /// Constructeur pour répartition des lignes d'affectation
        /// </summary>
        /// <param name="contexteModule">Crontexte de module.</param>
        /// <param name="axeId">l'id de l'axe analytique pour lequel on veut répatrir les lignes d'affectation.</param>
        public RepartitionChangedEventArgs(IObjectProvider contexteModule, object dataContext, Guid axeId,
            ListView<LigneAffectationAnalytiqueView> listeAffectationSource, object listeAffectationOwner)
            : base(contexteModule, dataContext, axeId, listeAffectationSource, listeAffectationOwner)
        {

        }
    }

    #endregion
}
