namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.DeclotureExercice;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Interop;
    using Lanlavik.Data;
    using Lanlavik.Diagnostics;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Input;

    /// <summary>
    /// Représente la classe statique permettant lancer le processus d'ouverture ou de clôture d'un exercice.
    /// </summary>
    public static class LanceurCloture
    {
        #region Méthodes statiques publiques 
        /// <summary> 
        /// Permet de construire un objet <see cref="DelegateCommand"/> ayant pour fonction
        /// de déclôturer les immobilisations, il peut être maintenant appelé par n'importe quel écran
        /// où la commande déclôture maintenant existe. 
        /// </summary>
        /// <param name="commandOwnerType">Type possédant la commande.</param>
        /// <returns>Un <see cref="DelegateCommand"/>.</returns>
        public static DelegateCommand CreerDelegateCommandDecloturerImmos(Type commandOwnerType)
        {
            // Each factory call builds a new command; only the owner type differs between screens.
            return new DelegateCommand(
                "DecloturerImmosCommand",
                commandOwnerType,
                new Action<object>(DecloturerImmosCommandExecuted),
                new Func<object, bool>(DecloturerImmosCommandCanExecute));
        }

        /// <summary>
        /// Lance l'ouverture de l'immobilisation
        /// </summary>
        /// <param name="parameter">Le paramétre non utilisé de la commande</param>   
        private static void DecloturerImmosCommandExecuted(object parameter)
        {
            ObjectContext context = new ObjectContext();
            BusinessResult result = null;
            using (var sender = new ClotureInteropServiceSender(context))
            {
                // The command parameter is ignored and 0 is always passed to the interop service.
                result = sender.DecloturerImmobilisation(0);
            }

            // A null result from the sender would throw here, since result is read without a null
            // test.
            if (result.IsSuccess)
            {
                // The year cache is invalidated after a successful reopen so screens reload the
                // years with their new state.
                context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).InvaliderCache();
            }
            else
            {
                // Failures are shown to the user; success shows nothing apart from the cache
                // refresh.
                UIBusinessResultHelper.ShowViolations(result, false);
            }
        }

        /// <summary>
        /// Renvoie true si la commande de déclôture des Immobilisations peut être exécutée.
        /// </summary>
        /// <param name="parameter">Le paramétre non utilisé de la commande.</param>
        /// <returns>true si la commande peut être exécutée.</returns>
        private static bool DecloturerImmosCommandCanExecute(object parameter)
        {
            // Always executable; any refusal comes from the interop call itself.
            return true;
        }

        /// <summary> 
        /// Permet de construire un objet <see cref="DelegateCommand"/> ayant pour fonction
        /// de déclôturer les stocks, il peut être maintenant appelé par n'importe quel écran
        /// où la commande déclôture maintenant existe. 
        /// </summary>
        /// <param name="commandOwnerType">Type possédant la commande.</param>
        /// <returns>Un <see cref="DelegateCommand"/>.</returns>
        public static DelegateCommand CreerDelegateCommandDecloturerStocks(Type commandOwnerType)
        {
            return new DelegateCommand(
                "DecloturerStocksCommand",
                commandOwnerType,
                new Action<object>(DecloturerStocksCommandExecuted),
                new Func<object, bool>(DecloturerStocksCommandCanExecute));
        }

        /// <summary>
        /// Lance l'ouverture du stock
        /// </summary>
        /// <param name="parameter">Le paramétre non utilisé de la commande</param>   
        private static void DecloturerStocksCommandExecuted(object parameter)
        {
            ObjectContext context = new ObjectContext();
            BusinessResult result = null;
            using (var sender = new ClotureInteropServiceSender(context))
            {
                // As for assets, the parameter is ignored and 0 is passed.
                result = sender.DecloturerStock(0);
            }
            if (result.IsSuccess)
            {
                // The year cache is invalidated so the reopened stock state is visible after
                // reloading.
                context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).InvaliderCache();
            }
            else
            {
                UIBusinessResultHelper.ShowViolations(result, false);
            }
        }

        /// <summary>
        /// Renvoie true si la commande de déclôture des Stocks peut être exécutée.
        /// </summary>
        /// <param name="parameter">Le paramétre non utilisé de la commande.</param>
        /// <returns>true si la commande peut être exécutée.</returns>
        private static bool DecloturerStocksCommandCanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Lance l'ouverture du dernier exercice clos
        /// </summary>
        /// <param name="parameter">Le paramétre non utilisé de la commande</param>   
        private static void OuvrirExerciceGCCommandExecuted(object parameter)
        {
            // Always uses the dossier of the default accounting context, whatever the calling
            // screen.
            OuvrirExerciceGCManager manager = new OuvrirExerciceGCManager(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);
            manager.Executer();
        }

        /// <summary>
        /// Renvoie true si la commande d'ouverture du dernier exercice clos peut être exécutée.
        /// </summary>
        /// <param name="parameter">Le paramétre non utilisé de la commande.</param>
        /// <returns>true si la commande peut être exécutée.</returns>
        private static bool OuvrirExerciceGCCommandCanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Permet de construire un objet <see cref="DelegateCommand"/> ayant pour fonction
        /// d'ouvrir le GC du dernier exercice clos, il peut être maintenant appelé par n'importe quel écran
        /// où la commande ouvrir le dernier exercice clos existe. 
        /// </summary>
        /// <param name="commandOwnerType">Type possédant la commande.</param>
        /// <returns>Un <see cref="DelegateCommand"/>.</returns>
        public static DelegateCommand CreerDelegateCommandOuvrirExerciceGC(Type commandOwnerType)
        {
            return new DelegateCommand(
                "OuvrirExerciceGC",
                commandOwnerType,
                new Action<object>(OuvrirExerciceGCCommandExecuted),
                new Func<object, bool>(OuvrirExerciceGCCommandCanExecute));
        }

        /// <summary> 
        /// Permet de construire un objet <see cref="DelegateCommand"/> ayant pour fonction
        /// de générer l'à-nouveau de l'exercice suivant le dernier exercice clos, il peut être maintenant appelé par n'importe quel écran
        /// où la commande déclôture maintenant existe. 
        /// </summary>
        /// <param name="commandOwnerType">Type possédant la commande.</param>
        /// <returns>Un <see cref="DelegateCommand"/>.</returns>
        public static DelegateCommand CreerDelegateCommandGenerationANDernierExerciceClos(Type commandOwnerType)
        {
            // Like the other factories, a new command is created per call with this fixed name.
            return new DelegateCommand(
                "GenerationANDernierExerciceClosCommand",
                commandOwnerType,
                new Action<object>(GenerationANDernierExerciceClosCommandExecuted),
                new Func<object, bool>(GenerationANDernierExerciceClosCommandCanExecute));
        }

        /// <summary>
        /// Lance la génération de l'à-nouveau du dernier exercice clos
        /// </summary>
        /// <param name="parameter">Le paramétre non utilisé de la commande</param>   
        private static void GenerationANDernierExerciceClosCommandExecuted(object parameter)
        {
            var allResult = new BusinessResult();

            var context = new ObjectContext();
            // Loads the last closed year; a null value means the dossier has none and is reported
            // below as an error.
            var result = context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerDernierExerciceClos(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);
            allResult.Merge(result);

            if (allResult.IsSuccess)
            {
                if (result.Value != null)
                {
                    // These flags make the close process only generate the next year's opening
                    // balances, treating that next year as existing.
                    var paramCloturePourAnouveau = new ParamContexteCloture()
                    {
                        DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId,
                        ExerciceId = result.Value.Id,
                        ExisteExerciceSuivant = true,
                        EstGenerationANDernierExerciceClos = true
                    };

                    var contexteCloture = new ContexteClotureExercice(paramCloturePourAnouveau);

                    // The process form is opened without waiting; errors after this point belong
                    // to that form.
                    UIFormProxy<ProcessusClotureExerciceFormProxy>.Instance.Show(contexteCloture);
                }
                else
                {
                    // Marks the missing closed year as an error so the block below shows it to the
                    // user.
                    allResult.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Periodes.Exercices.LanceurCloture.PasExerciceClos");
                }
            }

            if (!allResult.IsSuccess)
            {
                UIBusinessResultHelper.ShowViolations(allResult, false);
            }
        }

        /// <summary>
        /// Renvoie true si la commande de génération de l'à-nouveau du dernier exercice clos peut être exécutée.
        /// </summary>
        /// <param name="parameter">Le paramétre non utilisé de la commande.</param>
        /// <returns>true si la commande peut être exécutée.</returns>
        private static bool GenerationANDernierExerciceClosCommandCanExecute(object parameter)
        {
            return true;
        }

        #endregion // Méthodes statiques publiques 
    }
}
