#region

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Data.Transfer;
using System.Collections.Generic;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Integrateurs
{
    /// <summary>
    /// One STRUCDOSSDIV line is written per row, in container order.
    /// </summary>
    public class IntegrateurFichierCynebexDosDiv : IntegrateurFichierEchangeCynebexBase
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="destination">Fournisseur de support d'un fichier de données des Echanges Cynebex.</param>
        /// <param name="definition">La définition des Echanges Cynebex encrage en cours.</param>
        /// <param name="nomFichier">Nom du fichier dans lequel écrire les données du conteneur.</param>
        public IntegrateurFichierCynebexDosDiv(FournisseurSupportFichierDonneesEchangeCynebex destination, DefinitionEchangeCynebex definition, string nomFichier)
                        : base(destination, definition, nomFichier)
        {
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Donners the liste ligne a integrer.
        /// </summary>
        /// <param name="container">Le conteneur de donnée échanges Cynebex.</param>
        /// <returns></returns>
        public override IEnumerable<string> DonnerListeLigneAIntegrer(IDataTransferContainer container)
        {
            var echangeDosDiv = new EchangeCynebexDosDiv();
            var listeLigneCsv = new List<string>();
            // An empty table gives no lines. Appending then only creates the file if it is
            // missing.
            foreach (var ligne in container[echangeDosDiv.NomTable])
            {
                listeLigneCsv.Add(InterpreteurFormatCynebexHelper.CreerLigneCynebex(ligne, Enumerations.TypeLigneCynebex.STRUCDOSSDIV));
            }
            // The list is materialised here, so the base class writes every line in a single
            // append.
            return listeLigneCsv;
        }

        #endregion
    }
}
