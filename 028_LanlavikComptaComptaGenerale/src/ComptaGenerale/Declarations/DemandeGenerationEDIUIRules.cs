using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Classe contenant les règles pour gérer les demandes de génération d'EDI en IHM.
    /// </summary>
    public static class DemandeGenerationEDIUIRules
    {
        #region Méthodes statiques Publics

        /// <summary>
        /// Ordonne la liste de unité d'oeuvre pour mettre les unité dont la liasse associée a un DSN en dernier.
        /// </summary>
        /// <param name="declarations">Liste a ordonner.</param>
        /// <returns>La liste ordonner.</returns>
        public static List<DemandeGenerationEDIParDestinataireUI> OrdonneListeDeclarationDestinataireEDIUIParDestinataire(List<DemandeGenerationEDIParDestinataireUI> declarations)
        {
            // Recipients of type DestinataireEDN get rank 1 and go after all the others; within
            // each rank the order is by recipient code.
            return declarations.Select(d => new
            {
                Rank = DeclarationEDIRules.ObtenirTypeDestinataireDepuisCodeDestinataire(d.CodeDestinataire) == TypeDestinataireEDI.DestinataireEDN ? 1 : 0,
                Declaration = d
            })
             .OrderBy(n => n.Rank)
             .ThenBy(b => b.Declaration.CodeDestinataire)
             .Select(t => t.Declaration).ToList();
        }

        /// <summary>
        /// Permet de récupérer les codes etat manquant.
        /// </summary>
        /// <param name="codesEtat">La liste des codes etats sélectionnés.</param>
        /// <param name="declarations">La liste des déclarations en erreurs.</param>
        /// <returns>La liste des codes des états en erreurs.</returns>
        public static List<string> ObtenirCodesEtatManquant(List<string> codesEtat, List<Declaration> declarations)
        {
            // This variable is the same list as the argument, so the codes are removed from the
            // caller's list itself.
            List<string> listeCodes = codesEtat;

            foreach (Declarations.Declaration declaration in declarations)
            {
                // Remove deletes only the first match, so a code listed twice in codesEtat
                // survives one matching declaration.
                listeCodes.Remove(declaration.Code);
            }

            return listeCodes;
        }

        /// <summary>
        /// Permet d'obtenir le nom du fichier EDI correspondant aux paramètres.
        /// </summary>
        /// <param name="codeDossier">Le code dossier.</param>
        /// <param name="codeLiasse">Le code liasse</param>
        /// <param name="codeDestinataire">Le code destinataire.</param>
        /// <param name="datefinPeriode">La dâte de fin d'exercice.</param>
        /// <returns>Le nom du fichier.</returns>
        public static string ObtientNomFichierEDI(string codeDossier, string codeLiasse, string codeDestinataire, DateTime datefinPeriode)
        {
            TypeDestinataireEDI typeDestinataireEDI = DeclarationEDIRules.ObtenirTypeDestinataireDepuisCodeDestinataire(codeDestinataire);
            // Only DestinataireEDN recipients put their code in the file name, so for other types
            // two recipients with the same folder, bundle and date get the same name. For example,
            // "D1_L2_20241231.edi".
            return typeDestinataireEDI == TypeDestinataireEDI.DestinataireEDN ? codeDossier + "_" + codeLiasse + "_" + codeDestinataire + "_" + datefinPeriode.ToString("yyyyMMdd") + ".edi" : codeDossier + "_" + codeLiasse + "_" + datefinPeriode.ToString("yyyyMMdd") + ".edi";
        }

        #endregion
    }
}
