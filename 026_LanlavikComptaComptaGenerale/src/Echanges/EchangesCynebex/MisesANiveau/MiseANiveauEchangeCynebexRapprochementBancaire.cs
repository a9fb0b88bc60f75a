#region

using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;
using System.Linq;
using EntiteRapprochement = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.MisesANiveau
{
    /// <summary>
    /// Mise à niveau des données échange Cynebex avant intégration dans la BDD de l'ERP.
    /// </summary>
    public class MiseANiveauEchangeCynebexRapprochementBancaire : MiseANiveauEchangeCynebexBase
    {
        #region Variables privées

        private readonly EchangeCynebexRapprochementBancaire _echangeCynebexRapproBancaire;
        private readonly EchangePointage _echangePointage;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="definition">Définition de l'échange Cynebex</param>
        /// <param name="fournisseur">Fournisseur de données des échanges Cynebex.</param>
        public MiseANiveauEchangeCynebexRapprochementBancaire(IFournisseurDonneesEchangeCynebex fournisseur, DefinitionEchangeCynebex definition)
                : base(fournisseur, definition)
        {
            _echangeCynebexRapproBancaire = new EchangeCynebexRapprochementBancaire();
            _echangePointage = new EchangePointage();
        }

        #endregion

        #region Méthodes protégées

        /// <summary>
        /// Mise à niveau du conteneur.
        /// </summary>
        /// <param name="conteneur">Le conteneur.</param>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // Build the reconciliation rows before the exchange table is cleared. The builder
            // reads that table twice, so clearing it first would produce nothing.
            var resultat = ConteneurPointageVersEntitePointage(conteneur);
            // The raw bank reconciliation table is removed even when the build fails. Only the
            // entity row added for the pointing exchange reaches storage.
            conteneur.ClearTable(_echangeCynebexRapproBancaire.NomTable);
            return resultat;
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Conteneur pointage vers entité pointage.
        /// </summary>
        /// <param name="conteneur">The conteneur.</param>
        /// <returns></returns>
        private BusinessResult ConteneurPointageVersEntitePointage(IDataTransferContainer conteneur)
        {
            var resultat = new BusinessResult();
            // On recupere la liste des rapprochements deja existant
            var resultListeRapprochements = Fournisseur.ChargerListeRapprochement(((Definition)Definition).DossierId);
            resultat.Merge(resultListeRapprochements);
            // On a failed or null load, no row is added and the merged errors are returned.
            if (resultListeRapprochements.IsSuccess && resultListeRapprochements.Value != null)
            {
                // On ne conserve que les rapprochements non TVA
                var listFiltreListeRapprochements = resultListeRapprochements.Value.Where(r => !r.EstRapprochementTVA);
                // If every stored reconciliation is a VAT one, the filter is empty and the
                // unfiltered list is kept. Matching then runs against VAT reconciliations too.
                if (!listFiltreListeRapprochements.IsNullOrEmpty())
                {
                    resultListeRapprochements.Value = listFiltreListeRapprochements.ToList();
                }

                // This list is passed as the creation list, so it receives the new reconciliations
                // built from lines with no match.
                var listeRapproMaj = new List<EntiteRapprochement>();// liste des rapprochements à créer
                // This list receives the reconciliations reloaded by id and updated from their
                // lines.
                var listeRapproCreer = new List<EntiteRapprochement>();// liste des rapprochements mis à jour
                // Keyed by functional id (date, account number, non-VAT), with the stored
                // reconciliation id as value.
                var dictionnaireRapprochement = new Dictionary<EntityKey, Guid>();// dictionnaire associant idFonction rapprochement <=> id entité Rapprochement

                // On parcours le tableau rapprochement bancaire afin d'alimenter les 2 liste precedemment crée
                resultat.Merge(RechercherCreerRapprochement(conteneur, resultListeRapprochements.Value, dictionnaireRapprochement, listeRapproMaj));

                // Si le dictionnaire n'est pas vide il existerait des rapprochement a mettre a jour
                if (dictionnaireRapprochement.HasElement())
                {
                    // On converti le dictionnaire en liste des rapprochements a mettre a jours
                    var resultListRapprochementsUpdate = AlimenterListeRapprochementModifie(conteneur, dictionnaireRapprochement);
                    resultat.Merge(resultListRapprochementsUpdate);
                    // Updated entities are appended only when the reload succeeded and found at
                    // least one.
                    if (resultListRapprochementsUpdate.IsSuccess && !resultListRapprochementsUpdate.Value.IsNullOrEmpty())
                    {
                        //N Hesite pas à AddRange le second résultats dans la liste à update.
                        listeRapproCreer.AddRange(resultListRapprochementsUpdate.Value);
                    }
                }
                // On ajoute la table des rapprochements dans le conteneur que si il y a de la donnée a mettre à jour ou a créer
                if (listeRapproMaj.HasElement() || listeRapproCreer.HasElement())
                {
                    // The row holds the creation list and the update list, in that order, as the
                    // two fields of the pointing entity.
                    conteneur.AddRow(_echangePointage.NomEntite, new object[]
                                    {
                                            listeRapproMaj,
                                            listeRapproCreer
                                    });
                }
            }
            return resultat;
        }

        /// <summary>
        /// Per le dictionnaire rempli, en recherche les rapprochement en BDD puis On les converti en entité <see cref="EntiteRapprochement"/>
        /// </summary>
        /// <param name="conteneur">The conteneur.</param>
        /// <param name="dicoRappro">Dictionnaire de rapprochement.</param>
        /// <returns></returns>
        private BusinessResult<List<EntiteRapprochement>> AlimenterListeRapprochementModifie(IDataTransferContainer conteneur, Dictionary<EntityKey, Guid> dicoRappro)
        {
            // Starts with an empty list, so the caller gets an empty value rather than null when
            // nothing matches.
            var rapproLu = new BusinessResult<List<EntiteRapprochement>>() { Value = new List<EntiteRapprochement>() };
            //Lecture en base de données des rapprochements
            BusinessResult<List<EntiteRapprochement>> resultListeRapprochementsUpdate = Fournisseur.ChargerListeRapprochement(((Definition)Definition).DossierId, dicoRappro.Values.ToList());
            rapproLu.Merge(resultListeRapprochementsUpdate);
            if (resultListeRapprochementsUpdate.IsSuccess && resultListeRapprochementsUpdate.Value != null)
            {
                Guid rapproId;
                EntiteRapprochement entiteRappro = null;
                // Lines are walked again, and each key is rebuilt the same way as during matching,
                // so that lookups hit. Lines lacking an account or a date are skipped.
                foreach (IDataTransferContainerRow ligne in conteneur[_echangeCynebexRapproBancaire.NomTable])
                {
                    var dateRappro = ligne.Field<DateTime?>(_echangeCynebexRapproBancaire.DateRapprochement.InfosChamp.ColumnName);
                    var compte = ligne.Field<string>(_echangeCynebexRapproBancaire.Compte.InfosChamp.ColumnName);
                    if (!string.IsNullOrWhiteSpace(compte) && dateRappro.HasValue)
                    {
                        var idRappro = EntityKey.Create(new IdFonctionnelPointage
                                                {
                                                        Date = dateRappro.Value,
                                                        EstRapprochementTVA = false,
                                                        NumeroCompte = compte
                                                });

                        // On recupere l'id rapprochement depuis le dictionnaire grace la l'idFonctionnelRappro 
                        if (dicoRappro.TryGetValue(idRappro, out rapproId))
                        {
                            // On recupere le rapprochement grace a l'id precedemment recuperer
                            entiteRappro = resultListeRapprochementsUpdate.Value.FirstOrDefault(r => r.Id.IsEqual(rapproId));
                            // An id missing from the reload result is skipped silently.
                            if (entiteRappro != null)
                            {
                                // On converti la ligne en entité
                                RenseignerRapprochement(ligne, entiteRappro);
                                rapproLu.Value.Add(entiteRappro);
                            }
                        }
                    }
                }
            }
            // Errors from the reload are merged into the result. Entities already filled stay in
            // the value.
            return rapproLu;
        }

        /// <summary>
        /// Rechercher creer rapprochement dans liste des rapprochements passé en paramètre grace a l'Id-fonctionnel.
        /// </summary>
        /// <param name="conteneur">Conteneur de donées echanges.</param>
        /// <param name="listeRappro">Liste des rapprochements.</param>
        /// <param name="dicoRappro">Dictionnaire de rapprochement.</param>
        /// <param name="listeCreation">Liste des créations de rapprochement.</param>
        /// <returns></returns>
        private BusinessResult RechercherCreerRapprochement(IDataTransferContainer conteneur, List<EntiteRapprochement> listeRappro, Dictionary<EntityKey, Guid> dicoRappro, List<EntiteRapprochement> listeCreation)
        {
            var resultat = new BusinessResult();
            Guid? compteId;
            DateTime? dateRappro;
            EntiteRapprochement rapproTrouver;
            foreach (var ligne in conteneur[_echangeCynebexRapproBancaire.NomTable])
            {
                // The date is read as a nullable DateTime, so the null check below rejects a row
                // without a date.
                dateRappro = ligne.Field<DateTime?>(_echangeCynebexRapproBancaire.DateRapprochement.InfosChamp.ColumnName);
                var compte = ligne.Field<string>(_echangeCynebexRapproBancaire.Compte.InfosChamp.ColumnName);
                if (!string.IsNullOrWhiteSpace(compte))
                {
                    // Resolves the account number, padded or cut to the folder's account length,
                    // to an account id. A failed or null lookup skips the line with no entity
                    // created.
                    var resultListeRapprochements = Fournisseur.DonnerCompteId(((Definition)Definition).DossierId, compte, ((DefinitionEchangeBase)Definition).TailleNumeroCompte);
                    resultat.Merge(resultListeRapprochements);
                    if (resultListeRapprochements.IsSuccess)
                    {
                        if (resultListeRapprochements.Value != null)
                        {
                            compteId = resultListeRapprochements.Value;
                            if (dateRappro != null && !compteId.IsNullOrEmpty())
                            {
                                // A match needs both the same account id and the same date. The
                                // first match wins.
                                rapproTrouver = listeRappro.FirstOrDefault(r => r.CompteId.IsEqual(compteId) && r.DateRapprochement.Value.IsEqualTo(dateRappro.Value));
                                if (rapproTrouver != null)
                                {
                                    var idRappro = EntityKey.Create(new IdFonctionnelPointage
                                                            {
                                                                    Date = dateRappro.Value,
                                                                    EstRapprochementTVA = false,
                                                                    NumeroCompte = compte
                                                            });
                                    // Dictionary.Add throws if two lines share the same date and
                                    // account number.
                                    dicoRappro.Add(idRappro, rapproTrouver.Id);
                                }
                                else
                                {
                                    // Dans le cas ou le rapprochement n'existe pas en BDD on le crée, pour l'alimenter juste après
                                    listeCreation.Add(CreerRapprochement(ligne, compteId.Value, dateRappro.Value));
                                }
                            }
                        }
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Creers the rapprochement.
        /// </summary>
        /// <param name="ligneRappro">The ligne rappro.</param>
        /// <param name="compteId">Compte id.</param>
        /// <param name="dateRapprochement">Date du rapprochement.</param>
        private EntiteRapprochement CreerRapprochement(IDataTransferContainerRow ligneRappro, Guid compteId, DateTime dateRapprochement)
        {
            // New reconciliations are always non-VAT and belong to the current folder.
            var rappro = new EntiteRapprochement
                            {
                                    Id = Guid.NewGuid(),
                                    DossierId = ((Definition)Definition).DossierId, 
                                    CompteId = compteId,
                                    DateRapprochement = dateRapprochement,
                                    EstRapprochementTVA = false
                            };
            // Fills the same fields as an update, so created and updated entities carry identical
            // data from a line.
            RenseignerRapprochement(ligneRappro, rappro);
            return rappro;
        }

        /// <summary>
        /// Renseigner le rapprochement pour pseudo-conversion ligne/entité.
        /// </summary>
        /// <param name="ligneRappro">The ligne rappro.</param>
        /// <param name="rappro">Le rapprochement.</param>
        private void RenseignerRapprochement(IDataTransferContainerRow ligneRappro, EntiteRapprochement rappro)
        {
            // Each field is copied as-is, nulls included, so an empty cell clears the stored value
            // on update.
            rappro.DateModification = ligneRappro.Field<DateTime?>(_echangeCynebexRapproBancaire.DateModificationRapp.InfosChamp.ColumnName);
            rappro.Commentaire = ligneRappro.Field<string>(_echangeCynebexRapproBancaire.Commentaire.InfosChamp.ColumnName);
            rappro.SoldeCreditAObtenir = ligneRappro.Field<decimal?>(_echangeCynebexRapproBancaire.SoldeCreditAObtenir.InfosChamp.ColumnName);
            // The pointed credit balance of the line becomes the computed credit balance.
            rappro.SoldeCreditCalcule = ligneRappro.Field<decimal?>(_echangeCynebexRapproBancaire.SoldeCreditPointe.InfosChamp.ColumnName);
            rappro.SoldeDebitAObtenir = ligneRappro.Field<decimal?>(_echangeCynebexRapproBancaire.SoldeDebitAObtenir.InfosChamp.ColumnName);
            // The pointed debit balance of the line becomes the computed debit balance.
            rappro.SoldeDebitCalcule = ligneRappro.Field<decimal?>(_echangeCynebexRapproBancaire.SoldeDebitPointe.InfosChamp.ColumnName);
        }

        #endregion
    }
}
