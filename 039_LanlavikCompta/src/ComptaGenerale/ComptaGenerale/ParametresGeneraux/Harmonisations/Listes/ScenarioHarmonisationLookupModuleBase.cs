/*
 * Base class for custom lookup modules over ScenarioHarmonisation entities. It gives the generic
 * UICustomLookupModule the two conversions it needs: from an entity to its EntityKey, and from a
 * ScenarioHarmonisationView to the text the lookup shows for it. The lookup parameters are typed
 * as ScenarioHarmonisationLookupParams. Each subclass passes itself as TSelf and must have a
 * parameterless constructor.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Listes
{
    using Lanlavik.Windows.Lookups;
    using Lanlavik.Windows.Lookups.Internal;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation;
    using Lanlavik.Data;

    #region ScenarioHarmonisationLookupModuleBase

    /// <summary>
    /// Représente la classe de base des modules de type "personnalisé" pour les entités de type <see cref="ScenarioHarmonisation"/>.
    /// </summary>
    /// <typeparam name="TSelf">Le type du module personnalisé.</typeparam>
    public abstract class ScenarioHarmonisationLookupModuleBase<TSelf> : Lanlavik.Windows.Lookups.UICustomLookupModule<TSelf, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ScenarioHarmonisation, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationView, Lanlavik.Data.EntityKey, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Listes.ScenarioHarmonisationLookupParams>
        where TSelf : Lanlavik.Windows.Lookups.UICustomLookupModule<TSelf, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ScenarioHarmonisation, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationView, Lanlavik.Data.EntityKey, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Listes.ScenarioHarmonisationLookupParams>, new()
    {
        /// <summary>
        /// Retourne la clé de l'entité.
        /// </summary>
        protected override Lanlavik.Data.EntityKey EntityToKey(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ScenarioHarmonisation entity)
        {
            // The key comes entirely from EntityKey.Create applied to the entity itself, so which
            // fields identify a scenario is decided there.
            return Lanlavik.Data.EntityKey.Create(entity);
        }

        /// <summary>
        /// Retourne l'information textuelle de la vue.
        /// </summary>
        protected override string ViewToText(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationView view)
        {
            // The text is the Code of the wrapped entity. The view must carry an entity, since
            // view.Entity is read without a null check.
            return view.Entity.Code;
        }
    }
    #endregion
}
