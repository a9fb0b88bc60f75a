using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes
{
    /// <summary>
    /// Classe de des paramétres de lookup.
    /// </summary>
    public class JournalReceptionLookupModuleParam
    {
        /// <summary>
        /// Liste des périodes disponibles pour la réception des écritures.
        /// </summary>
        public List<JournalEchangesPrest> ListeJournalEchangePrest { get; set; }
    }
    /// <summary>
    /// Lookup sur les journaux
    /// </summary>
    public class JournalReceptionLookupModule : UICustomLookupModule<JournalReceptionLookupModule, JournalEchangesPrest, JournalEchangesPrest, JournalReceptionLookupModuleParam>
    {
        /// <summary>
        /// Default Ctor.
        /// </summary>
        public JournalReceptionLookupModule()
            : base()
        {
            // The Ok command is checked before it runs, so the dialog cannot close with no journal
            // chosen.
            this.Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
        }
        /// <summary>
        /// Méthode gérant l'accessibilité du bouton Ok.
        /// </summary>
        /// <param name="sender">L'objet qui a lancé l'événement.</param>
        /// <param name="e">Les données de la commande.</param>
        void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Modifier l'accesibilite de bouton OK si aucun element selectionne à la liste.
            if (e.Command == UICommands.Ok && this.SelectedKeys.IsEmpty())
            {
                DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.Lookups.AucunElementSelectionne"));
                // Cancelling here keeps the dialog open after the warning.
                e.CanExecute = false;
            }
        }

        /// <summary>
        ///  Retourne une instance de JournalEchangesPrest.
        /// </summary>
        /// <param name="key">La clé identifiant de l'elment.</param>
        /// <returns>Element JournalEchangesPrest.</returns>
        protected override JournalEchangesPrest KeyToEntity(JournalEchangesPrest key)
        {
            // The key and the entity are the same type, so the matching entry is looked up by
            // Code, compared ordinally, in the list passed as parameters. A key whose Code is not
            // in that list gives null.
            return this.Params.Entity.ListeJournalEchangePrest.Where(jnl => string.Equals(key.Code, jnl.Code)).FirstOrDefault();
        }

        /// <summary>
        /// Key est le meme que l'entité pour cette lookup.
        /// </summary>
        /// <param name="entity">L'entité concernée.</param>
        /// <returns>La clé associée à l'entité.</returns>
        protected override JournalEchangesPrest EntityToKey(JournalEchangesPrest entity)
        {
            return entity;
        }

        /// <summary>
        /// Retourne la liste des journaux.
        /// </summary>
        /// <returns>La liste des entités journal.</returns>
        protected override IEnumerable<JournalEchangesPrest> LoadEntities()
        {
            List<JournalEchangesPrest> listeJournaux = null;

            if (this.Params != null && this.Params.Entity != null && this.Params.Entity.ListeJournalEchangePrest != null)
            {
                // The list is not copied, so the lookup shows the caller's instance. Missing
                // parameters give a null list.
                listeJournaux = this.Params.Entity.ListeJournalEchangePrest as List<JournalEchangesPrest>;
            }

            return listeJournaux;
        }
    }
}
