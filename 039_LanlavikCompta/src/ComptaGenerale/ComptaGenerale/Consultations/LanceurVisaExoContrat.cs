using System;

using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Input;
using Lanlavik.Windows;
using Lanlavik.ServiceModel;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Lanceur de l'annulation des visas exercice des contrats
    /// </summary>
    public sealed class LanceurVisaExoContrat
    {
        /// <summary>
        /// Private constructor: the class only offers a static command factory.
        /// </summary>
        private LanceurVisaExoContrat()
        {
        }

        /// <summary>
        /// Options: Anulation du  visa exo contrat
        /// </summary>   
        /// <param name="commandOwnerType">type pour la portee</param>    
        /// <returns>Delegate command</returns>  
        public static DelegateCommand CreerDelegateCommandAnnulerVisaExoContrat(Type commandOwnerType)
        {
            return new DelegateCommand("AnnulerVisaExoContratCommand", commandOwnerType, AnnulerVisaExoContratCommandExecuted);
        }

        /// <summary>
        /// The command parameter is ignored; the folder is always the one in the current input
        /// context.
        /// </summary>
        private static void AnnulerVisaExoContratCommandExecuted(Object parameter)
        {
            //Attention. Avant de reprendre un client chez vous, n'oubliez pas d'anciliser son exercice (si support via Web)'
            if (DialogBox.ShowMessage("ComptaGenerale.Contrat.VisaContratMessage.AvertissementAnnulationVisaExoSupport", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                AnnulerVisaExercice();
            }        
        }

        private static void AnnulerVisaExercice()
        {
            Wait.EnableWaitStatus();
            BusinessResult businessResult = new BusinessResult();
            try
            {
                // Cancels every contract approval of the current folder in a single call, once the
                // user has confirmed.
                businessResult.Merge(ServiceProviderHelper<IVisaContratService>.Instance.AnnulerTousLesVisaModuleContrat(EntreeComptaUIContext.DefaultContext.DossierId));
                if (!businessResult.IsSuccess)
                {
                    UIBusinessResultHelper.ShowViolations(businessResult, false);
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
                // Violations are shown in the try block; the completion message appears only on
                // success.
                if (businessResult.IsSuccess)
                {
                    // Traitement terminé
                    DialogBox.ShowMessage("ComptaGenerale.Contrat.VisaContratMessage.TraitementTermine", MessageBoxButton.OK);
                }
            }
        }            
    }
}
