using System;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers;
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.Interop
{
    /// <summary>
    /// Récepteur de messages Interop
    /// </summary>
    public class InitialisationDossierInteropServiceReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Commande de lancement de l'initialisation d'un dossier via IND
        /// </summary>
        private const string CmdLanceInitialisationDossierViaIND = "LanceInitialisationDossierViaIND";
        /// <summary>
        /// Traiter les messages entrant
        /// </summary>
        /// <param name="sender">objet de génération de l'evenement</param>
        /// <param name="e">arguments de l'évènement</param>
        protected override void CallFromNativeWorld(object sender, Lanlavik.ComponentModel.CallBackEventArgs e)
        {
            // Every other command is ignored and leaves e.BusinessResult unchanged.
            if (e.Command.Equals(InitialisationDossierInteropServiceReceiver.CmdLanceInitialisationDossierViaIND, StringComparison.OrdinalIgnoreCase))
            {
                // The arguments are used as the path of the .ind file to process.
                e.BusinessResult = LanceInitialisationDossierViaIND(e.Arguments);
            }
        }

        /// <summary>
        /// Permet de lancer une initialisation de dossier via fichier ind
        /// </summary>
        /// <param name="fichierIND">liste paramètre de l'initialisation du fichier</param>
        /// <returns>Un BusinessResult</returns>
        private static BusinessResult LanceInitialisationDossierViaIND(string fichierIND)
        {
            // The result only reports failed lines; they are not written to a .DNI file here, and
            // the .ind file is not deleted.
            BusinessResult br = new BusinessResult();
            //Appeler la méthode d'initialisation de dossier
            br.Merge(InitialisationDossierManager.TraiterFichierInd(fichierIND));
            return br;
        }
    }
}
