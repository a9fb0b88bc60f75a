using System.Windows.Input;
using Lanlavik.Data.Expressions;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Internal;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes
{
    /// <summary>
    /// Contrôle de saisie spécifique aux rechercheurs de comptes.
    /// </summary>
    public class QueryControlCompteEntreprise : QueryControl
    {
        #region Membres d'instance ****************************************

        /// <summary>
        /// True only while this class itself changes Operator, so ExecuteRequestCanExecute can tell
        /// that change from a user one.
        /// </summary>
        private bool _isInOperatorChanged = false;

        #endregion Membres d'instance                                     

        #region Constructeurs *********************************************

        /// <summary>
        /// Static constructor.
        /// </summary>
        static QueryControlCompteEntreprise()
        {
            // Reuses the QueryControl default style, so this subclass needs no template of its
            // own.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(QueryControlCompteEntreprise), new FrameworkPropertyMetadata(typeof(QueryControl)));
        }

        #endregion

        #region Méthodes de class (API et Lib) *****************************

        public override void AttachPlugin(IQueryPlugin plugin)
        {
            // Adding here and removing in DetachPlugin with the same method keeps one subscription
            // for each attach/detach pair.
            QueryExecute += new System.EventHandler<QueryControlExecuteEventArgs>(QueryControlCompteEntreprise_QueryExecute);
            base.AttachPlugin(plugin);
        }

        public override void DetachPlugin(IQueryPlugin plugin)
        {
            QueryExecute -= new System.EventHandler<QueryControlExecuteEventArgs>(QueryControlCompteEntreprise_QueryExecute);
            base.DetachPlugin(plugin);
        }

        void QueryControlCompteEntreprise_QueryExecute(object sender, QueryControlExecuteEventArgs e)
        {
            QueryControl queryControl = sender as QueryControl;
            if (queryControl != null)
            {
                try
                {
                    // Text that starts with a digit and is not an alphabetic account is searched
                    // with Contains; anything else, alphabetic accounts included, uses StartWith.
                    if (CompteRules.EstPremierCarChiffre(queryControl.Criteria) && !CompteRules.EstCompteAlpha(queryControl.Criteria))
                    {
                        if (queryControl.Operator != OperatorType.Contains)
                        {
                            // Set just before the Operator change so a CanExecute check raised by
                            // that change is let through; the finally block resets it even if the
                            // setter throws.
                            _isInOperatorChanged = true;
                            queryControl.Operator = OperatorType.Contains;
                        }
                    }
                    else
                    {
                        if (queryControl.Operator != OperatorType.StartWith)
                        {
                            _isInOperatorChanged = true;
                            queryControl.Operator = OperatorType.StartWith;
                        }
                    }
                }
                finally
                {
                    _isInOperatorChanged = false;
                }
            }
        }

        /// <summary>
        /// Décide si la requête "Execute" est éxecutable ou pas.
        /// L'opérateur d'un compte alphabétique est toujours le StartWith
        /// </summary>
        /// <param name="sender">L'origine de la requête.</param>
        /// <param name="e">Les paramètres de la requête.</param>
        protected override void ExecuteRequestCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Comportement de base de la commande
            base.ExecuteRequestCanExecute(sender, e);

            // Si elle ne peut pas s'éxecuter que cela ne soit pas le cas uniquement parcequ'on a changé l'opérateur
            if (!e.CanExecute)
            {
                // Forcing CanExecute only while the flag is set keeps the base rules for every
                // other request.
                if (e.Source is QueryControl && e.Parameter is QueryTrigger && _isInOperatorChanged)
                {
                    e.CanExecute = true;
                }
            }
        }

        #endregion
    }
}
