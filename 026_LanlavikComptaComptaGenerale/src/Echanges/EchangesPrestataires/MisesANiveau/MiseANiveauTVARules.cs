using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Static helpers that update VAT data received from service providers; each method changes the
    /// TVA object it is given in place.
    /// </summary>
    public static class MiseANiveauTVARules
    {
        #region Méthodes RenseignerLibelleTVA
        /// <summary>
        /// Met le libellé de la TVA si le libellé est null à partir de l'information provenant de la table domaine TYPE_OPERATION_TVA
        /// et du compte de TVA par exercice
        /// </summary>
        /// <param name="tva"> objet tva </param>
        /// <param name="tvaExo">TVA exercice </param>
        /// <param name="fournisseur">fournisseur de données des échanges</param>
        /// <returns></returns>
        public static BusinessResult RenseignerLibelleTVA(TVA tva, TVAExo tvaExo, IFournisseurDonneesEchanges fournisseur)
        {
            BusinessResult result = new BusinessResult();            
            // With any null argument nothing is filled in and an empty result is returned.
            if (tva != null && tvaExo != null && fournisseur != null)
            {
                if (tva.Libelle.IsNullOrEmpty())
                {
                    String libelleCompteTVA = string.Empty;

                    BusinessResult<Compte> resultCompte = fournisseur.DonnerCompte(tva.DossierId, tvaExo.ExerciceId, tvaExo.CompteId, NiveauContenuCompte.ContenuBase);
                    // Merging keeps any error from the account lookup, yet the label is still
                    // built, just without the account label.
                    result.Merge(resultCompte);

                    if (resultCompte.IsSuccess && (resultCompte.Value != null) && (resultCompte.Value.CompteParamSaisie != null))
                    {
                        libelleCompteTVA = resultCompte.Value.CompteParamSaisie.Libelle;
                    }

                    String libelleTypeOperationTVA = string.Empty;
                    if (tva.TypeOperationTVA != null)
                    {
                        libelleTypeOperationTVA = tva.TypeOperationTVA.Libelle;
                    }

                    tva.Libelle = ParametrageTVARules.RenseignerLibelleTVA(tva.Libelle, libelleTypeOperationTVA, libelleCompteTVA);

                    //si le libellé est toujours null alors on prend le code
                    if (String.IsNullOrEmpty(tva.Libelle))
                    {
                        // The code is the last fallback, so a VAT with an empty label leaves here
                        // labelled with its code.
                        tva.Libelle = tva.Code;
                    }
                }
            }

            return result;
        }
        #endregion

        #region Methodes CompleterTVAExoOuvert
        /// <summary>
        /// Complete avec les TVA/exo des 2 exo ouverts
        /// </summary>
        /// <param name="tva">la TVA à compléter les TVA exo</param>
        /// <param name="listeExoOuvert">les exercices ouverts</param>
        /// <returns>la TVA avec les TVA exo complétés</returns>
        public static TVA CompleterTVAExoOuvert(TVA tva, List<Exercice> listeExoOuvert)
        {
            // Only the first two open fiscal years are looked at; with fewer than two, or no VAT
            // per year, the TVA comes back unchanged.
            if (tva != null && !tva.ListeTvaExo.IsNullOrEmpty() && listeExoOuvert != null && listeExoOuvert.HasMoreOneElement())
            {
                Guid exo1Id = listeExoOuvert[0].Id;
                Guid exo2Id = listeExoOuvert[1].Id;
                TVAExo tvaExo1 = tva.ListeTvaExo.FirstOrDefault(e => e.ExerciceId.IsEqual(exo1Id));
                TVAExo tvaExo2 = tva.ListeTvaExo.FirstOrDefault(e => e.ExerciceId.IsEqual(exo2Id));

                bool tvaExo1Null = tvaExo1 == null;
                bool tvaExo2Null = tvaExo2 == null;

                //si une seule TVAExo existe(les 2 exo n'ont pas la même substitution compte maitre)
                if (tvaExo1Null != tvaExo2Null)
                {
                    TVAExo tvaExoSubs = (tvaExo1Null ? tvaExo2 : tvaExo1);
                    Guid idExo = (tvaExo1Null ? exo1Id : exo2Id);

                    // The copy keeps the source account, so both years then point at the same
                    // account.
                    tva.ListeTvaExo.Add(ParametrageTVARules.DupliquerTvaExo(tva.Id, tvaExoSubs, idExo, tvaExoSubs.CompteId));
                }
            }

            return tva;
        }
        #endregion
    }
}
