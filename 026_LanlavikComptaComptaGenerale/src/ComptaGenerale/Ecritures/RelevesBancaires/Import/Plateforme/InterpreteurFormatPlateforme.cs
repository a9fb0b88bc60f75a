using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.RelevesBancaires;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.Plateforme
{
    /// <summary>
    /// Reads the JSON export of the bank-aggregation platform.
    /// </summary>
    public class InterpreteurFormatPlateforme : InterpreteurFormatReleveBancaireBase
    {
        /// <summary>
        /// L'identifiant en base de l'échange en base
        /// </summary>
        public Guid EchangeId { get; set; }

        /// <summary>
        /// Vérifie que le flux est au format de la plateforme
        /// </summary>
        /// <param name="flux">Le flux</param>
        /// <returns>Est au format</returns>
        protected override bool EstDuFormatInterne(StreamReader flux)
        {
            // Consumes the whole reader, so the caller must rewind the stream before any later
            // read.
            var contenu = flux.ReadToEnd();

            var erreurs = new List<string>();
            // Permet d'ignorer les erreurs d'analyse du contenu
            JsonConvert.DeserializeObject<ReponseListeOperation>(contenu, new JsonSerializerSettings
            {
                Error = (sender, e) =>
                {
                    // Errors are collected instead of thrown, so non-JSON content makes the check
                    // return false instead of an exception.
                    erreurs.Add(e.ErrorContext.Error.Message);
                    e.ErrorContext.Handled = true;
                }
            });

            return !erreurs.Any();
        }

        /// <summary>
        /// Vérifie que le contenu du fichier de l'import n'est pas vide
        /// </summary>
        /// <param name="flux">Le flux</param>
        /// <returns>True si le contenu est correct, False sinon.</returns>
        protected override bool EstContenuFichierCorrectInterne(StreamReader flux)
        {
            // Plus de vérification à faire
            return true;
        }

        /// <summary>
        /// Interprète le fichier afin de le convertir en liste de relevés bancaires
        /// </summary>
        /// <param name="flux">Le flux</param>
        /// <returns>Une liste de relevés bancaires</returns>
        protected override IEnumerable<IReleveBancaire> InterpreterFichierInterne(StreamReader flux)
        {
            // Unlike the format check, no error handler is set here, so malformed JSON throws.
            var listeReponseListeOperation = JsonConvert.DeserializeObject<ReponseListeOperation>(flux.ReadToEnd());

            if (listeReponseListeOperation != null && listeReponseListeOperation.ListeConnexionBI != null)
            {
                // Set only once enumeration starts, because this method is an iterator.
                EchangeId = listeReponseListeOperation.EchangeId;
                foreach (var connexionBi in listeReponseListeOperation.ListeConnexionBI)
                {
                    // Each account's list of operations is passed to the transformation as is.
                    foreach (var comptePlateformR in connexionBi.ListeCompteRB)
                    {
                        var releveBancaire = ImportReleveBancairePlateformeTransformation.TransformerListeOperationPlateformeEnReleveBancaireImportPlateforme(comptePlateformR.OperationBancaires);
                        releveBancaire.IdentifiantInterneCompte = comptePlateformR.CompteIdBudgetInsight;
                        string numeroCompteSansRib;
                        string codeBanque;
                        string codeGuichet;
                        string codeEtablissement;
                        // Splits the IBAN into account number, bank code, branch code and
                        // institution code. Only the institution code, branch code and account
                        // number are kept.
                        CompteBancaireRules.CalculerRIBDepuisIBAN(comptePlateformR.Iban, out numeroCompteSansRib, out codeBanque, out codeGuichet, out codeEtablissement);
                        releveBancaire.CodeEtablissement = codeEtablissement;
                        releveBancaire.CodeGuichet = codeGuichet;
                        // Falls back to the platform account number when the IBAN yields no
                        // account number.
                        releveBancaire.NumeroCompte = numeroCompteSansRib ?? comptePlateformR.Numero;
                        yield return releveBancaire;
                    }
                }
            }
        }
    }
}
