using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Lookups.Internal;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls
{
    /// <summary>
    /// Per-mode rules for the activity picker, plus the lookup kind choice and binding copy helpers
    /// it uses.
    /// </summary>
    public static class ActiviteControlHelper
    {
        /// <summary>
        /// Identifiant lookup kind Activité
        /// </summary>
        public static readonly string KINDACTIVITE = 
            "CO.ComptaGenerale.Analytiques.Liste.ActiviteLookupKind";

        /// <summary>
        /// Identifiant lookup kind ActivitéLibre
        /// </summary>
        public static readonly string KINDACTIVITELIBRE = 
            "CO.ComptaGenerale.Analytiques.Liste.ActiviteLibreLookupKind";

        #region Méthodes dédiées au mode du contrôle

        /// <summary>
        /// Deternine les modes dans lesquels la saisie des valeurs masque est autorisée
        /// </summary>
        /// <param name="mode">Mode dans lequel le composant est utilisé</param>
        /// <returns>true si on peut saisir dans zone code des valeurs du ? à * , false sinon</returns>
        public static bool EstAutoriserSaisieMasque(ActiviteControlMode mode)
        {
            bool visibilite = false;

            // Masks are allowed in parameter, allocation window, selection and harmonisation
            // modes, but not in Affectation, ParamActivite or SelectionIntervalle.
            if (mode == ActiviteControlMode.ParamModeleQuantite ||
                mode == ActiviteControlMode.ParamActiviteGroupe  ||
                mode == ActiviteControlMode.FenetreAffectation ||
                mode == ActiviteControlMode.SelectionActiviteOuMasque||
                mode == ActiviteControlMode.CorrespondanceHarmonisation)
            {
                visibilite = true ;
            }

            return visibilite ;
        }

        /// <summary>
        /// Détermine les modes dans lesquels l'option d'autoriser l'utilisateur à saisir manuellement une
        /// activité non existante est disponible
        /// </summary>
        /// <param name="mode">Mode aattendu</param>
        /// <returns>True pour les modes "ParamActivite", "ParamModeleQuantite", 
        /// "SelectionActiviteOuMasque", "SelectionIntervalle" et "CorrespondanceHarmonisation", False sinon</returns>

        public static bool EstAutoriserActiviteInexistante(ActiviteControlMode mode)
        {
            bool visibilite = false;

            // A mode not listed falls through to false, so any new mode forbids non-existing
            // activities until it is added here.
            switch (mode)
            {
                case ActiviteControlMode.ParamActivite:
                case ActiviteControlMode.ParamModeleQuantite:
                case ActiviteControlMode.SelectionActiviteOuMasque:
                case ActiviteControlMode.SelectionIntervalle:
                case ActiviteControlMode.CorrespondanceHarmonisation:

                    visibilite = true;
                    break;
            }

            return visibilite;
        }

        /// <summary>
        /// Déterminer les modes dans lesquels la saisie libre est traitée comme une saisie par clé
        /// étalon
        /// </summary>
        /// <param name="mode">Mode aattendu</param>
        /// <returns>False pour les modes "SelectionActiviteOuMasque" et "SelectionIntervalle", True sinon</returns>

        public static bool EstActiverGestionEtalon(ActiviteControlMode mode)
        {
            // Selection modes hold a search criterion rather than an activity, so they never use
            // the standard-key handling; every other mode, including any new one, does.
            return mode != ActiviteControlMode.SelectionActiviteOuMasque &&
                   mode != ActiviteControlMode.SelectionIntervalle;
        }

        /// <summary>
        /// Déterminer les modes dans lesquels la création automatique d'une activité suire une perte
        /// du focus est proposée
        /// </summary>
        /// <param name="mode">Mode aattendu</param>
        /// <returns>False pour les modes "SelectionActiviteOuMasque", "SelectionIntervalle" et "CorrespondanceHarmonisation", True sinon</returns>

        public static bool EstActiverCreationAuto(ActiviteControlMode mode)
        {
            // Any mode not excluded here, including a new one, offers automatic creation on focus
            // loss.
            return mode != ActiviteControlMode.SelectionActiviteOuMasque &&
                   mode != ActiviteControlMode.SelectionIntervalle &&
                   mode != ActiviteControlMode.CorrespondanceHarmonisation;
        }

        /// <summary>
        /// Déterminer les modes dans lesquels la création manuelle est autorisée
        /// </summary>
        /// <param name="mode">Mode aattendu</param>
        /// <returns>False pour les modes "ParamActiviteGroupe", "SelectionActiviteOuMasque", "ParamActivite",
        /// "SelectionIntervalle" et "CorrespondanceHarmonisation", True sinon</returns>
        public static bool EstActiverCreationManuelle(ActiviteControlMode mode)
        {
            bool visibilite  = true;

            // ParamActivite allows a non-existing activity to be typed but still forbids manual
            // creation; the two rules are independent.
            if (mode == ActiviteControlMode.ParamActiviteGroupe || 
                mode == ActiviteControlMode.SelectionActiviteOuMasque ||
                mode == ActiviteControlMode.ParamActivite ||
                mode == ActiviteControlMode.SelectionIntervalle ||
                mode == ActiviteControlMode.CorrespondanceHarmonisation)
            {
                visibilite = false ;
            }

            return visibilite;
        }

        /// <summary>
        /// Déterminer les modes dans lesquels la case à cocher "Afficher les activités affectables" est visible
        /// </summary>
        /// <param name="mode">Mode aattendu</param>
        /// <returns>Null pour les modes autres que FenetreAffectation et Affectation, la valeur de visibilité sinon</returns>

        public static bool? EstAfficherActiviteAffectables(ActiviteControlMode mode)
        {
            // Nullable result: null means the checkbox is not managed for this mode, not that it
            // is hidden; only true or null are ever returned.
            bool? visibilite;

            switch (mode)
            {
                case ActiviteControlMode.FenetreAffectation:
                case ActiviteControlMode.Affectation:
                    visibilite = true;
                    break;
                default:
                    visibilite = null;
                    break ;

            }

            return visibilite;
        }

        /// <summary>
        /// Déterminer les modes dans lesquels le bouton de répartition est visible
        /// </summary>
        /// <param name="mode">Mode aattendu</param>
        /// <returns>True uniquement pour le mode Affectation, False sinon</returns>

        public static bool EstBoutonRepartitionVisible(ActiviteControlMode mode)
        {
            return mode == ActiviteControlMode.Affectation;
        }

        /// <summary>
        /// Watermark handling applies in the same single mode as the split button.
        /// </summary>
        public static bool EstGererFiligrane(ActiviteControlMode mode)
        {
            return mode == ActiviteControlMode.Affectation;
        }

        #endregion

        /// <summary>
        /// Récupérer le kind à renseigner sur la fenêtre de recherche
        /// </summary>
        /// <param name="codeActiviteBinding">Binding réalisé sur CodeActivite</param>
        /// <param name="activiteIdBinding">Binding réalisé sur ActiviteId</param>
        /// <returns>Kind</returns>
        public static Lanlavik.Windows.Lookups.LookupKindBase GetLookupKind(Binding codeActiviteBinding, Binding activiteIdBinding)
        {
            LookupHelper lookup = LookupHelper.CreateHelper();

            // Setting KindId is what resolves Kind, so the id must be assigned before the read
            // below.
            lookup.KindId = GetLookupKindId(codeActiviteBinding, activiteIdBinding);
            return lookup.Kind;

        }

        /// <summary>
        /// Récupérer l'id du kind à renseigner sur la fenêtre de recherche
        /// </summary>
        /// <param name="codeActiviteBinding">Binding réalisé sur CodeActivite</param>
        /// <param name="activiteIdBinding">Binding réalisé sur ActiviteId</param>
        /// <returns>Kind Id</returns>
        public static string GetLookupKindId(Binding codeActiviteBinding, Binding activiteIdBinding)
        {
            // With no binding at all the default is the free activity kind.
            string idKindToUse = ActiviteControlHelper.KINDACTIVITELIBRE;

            // Selon les bindings déclarés, déterminer les id des kinds à renseigner dans la lookup fenêtre
            if (activiteIdBinding != null && codeActiviteBinding != null)
            {
                // When both bindings are declared the code wins and the free kind is used; only an
                // id binding alone selects the strict activity kind.
                idKindToUse = ActiviteControlHelper.KINDACTIVITELIBRE;
            }
            else if (activiteIdBinding != null)
            {
                idKindToUse = ActiviteControlHelper.KINDACTIVITE;
            }
            else if (codeActiviteBinding != null)
            {
                idKindToUse = ActiviteControlHelper.KINDACTIVITELIBRE;
            }

            return idKindToUse;
        }

        /// <summary>
        /// A binding cannot be shared between several targets once in use, so a fresh instance is
        /// built with the same settings; ValidationRules instances themselves are shared, not
        /// duplicated.
        /// </summary>
        internal static Binding GetCopyBinding(Binding binding)
        {
            // test ajouté pour gérer les bindings non affectés et éviter l'exception
            if (binding == null) return null;

            // création d'une nouvelle instance
            var copyBinding = new Binding();
            // Only the properties listed here are carried over; any other setting on the source
            // binding is lost in the copy.
            copyBinding.Path = binding.Path;
            copyBinding.Mode = binding.Mode;
            copyBinding.Converter = binding.Converter;
            copyBinding.ConverterCulture = binding.ConverterCulture;
            copyBinding.ConverterParameter = binding.ConverterParameter;
            copyBinding.NotifyOnSourceUpdated = binding.NotifyOnSourceUpdated;
            copyBinding.NotifyOnTargetUpdated = binding.NotifyOnTargetUpdated;
            copyBinding.NotifyOnValidationError = binding.NotifyOnValidationError;
            copyBinding.StringFormat = binding.StringFormat;
            copyBinding.UpdateSourceTrigger = binding.UpdateSourceTrigger;
            copyBinding.ValidatesOnExceptions = binding.ValidatesOnExceptions;
            // Source, RelativeSource and ElementName are mutually exclusive on a Binding, so only
            // the first one set is copied, in that order of priority.
            foreach (ValidationRule rule in binding.ValidationRules)
                copyBinding.ValidationRules.Add(rule);

            // modes de connexion
            if (binding.Source != null)
                copyBinding.Source = binding.Source;
            else if (binding.RelativeSource != null)
                copyBinding.RelativeSource = binding.RelativeSource;
            else if (!string.IsNullOrEmpty(binding.ElementName))
                copyBinding.ElementName = binding.ElementName;

            // With none of the three set, the copy resolves against the target's DataContext like
            // the original.
            return copyBinding;
        }

        /// <summary>
        /// Associer un binding sur une propriété d'un contrôle cible.
        /// Pose le behavoir associé à contrôle si nécessaire.
        /// </summary>
        /// <param name="target">Contrôle cible</param>
        /// <param name="property">Propriété de dépendance à lier</param>
        /// <param name="binding">binding à associer sur la propriété désignée</param>
        internal static void ApplyBinding(DependencyObject target, DependencyProperty property, Binding binding)
        {
            // Si binding défini
            if (binding != null)
            {
                // brancher un behavior dédié
                var frameworkElement = target as FrameworkElement;
                // The behaviour is attached before the binding is set so that validation is
                // already hooked when the first value transfer happens; non-FrameworkElement
                // targets get the binding without a behaviour.
                if (frameworkElement != null)
                    BindingBehaviorFactory.AttachBehavior(frameworkElement);

                // poser la liaison
                BindingOperations.SetBinding(target, property, binding);
            }
            else
                BindingOperations.ClearBinding(target, property);
        }
    }
}
