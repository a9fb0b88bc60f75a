/*
 * Writes the address-book entries to a CSV file. Both arguments are checked first, then the target
 * folder is created if needed, and a CSVDataWriter is opened on the file with the column names,
 * invariant culture and UTF-8. One semicolon-separated row is then written per entry. Columns are
 * matched by position only, so the header array and each row array must keep the same 35 fields in
 * the same order. The factory returns this class when TypeExport is CSV, and
 * CarnetAdressesRules.Export turns any exception thrown here into a validation error.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Rules.Parametres.CarnetAdresses
{
    /// <summary>
    /// Export du carnet d'adresses au format CSV
    /// </summary>
    public class ExportCarnetAdressesCSV : IExportCarnetAdresses
    {
        /// <summary>
        /// Permet d'inscrire tous les tiers du carnet d'adresses dans le fichier destination au format CSV
        /// </summary>
        /// <param name="listeExport">Liste des tiers du carnet d'adresses à exporter</param>
        /// <param name="choixOptionsExport">Options de l'export du carnet d'adresses</param>
        public void ExportFormate(List<ExportCarnetAdressesDescriptionColonne> listeExport, ExportCarnetAdresses choixOptionsExport)
        {
            // The same null checks are made here because the class can also be called without
            // going through CarnetAdressesRules.Export.
            if (listeExport == null)
            {
                throw new ArgumentException("ExportCarnetAdressesCSV : Parametre listeExport incorrect");
            }

            if (choixOptionsExport == null)
            {
                throw new ArgumentException("ExportCarnetAdressesCSV : Parametre choixOptionsExport incorrect");
            }

            // This is the full path chosen in the export dialog; it is used both to create the
            // folder and to open the writer.
            string fichierexport = choixOptionsExport.FichierExport;

            // These are the header names, one per column. The last one, PageWeb, is filled from
            // the entry's SiteWeb field.
            string[] nomcolonnes = { ExportCarnetAdressesNomColonnes.TitreLong,ExportCarnetAdressesNomColonnes.TitreCourt,ExportCarnetAdressesNomColonnes.Nom,
ExportCarnetAdressesNomColonnes.Prenom, ExportCarnetAdressesNomColonnes.Mail,ExportCarnetAdressesNomColonnes.RueBureau,ExportCarnetAdressesNomColonnes.RueBureau2,ExportCarnetAdressesNomColonnes.RueBureau3,
ExportCarnetAdressesNomColonnes.ComplementBureau1,ExportCarnetAdressesNomColonnes.ComplementBureau2,ExportCarnetAdressesNomColonnes.ComplementBureau3,ExportCarnetAdressesNomColonnes.ComplementBureauCP,
ExportCarnetAdressesNomColonnes.ComplementBureauCommune,ExportCarnetAdressesNomColonnes.ComplementBureauBP,ExportCarnetAdressesNomColonnes.ComplementBureauCedex,ExportCarnetAdressesNomColonnes.CPBureau,
ExportCarnetAdressesNomColonnes.VilleBureau,ExportCarnetAdressesNomColonnes.PaysBureau,ExportCarnetAdressesNomColonnes.RueDomicile,ExportCarnetAdressesNomColonnes.RueDomicile2,ExportCarnetAdressesNomColonnes.
RueDomicile3,ExportCarnetAdressesNomColonnes.ComplementDomicile1,ExportCarnetAdressesNomColonnes.ComplementDomicile2,ExportCarnetAdressesNomColonnes.ComplementDomicile3,ExportCarnetAdressesNomColonnes.
ComplementDomicileCP,ExportCarnetAdressesNomColonnes.ComplementDomicileCommune,ExportCarnetAdressesNomColonnes.ComplementDomicileBP,ExportCarnetAdressesNomColonnes.ComplementDomicileCedex,ExportCarnetAdressesNomColonnes.CPDomicile,ExportCarnetAdressesNomColonnes.VilleDomicile,ExportCarnetAdressesNomColonnes.PaysDomicile,ExportCarnetAdressesNomColonnes.TelBureau,ExportCarnetAdressesNomColonnes.TelMobile,ExportCarnetAdressesNomColonnes.Telecopie,ExportCarnetAdressesNomColonnes.PageWeb };

            // CreateDirectory builds every missing level of the path, so a deep new folder works
            // in one call.
            if(!Directory.Exists(Path.GetDirectoryName(fichierexport)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fichierexport));
            }

            // The using block disposes the writer, which closes the file even if a row write
            // throws midway.
            using (CSVDataWriter writer =new CSVDataWriter(fichierexport, nomcolonnes, CultureInfo.InvariantCulture, Encoding.UTF8))
            {
                // The separator is set before the loop so that every data row uses semicolons.
                writer.FieldSeparator = ';';
                
                // An empty list still produces a file containing only the writer's header output.
                foreach (ExportCarnetAdressesDescriptionColonne bloc in listeExport)
                {
                    // Keep this order aligned with nomcolonnes: adding or moving a field in one
                    // array but not the other shifts every later column.
                    string[] strblock = { bloc.TitreLibLong, bloc.TitreLibCourt, bloc.Nom, bloc.Prenom, bloc.Mail, bloc.RueBureau, bloc.RueBureau2, bloc.RueBureau3, 
                                                            bloc.ComplementBureau1, bloc.ComplementBureau2, bloc.ComplementBureau3, bloc.ComplementBureauCP, bloc.ComplementBureauCommune, bloc.ComplementBureauBP, 
                                                            bloc.ComplementBureauCedex, bloc.CPBureau, bloc.VilleBureau, bloc.PaysBureau, bloc.RueDomicile, bloc.RueDomicile2, bloc.RueDomicile3, 
                                                            bloc.ComplementDomicile1, bloc.ComplementDomicile2, bloc.ComplementDomicile3, bloc.ComplementDomicileCP, bloc.ComplementDomicileCommune, bloc.ComplementDomicileBP, 
                                                            bloc.ComplementDomicileCedex, bloc.CPDomicile, bloc.VilleDomicile, bloc.PaysDomicile, bloc.TelBureau, bloc.TelMobile, bloc.Telecopie, bloc.SiteWeb           };
                    writer.Write(strblock);
                }
            }
        }
    }
}
