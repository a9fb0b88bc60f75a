using System;
using System.ComponentModel;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Common.Lookups
{
    /// <summary>
    /// Lookup externe pour le lookup des jokers de la page RÈGLES DE DIFFÉRENCIATION DE PAGE
    /// </summary>
    public class JokerPreferenceExternalLookupModule : ExternalLookupModule<JokerPreferenceExternalLookupModule, PreferenceJoker, string, JokerPreferenceParametre>
    {
        /// <summary>
        /// Lookup interne qui sera appelé 
        /// </summary>
        private LookupHelper _helper;

        /// <summary>
        /// Gère l'affichage interne de la lookup
        /// </summary>
        private LookupHelper Helper
        {
            get
            {
                // The inner lookup helper is created on first access and configured for single
                // selection.
                if (_helper == null)
                {
                    _helper = LookupHelper.CreateHelper();
                    _helper.KindId = "JokerPreferenceLookupKind";
                    _helper.IsMultiSelection = false;
                }
                return _helper;
            }
        }

        /// <summary>
        /// Crée une nouvelle instance de <see cref="JokerPreferenceExternalLookupModule"/>.
        /// </summary>
        public JokerPreferenceExternalLookupModule()
            : base()
        {
            // Abonnement à l'initialisation de la lookup interne afin de lui transmettre les paramètres de la lookup externe.
            UILookupModuleBase<JokerPreferenceLookupModule, PreferenceJoker, EntityViewBase<PreferenceJoker>, string, JokerPreferenceParametre, EntityViewBase<JokerPreferenceParametre>>.LookupEvents[Helper].Initialize += JokerPreferenceExternalLookupModule_Initialize;
        }

        /// <summary>
        /// Objet contenant le joker sélectionné ou en cours de saisie
        /// </summary>
        private PreferenceJoker localJoker;

        /// <summary>
        /// Objet contenant le joker ecteuelle en cas de création (ou d'édition)
        /// </summary>
        private PreferenceJoker LocalJoker
        {
            get
            {
                if (localJoker == null)
                {
                    // A single PreferenceJoker instance is reused: every key or text conversion
                    // overwrites its Libelle.
                    localJoker = new PreferenceJoker();
                }
                return localJoker;
            }
        }

        /// <inheritdoc cref="Lanlavik.Windows.Lookups.ILookupModule"/>
        protected override string EntityToText(PreferenceJoker entity)
        {
            // The shared instance's label is returned, not the label of the entity passed in.
            return LocalJoker.Libelle;
        }

        /// <inheritdoc cref="Lanlavik.Windows.Lookups.ILookupModule"/>
        protected override string EntityToKey(PreferenceJoker entity)
        {
            return entity.Libelle;
        }

        /// <inheritdoc cref="Lanlavik.Windows.Lookups.ILookupModule"/>
        protected override PreferenceJoker KeyToEntity(string key)
        {
            //Cette lookup n'a pas de code en base. Nous passons le libelle comme un code.
            LocalJoker.Libelle = key;
            return LocalJoker;
        }

        /// <summary>
        /// Convertit le texte d'une zone de combo apparié à la lookup en entité View.
        /// </summary>
        /// <param name="text">Le texte à convertir en entité View.</param>
        /// <returns>L'entité View correspondante au texte passé en paramètre.</returns>
        protected override PreferenceJoker TextToEntity(string text)
        {
            //Cette lookup n'a pas de code en base. Nous passons le libelle comme un code.
            LocalJoker.Libelle = text;
            return LocalJoker;
        }

        /// <inheritdoc cref="Lanlavik.Windows.Lookups.ILookupModule"/>
        protected override bool Show()
        {
            var result = Helper.Show();

            if (result.Count > 0)
            {
                // The chosen joker is appended to the current key text rather than replacing it.
                LocalJoker.Libelle = SelectedKey + result[0];
                AddSelection(LocalJoker.Libelle);

            }
            // Returns true even when the user selected nothing.
            return true;
        }

        /// <summary>
        /// Transmet la rubrique de la lookup externe à la lookup interne lors de son initialisation.
        /// </summary>
        private void JokerPreferenceExternalLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<JokerPreferenceParametre> e)
        {
            e.Params.IdRubrique = this.Params.IdRubrique;
        }

        /// <summary>
        /// Force la mise à jour des données
        /// depuis l'élement courant.
        /// </summary>
        protected override void OnShowing(CancelEventArgs e)
        {
            // The focused field's value is pushed to its source first, so the lookup opens on the
            // text just typed.
            BindingHelper.UpdateSourceFromFocusedElement();
            base.OnShowing(e);
        }
    }

    /// <summary>
    /// Objet contenant les paramètres du lookup.
    /// </summary>
    public class JokerPreferenceParametre
    {
        public Guid IdRubrique
        {
            get;
            set;
        }
    }
}
