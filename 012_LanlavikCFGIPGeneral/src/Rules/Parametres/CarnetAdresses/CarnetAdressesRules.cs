using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Rules.Tiers;
using Lanlavik.Data;
using Lanlavik.IO;

namespace Lanlavik.CFGIP.General.Rules.Parametres.CarnetAdresses
{
    /// <summary>
    /// Règles de gestion du carnet d'adresses
    /// </summary>
    public static class CarnetAdressesRules
    {
        /// <summary>
        /// Exporte la liste des tiers du carnet d'adresses à l'aide de la classe d'export correspondante au format attendu
        /// </summary>
        /// <param name="listeExport">Liste des tiers du carnet d'adresses à exporter</param>
        /// <param name="choixOptionsExport">Options de l'export du carnet d'adresses</param>
        /// <returns><see cref="BusinessResult"/></returns>
        public static BusinessResult Export(List<ExportCarnetAdressesDescriptionColonne> listeExport, ExportCarnetAdresses choixOptionsExport)
        {
            // Argument errors are thrown, while failures inside the export are reported as errors
            // in the result.
            BusinessResult result = new BusinessResult();
            
            if (listeExport == null)
            {
                throw new ArgumentException("CarnetAdressesRules : Parametre listeExport incorrect");
            }
            
            if (choixOptionsExport == null)
            {
                throw new ArgumentException("CarnetAdressesRules : Parametre choixOptionsExport incorrect");
            }

            IExportCarnetAdresses exportadresse = FabriqueExportCarnetAdresses.DonneInstanceExportCarnetAdresses(choixOptionsExport);
            try
            {
                // Any exception from the writer, such as a locked file, becomes a validation error
                // carrying its message.
                exportadresse.ExportFormate(listeExport, choixOptionsExport);
            }
            catch (Exception ex)
            {
                result.AddError(BusinessErrorKindsCFGIP.ErreurValidation, ex.Message);
            }

            // The file is only opened when the export succeeded, so a partial file is never shown.
            if (choixOptionsExport.OuvertureFichierExport && result.IsSuccess)
            {
                ShellHelper.OpenFileWithShell(choixOptionsExport.FichierExport);
            }

            return result;
        }
       
        /// <summary>
        /// Compléter un tiers du carnet d'adresses pour les boutons "F1" et "Saisie"
        /// </summary>
        /// <param name="titre">Le titre du tiers</param>
        /// <param name="nom">Le nom du tiers</param>
        /// <param name="prenom">Le prénom du tiers</param>
        /// <param name="codePostal">Le code postal du du bureau du tiers</param>
        /// <param name="ville">La ville du bureau du tiers</param>
        /// <returns><see cref="BusinessResult"/> d'un tiers complété</returns>
        public static BusinessResult<TiersCarnetAdresses> GenereTiersCarnetAdresses(string titre, string nom, string prenom, string codePostal, string ville)
        {
            TiersRules rules = new TiersRules();
            BusinessResult<string> nomTiers;
            BusinessResult<TiersCarnetAdresses> tiersResultat = new BusinessResult<TiersCarnetAdresses>();
           
            tiersResultat.Value = new TiersCarnetAdresses();
            // Name errors are merged into the result, but the postcode and town are still filled
            // in.
            nomTiers = rules.GenereNomComplet(titre, nom, prenom);
            tiersResultat.Merge(nomTiers);
            // On failure or a null name, NomComplet keeps its default value.
            if (nomTiers.IsSuccess && nomTiers.Value != null)
            {
                tiersResultat.Value.NomComplet = nomTiers.Value;
            }
            tiersResultat.Value.CodePostal = codePostal;
            tiersResultat.Value.Ville = ville;
           
            return tiersResultat;
        }

        /// <summary>
        /// Vérifie que le fichier renomé depuis la boite de dialogue d'export du carnet d'adresse est éditable
        /// </summary>
        /// <param name="fichierExport">Nom du fichier dont il faut vérifier s'il est editable</param>
        /// <returns> <see cref="BusinessResult"/> en erreur ou non</returns>
        public static BusinessResult FichierEstValide(string fichierExport)
        {
            BusinessResult resultOut = new BusinessResult();
            // A file that does not exist yet passes both checks, since only existing files are
            // tested.
            FileInfo finfo = new FileInfo(fichierExport);
            if (finfo.Exists && finfo.IsReadOnly)
            {
                resultOut.AddError(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieExportCarnetAdressesForm.ErreurFichierLectureSeul", fichierExport);
            }

            // Both checks run on their own, so a read-only hidden file reports two errors.
            if (finfo.Exists && finfo.Attributes.HasFlag(FileAttributes.Hidden))
            {
                resultOut.AddError(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieExportCarnetAdressesForm.ErreurFichierCache", fichierExport);
            }

            return resultOut;
        }
    }
}
