/*
 * Converts feature lists from gestion interne (V1) and from CFGIP into the common Fonctionnalite
 * type, and turns a Fonctionnalite into a CFGIP Droit. Both list converters build a new list in
 * input order, with one item per source item. An empty source gives an empty list, and a null
 * source is not accepted.
 */
using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Droits
{
    using CFGIP = Lanlavik.CFGIP.General.Parametres.Droits;
    using GI = Lanlavik.GI.External.GestionInterne.Parametres.Droits;

    public static class FonctionnaliteRules
    {
        /// <summary>
        /// ApplicationCode is set to null; only Code, Libelle and ModuleApplicatifCode are copied.
        /// </summary>
        public static List<Fonctionnalite> ConvertirFonctionnaliteV1EnFonctionnalite(List<GI.FonctionnaliteV1> listeFonctionnaliteGI)
        {
            var listeFonctionnalite = new List<Fonctionnalite>();

            // Each V1 entry yields exactly one Fonctionnalite, with no filtering or deduplication,
            // so duplicate codes stay duplicated.
            foreach (var fonctionV1 in listeFonctionnaliteGI)
            {
                var fonction = new Fonctionnalite
                {
                    ApplicationCode = null,
                    Code = fonctionV1.Code,
                    Libelle = fonctionV1.Libelle,
                    ModuleApplicatifCode = fonctionV1.ModuleApplicatifCode
                };
                listeFonctionnalite.Add(fonction);
            }
            return listeFonctionnalite;
        }

        /// <summary>
        /// construit la liste des fonctionnalites à partir d'une liste CFGIP
        /// </summary>
        /// <param name="listeFonctionnaliteCFGIP">liste de fonctionnalité CFGIP</param>
        /// <returns>liste des fonctionnalités</returns>
        public static List<Fonctionnalite> ConvertirListeFonctionnaliteCFGIPEnListeFonctionnalite(List<CFGIP.Fonctionnalite> listeFonctionnaliteCFGIP)
        {
            var listeFonctionnalite = new List<Fonctionnalite>();

            foreach (var fonctionalite in listeFonctionnaliteCFGIP)
            {
                var fonction = new Fonctionnalite
                {
                    ApplicationCode = fonctionalite.ApplicationId.GetDataValue(),
                    Code = fonctionalite.Code,
                    Libelle = fonctionalite.Libelle,
                    ModuleApplicatifCode = fonctionalite.ModuleApplicatifCode
                };
                listeFonctionnalite.Add(fonction);
            }
            return listeFonctionnalite;
        }

        /// <summary>
        /// ApplicationCode must resolve to an Application value. Features built by the V1
        /// conversion have a null code, which gives Application.Aucune.
        /// </summary>
        public static CFGIP.Droit TransformerFonctionnaliteV1EnDroit(Fonctionnalite fonction)
        {
            // Code and ModuleApplicatifCode pass straight through; only the application needs
            // converting back from text to the Application enum.
            return new CFGIP.Droit
            {
                ApplicationId = fonction.ApplicationCode == null ? Application.Aucune : EnumHelper.GetValueOfEnum<Application>(fonction.ApplicationCode),
                FonctionnaliteCode = fonction.Code,
                ModuleApplicatifCode = fonction.ModuleApplicatifCode
            };
        }
    }
}
