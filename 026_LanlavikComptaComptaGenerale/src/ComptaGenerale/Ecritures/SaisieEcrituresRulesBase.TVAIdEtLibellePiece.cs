using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe de règles associées à la saisie d'écritures
    /// </summary>
    public partial class SaisieEcrituresRulesBase : EcritureRules
    {
        #region TVA et ParamSaisie

        #region Méthode pour DonnerLibellePieceJnlCompte

        #region Initialisation TVAId
        /// <summary>
        /// Initialiser TVA Id de Mouvement de TVA
        /// </summary>
        /// <param name="tvaId">Id du code TVA saisi</param>
        /// <param name="representationEcriture">représentation d'une écriture</param>
        /// <param name="representationMouvement">représentation d'un mouvement</param>
        /// <param name="fournisseur">Gestionnaire de saisie d'écritures</param>
        /// <returns> Résultat métier indiquant le succès ou l'échec de l'opération</returns>
        public virtual BusinessResult InitialiserTVAIdMvtTVA(Guid tvaId, IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult result = new BusinessResult();            
            var mouvement = representationMouvement.DonnerMouvement();
            var mvtInfosBase = representationMouvement.DonnerMvtInfosBase();
            var mvtInfosTVA = representationMouvement.DonnerMvtInfosTVA();
            var ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
            var ecritureInfosSaisie = representationEcriture.DonnerEcritureInfosSaisie();

            // A line with no TVA type never carries a TVA code.
            if (mvtInfosTVA.TypeMouvementTVA == null)
            {
                mvtInfosTVA.TVAId = null;
            }
            else if (mvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.Normal)
            {
                // priorité à l'id passé en paramètre
                if (!tvaId.IsNullOrEmpty())
                {
                    BusinessResult<List<TVA>> brListeTVA = fournisseur.DonnerListeTVA(mouvement.DossierId);
                    result.Merge(brListeTVA);

                    if (brListeTVA.IsSuccess && brListeTVA.Value != null)
                    {
                        var listeTVAValide = TypeTauxTVARules.DonnerListeTVAValide(brListeTVA.Value, DonnerDateReferenceTVA(ecritureInfosSaisie.DateFacture, ecritureInfosBase.DatePiece));
                        if (listeTVAValide != null && listeTVAValide.HasElement() && listeTVAValide.Exists(t => t.Id.IsEqual(tvaId)))
                        {
                            mvtInfosTVA.TVAId = tvaId;
                        }
                    }
                }

                // This fallback runs when no valid id was passed, or when the passed id is not
                // valid at the reference date. A TVAId already on the line that is non-empty is
                // kept as is and is not searched again.
                if (mvtInfosTVA.TVAId.IsNullOrEmpty())
                {
                    BusinessResult<List<TVA>> brListeTVA = fournisseur.DonnerListeTVA(mouvement.DossierId);
                    result.Merge(brListeTVA);

                    if (brListeTVA.IsSuccess && brListeTVA.Value != null)
                    {                        
                        var listeTVAValide = TypeTauxTVARules.DonnerListeTVAValide(brListeTVA.Value, DonnerDateReferenceTVA(ecritureInfosSaisie.DateFacture, ecritureInfosBase.DatePiece));

                        if (listeTVAValide != null && listeTVAValide.HasElement())
                        {
                            // recherche des TVAs Normales en tenant compte des exo de TVA du compte et des exercices avec leur date de validite
                            var listeTVAValideCptRef = listeTVAValide.Where(t => t.ListeTvaExo != null && t.ListeTvaExo.Exists(e => e.CompteId.IsEqual(mvtInfosBase.CompteId) && e.ExerciceId.IsEqual(ecritureInfosBase.ExerciceId))).ToList();

                            //Attribution de la tva s'il y a une seule TVA normale
                            if (listeTVAValideCptRef != null && listeTVAValideCptRef.HasElement())
                            {
                                // One candidate is assigned directly. With several, a TVA is kept
                                // only if exactly one of them is already used by a Base line of
                                // the same entry. For example, candidates {A, B} with Base lines
                                // using {B} give B, while Base lines using {A, B} or none give
                                // null.
                                if (listeTVAValideCptRef.HasOnlyOneElement())
                                {
                                    mvtInfosTVA.TVAId = listeTVAValideCptRef.First().Id;
                                }
                                else
                                {
                                    // recherche de la même TVA Normale sur tous les mouvements. Si il y a plusieurs TVA normales, pas d'affichage en cas de réoccurence sur toute l'écriture
                                    mvtInfosTVA.TVAId = DonnerTVAIdMultiplesReferences(listeTVAValideCptRef, representationEcriture);
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Initialiser TVA Id de mouvement base
        /// </summary>
        /// <param name="representationMouvement">représentation d'un mouvement</param>
        /// <param name="fournisseur">Gestionnaire de saisie d'écritures</param>
        /// <param name="dateFacture">Date Facture</param>
        /// <param name="datePiece">Date Piece</param>
        /// <returns> Résultat métier indiquant le succès ou l'échec de l'opération</returns>
        public virtual BusinessResult InitialiserTVAIdMvtBase(IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur, DateTime? dateFacture, DateTime? datePiece)
        {
            BusinessResult result = new BusinessResult();
            var mouvement = representationMouvement.DonnerMouvement();
            var mvtInfosBase = representationMouvement.DonnerMvtInfosBase();
            var mvtInfosTVA = representationMouvement.DonnerMvtInfosTVA();

            // A line with no TVA type never carries a TVA code.
            if (mvtInfosTVA.TypeMouvementTVA == null)
            {
                mvtInfosTVA.TVAId = null;
            }
            else if (mvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.Base)
            {
                //Initialisation du TVAId sur le compte de TVA par défaut
                BusinessResult<Compte> brCompte = fournisseur.DonnerCompte(mouvement.DossierId, mvtInfosBase.ExerciceId,
                    mvtInfosBase.CompteId, NiveauContenuCompte.ParamSaisie);
                result.Merge(brCompte);

                // The account is loaded with InfosParamsSaisie so that CompteParamSaisie and its
                // default TVA are filled. The default is applied only if it is valid at the
                // reference date.
                if (brCompte.IsSuccess && brCompte.Value != null && !brCompte.Value.CompteParamSaisie.TVADefautId.IsNullOrEmpty())
                {
                    BusinessResult<List<TVA>> brListeTVA = fournisseur.DonnerListeTVA(mouvement.DossierId);
                    result.Merge(brListeTVA);

                    if (brListeTVA.IsSuccess && brListeTVA.Value != null)
                    {
                        var listeTVAValide = TypeTauxTVARules.DonnerListeTVAValide(brListeTVA.Value, DonnerDateReferenceTVA(dateFacture, datePiece));
                        // If the default TVA is not valid at that date, any TVAId already on the
                        // line is left unchanged.
                        if (listeTVAValide != null && listeTVAValide.HasElement() && listeTVAValide.Exists(t => t.Id.IsEqual(brCompte.Value.CompteParamSaisie.TVADefautId)))
                        {
                            mvtInfosTVA.TVAId = brCompte.Value.CompteParamSaisie.TVADefautId;
                        }
                    }
                }
            }

            // contrôler le TVAId
            if (!mvtInfosTVA.TVAId.IsNullOrEmpty() && !SaisieEcrituresMvtRulesBase.ControlerCodeTVAId(representationMouvement, fournisseur, datePiece, dateFacture, mvtInfosTVA.TVAId).IsSuccess)
            {
                mvtInfosTVA.TVAId = null;
            }

            return result;
        }


        /// <summary>
        /// Initialiser les TVA Id normales sur les multiples corrigeant le cas où la dernière relation n'est pas enregistrée en BD
        /// </summary>
        /// <param name="representationEcriture">représentation d'une écriture</param>
        /// <param name="representationMouvement">représentation d'un mouvement</param>
        /// <param name="fournisseur">Gestionnaire de saisie d'écritures</param>
        /// <returns> Résultat métier indiquant le succès ou l'échec de l'opération</returns>
        public virtual BusinessResult<List<Guid>> InitialiserVPDMultiplesTVAId(
                                                                                IRepresentationEcriture representationEcriture, 
                                                                                IRepresentationMouvement representationMouvement,
                                                                                IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<List<Guid>> result = new BusinessResult<List<Guid>>();            
            var mouvement = representationMouvement.DonnerMouvement();
            var mvtInfosBase = representationMouvement.DonnerMvtInfosBase();
            var mvtInfosTVA = representationMouvement.DonnerMvtInfosTVA();
            var ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
            var ecritureInfosSaisie = representationEcriture.DonnerEcritureInfosSaisie();

            // This only runs for a Normal line that still has no TVA. Otherwise the result value
            // is left null.
            if (mvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.Normal && mvtInfosTVA.TVAId.IsNullOrEmpty())
            {
                BusinessResult<List<TVA>> brListeTVA = fournisseur.DonnerListeTVA(mouvement.DossierId);
                result.Merge(brListeTVA);

                if (brListeTVA.IsSuccess && brListeTVA.Value != null)
                {
                    var listeTVAValide = TypeTauxTVARules.DonnerListeTVAValide(brListeTVA.Value, DonnerDateReferenceTVA(ecritureInfosSaisie.DateFacture, ecritureInfosBase.DatePiece));
                    if (listeTVAValide != null && listeTVAValide.HasElement())
                    {
                        // recherche des TVAs Normales en tenant compte des exo de TVA du compte et des exercices avec leur date de validite
                        var listeTVAValideCptRef = listeTVAValide.Where(t => t.ListeTvaExo != null && t.ListeTvaExo.Exists(e => e.CompteId.IsEqual(mvtInfosBase.CompteId))).ToList();

                        // A list is built only when the account has at least two candidate TVAs.
                        // It stays empty unless two or more of them are shared with Base lines of
                        // the entry. This is the case the single-value search leaves null.
                        if (listeTVAValideCptRef != null && listeTVAValideCptRef.HasElement() && listeTVAValideCptRef.HasMoreOneElement())
                        {
                            //Attribution de la liste des tva s'il y a plusieurs TVA Normales
                            result.Value = DonnerListeTVAIdMultiplesReferences(listeTVAValideCptRef, representationEcriture);
                        }
                    }

                }
            }

            return result;
        }

        /// <summary>
        /// Retourner TVAId via Code
        /// </summary>
        /// <param name="code">code de tva</param>
        /// <param name="representationEcriture">représentation d'une écriture</param>
        /// <param name="fournisseur">Gestionnaire de saisie d'écritures</param>
        /// <returns></returns>
        public virtual BusinessResult<Guid> DonnerTVAId(string code, IRepresentationEcriture representationEcriture, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<Guid> result = new BusinessResult<Guid>();
            var ecriture = representationEcriture.DonnerEcriture();
            var ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
            var ecritureInfosSaisie = representationEcriture.DonnerEcritureInfosSaisie();


            BusinessResult<List<TVA>> brListeTVA = fournisseur.DonnerListeTVA(ecriture.DossierId);            
            result.Merge(brListeTVA);
            if (brListeTVA.IsSuccess && brListeTVA.Value != null)
            {
                // The code is compared with object.Equals, so the match is exact and
                // case-sensitive. If no code matches, the result value stays at its default and
                // the result is still successful.
                var selectionnerTVA = TypeTauxTVARules.DonnerListeTVAValide(brListeTVA.Value, DonnerDateReferenceTVA(ecritureInfosSaisie.DateFacture, ecritureInfosBase.DatePiece)).FirstOrDefault(t => object.Equals(t.Code, code));
                if (selectionnerTVA != null)
                {
                    result.Value = selectionnerTVA.Id;
                }
            }

            return result;
        }


        /// <summary>
        /// Retourner date de reference aux tva de l'ecriture a partir de la datefacture ou sinon de la datePiece
        /// </summary>
        /// <param name="dateFacture">date facture</param>
        /// <param name="datePiece">date Piece</param>
        /// <returns></returns>
        public static DateTime? DonnerDateReferenceTVA(DateTime? dateFacture, DateTime? datePiece)
        {
            // The invoice date takes precedence. For example, an invoice dated 10 March on a piece
            // dated 2 April gives 10 March, and a missing invoice date gives 2 April.
            return dateFacture != null ? dateFacture : datePiece; 
        }
        
        /// <summary>
        /// Corrige le cas où la dernière relation n'est pas enregistrée en BD
        /// </summary>
        /// <param name="listeTVAValideCptRef">Tva valide du compte</param>
        /// <param name="representationEcriture"> représentation d'une écriture</param>
        /// <returns></returns>
        private static Guid? DonnerTVAIdMultiplesReferences(List<TVA> listeTVAValideCptRef , IRepresentationEcriture representationEcriture)
        {
            Guid? result = null;

            List<Guid> listMvtTvaId = new List<Guid>();
            List<Guid> listTvaIdCpt = new List<Guid>();
            //Liste de tous les TVAId du compte 
            foreach (TVA tva in listeTVAValideCptRef)
            {
                listTvaIdCpt.Add(tva.Id);
            }

            // Liste de tous les TVAId des autres mouvements de l'ecriture
            foreach (IRepresentationMouvement mvt in representationEcriture.DonnerListeMouvement())
            {
                IMvtInfosTVA mvtInfosTVA = mvt.DonnerMvtInfosTVA();

                // Only Base lines with a TVA count. Normal lines of the entry, including the
                // current one, are ignored.
                if (mvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.Base && !mvtInfosTVA.TVAId.IsNullOrEmpty())
                {
                    // This cast cannot fail because the line above checks that TVAId is set.
                    listMvtTvaId.Add((Guid)mvtInfosTVA.TVAId);
                }
            }


            //récuperer la liste des TVAId en commun sur le comptes et les mouvements
            List<Guid> listTVAIdCommun = listTvaIdCpt.Intersect(listMvtTvaId).ToList();
            // Intersect removes duplicates, so several Base lines sharing one TVA still give a
            // single common id.
            if (listTVAIdCommun != null && listTVAIdCommun.HasElement() && listTVAIdCommun.HasOnlyOneElement())
            {
                result = listTVAIdCommun.First();
            }

            return result;
        }


        /// <summary>
        /// Corrige le cas où la dernière relation n'est pas enregistrée en BD
        /// </summary>
        /// <param name="listeTVAValideCptRef">Tva valide du compte</param>
        /// <param name="representationEcriture"> représentation d'une écriture</param>
        /// <returns></returns>
        private static List<Guid> DonnerListeTVAIdMultiplesReferences(List<TVA> listeTVAValideCptRef, IRepresentationEcriture representationEcriture)
        {
            List<Guid> result = new List<Guid>();

            List<Guid> listMvtTvaId = new List<Guid>();
            List<Guid> listTvaIdCpt = new List<Guid>();
            //Liste de tous les TVAId du compte 
            foreach (TVA tva in listeTVAValideCptRef)
            {
                listTvaIdCpt.Add(tva.Id);
            }

            // Liste de tous les TVAId des autres mouvements de l'ecriture
            foreach (IRepresentationMouvement mvt in representationEcriture.DonnerListeMouvement())
            {

                IMvtInfosTVA mvtInfosTVA = mvt.DonnerMvtInfosTVA();

                // Only Base lines with a TVA count. Normal lines of the entry, including the
                // current one, are ignored.
                if (mvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.Base && !mvtInfosTVA.TVAId.IsNullOrEmpty())
                {
                    listMvtTvaId.Add((Guid)mvtInfosTVA.TVAId);
                }
            }


            //récuperer la liste des TVAId en commun sur le comptes et les mouvements
            List<Guid> listTVAIdCommun = listTvaIdCpt.Intersect(listMvtTvaId).ToList();
            // The list is returned only when at least two ids are shared. A single shared id gives
            // an empty list, because the single-value method handles that case.
            if (listTVAIdCommun != null && listTVAIdCommun.HasElement() && listTVAIdCommun.HasMoreOneElement())
            {
                result = listTVAIdCommun;
            }

            return result;
        }

        #endregion

        #region Changement TVAId lié au changement de taux de tva
        /// <summary>
        /// Mise à jour TVAId changement tva
        /// </summary>
        /// <param name="fournisseur">Gestionnaire de saisie d'écritures</param>
        /// <param name="representationMouvement">représentation d'un mouvement</param>
        /// <param name="representationEcriture">représentation d'une écriture</param>
        /// <returns></returns>
        public virtual BusinessResult MajChangementTVAId(IFournisseurDonneesSaisieEcriture fournisseur, IRepresentationMouvement representationMouvement, IRepresentationEcriture representationEcriture )
        {
            BusinessResult result = new BusinessResult();
            // The line type is updated from the account first. The rate is recomputed only if that
            // update succeeded.
            result.Merge(SaisieEcrituresMvtRulesBase.MajTypeMvtChangementCptId(representationMouvement, fournisseur));

            if (result.IsSuccess)
            {
                var brTauxTVA = DeterminerTauxTVA(fournisseur, representationMouvement, representationEcriture);
                result.Merge(brTauxTVA);
                if (brTauxTVA.IsSuccess)
                {
                    // The new rate is stored on the line before MajChangementTauxTVA is called. A
                    // failed rate lookup leaves both the rate and the TVAId unchanged.
                    representationMouvement.DonnerMvtInfosTVA().TauxTVA = brTauxTVA.Value;
                    var brTVAId = MajChangementTauxTVA(fournisseur, representationMouvement, representationEcriture);
                    result.Merge(brTVAId);
                }
            }

            return result;
        }
        #endregion

        #region InitialisationlibelleId
        /// <summary>
        /// Initialisation du libellePiece de l'écriture
        /// </summary>
        /// <param name="representationEcriture">la représentation d'une écriture</param>
        /// <param name="fournisseurDonnees">le fournisseur de données de saisie d'écritures</param>
        /// <param name="contextAppel">le contexte d'appel</param>
        /// <returns>résultat métier</returns>
        protected virtual BusinessResult InitialiserLibellePiece(IRepresentationEcriture representationEcriture, IFournisseurDonneesSaisieEcriture fournisseurDonnees, ContexteAppel contextAppel)
        {
            // The base implementation changes nothing and returns a successful result.
            return new BusinessResult();
            
        }
        #endregion

        #region Changement LibelleId
        /// <summary>
        ///  Mise à jour EstSaisieLibLibre si fonction libellé automatique activée
        /// </summary>
        /// <param name="representationEcriture">la représentation d'une écriture</param>
        /// <param name="fournisseurDonnees">le fournisseur de données de saisie d'écritures</param>
        /// <param name="contexteLibelleAuto">le contexte du libellé auto</param>
        /// <returns>résultat métier</returns>
        public virtual BusinessResult MajChangementLibellePiece(IRepresentationEcriture representationEcriture, IFournisseurDonneesSaisieEcriture fournisseurDonnees, ContexteLibelleAuto contexteLibelleAuto)
        {
            BusinessResult result = new BusinessResult();

            var ecriture = representationEcriture.DonnerEcriture();

            //TRAITEMENT DE EcritureInfosBase
            var ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
            //TRAITEMENT DE EcritureInfosSaisie
            var ecritureInfosSaisie = representationEcriture.DonnerEcritureInfosSaisie();

            BusinessResult<bool> resultEstSaisielibelleLibre = DonnerIndicateurLibelleLibre(ecriture.DossierId, ecritureInfosBase.Libelle, contexteLibelleAuto, fournisseurDonnees);
            result.Merge(resultEstSaisielibelleLibre);

            if (resultEstSaisielibelleLibre.IsSuccess)
            {

                // If the lookup fails, EstSaisieLibLibre keeps its previous value.
                ecritureInfosSaisie.EstSaisieLibLibre = resultEstSaisielibelleLibre.Value;
            }

            return result;            
        }
        #endregion

        #region DonnerCptContrepartieId
        /// <summary>
        /// Charger le compte de contrepartie suivant journal
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <param name="fournisseur">Fournisseur de données de saisie des écritures</param>
        /// <returns>Code du compte de contrepartie de journal</returns> 
        public static BusinessResult<Guid?> DonnerCptContrepartieSuivantJnl(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<Guid?> result = new BusinessResult<Guid?>();

            // Récupérer le journal
            var brJournal = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
            result.Merge(brJournal);

            if (brJournal.IsSuccess && brJournal.Value != null)
            {
                // A journal without a counterpart account gives a null result.
                if (brJournal.Value.CptContrepartieId.HasValue)
                {
                    // Charger le compte de contrepartie associé au journal
                    var brCompteA = fournisseur.DonnerCompte(dossierId, exerciceId, brJournal.Value.CptContrepartieId.Value, NiveauContenuCompte.Base);
                    result.Merge(brCompteA);
                    if (brCompteA.IsSuccess && brCompteA.Value != null)
                    {
                        // The journal's counterpart is returned only if that account can still be
                        // loaded in this exercice. Otherwise the result is null.
                        result.Value = brJournal.Value.CptContrepartieId;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Charger le compte de contrepartie suivant l'écriture précédente
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <param name="cptcontrepartieId">Id du compte de contrepartie</param>
        /// <param name="fournisseurDonnees">Fournisseur de données de saisie des écritures</param>
        /// <param name="representationEcriturePrecedente">La représentation de l'écriture précédente</param>
        /// <param name="sessionIdentique">vrai si journal courant identique au journal précédent</param>
        /// <returns>Id du compte de contrepartie de l'écriture précédente</returns>
        public static BusinessResult<Guid?> DonnerCptContrepartieEcriPrec(Guid dossierId, Guid exerciceId, Guid journalId, Guid? cptcontrepartieId, IFournisseurDonneesSaisieEcriture fournisseurDonnees, IRepresentationEcriture representationEcriturePrecedente, bool sessionIdentique)
        {
            BusinessResult<Guid?> result = new BusinessResult<Guid?>();
            var brParamSaisieEcriture = fournisseurDonnees.DonnerParamEcriture();
            result.Merge(brParamSaisieEcriture);

            var brJournal = fournisseurDonnees.DonnerJournal(dossierId, exerciceId, journalId);
            result.Merge(brJournal);

            // Reuse only applies when the settings enable counterpart display, counterpart entry
            // and carrying over from the previous entry. It also requires that the journal has no
            // counterpart of its own and that none was typed, since those take precedence.
            if (brParamSaisieEcriture.IsSuccess && brParamSaisieEcriture.Value != null
                                                                                    && brParamSaisieEcriture.Value.AffichageCompteContrepartie
                                                                                    && brParamSaisieEcriture.Value.SaisieCptContrepartie
                                                                                    && brParamSaisieEcriture.Value.RepriseLibelleEtCptContrepartieEcriPrec
                                                                                    && brJournal.IsSuccess && brJournal.Value != null
                                                                                    && brJournal.Value.CptContrepartieId.IsNullOrEmpty()
                                                                                    && cptcontrepartieId.IsNullOrEmpty())
            {
                // In the same session the previous entry held in memory is used, even if its
                // counterpart is null. Otherwise the counterpart of the journal's last saved entry
                // is loaded.
                if (representationEcriturePrecedente != null && sessionIdentique)
                {
                    var ecritureBaseInfosPrecedente = representationEcriturePrecedente.DonnerEcritureInfosBase();
                    result.Value = ecritureBaseInfosPrecedente.CompteContrepartieId;
                }
                else
                {
                    //Charger le compte de contrepartie de la dernière ecriture du journal
                    BusinessResult<Guid?> brContrepartieId = fournisseurDonnees.ChargerCptContrepartieIdDerniereEcriJnl(
                        dossierId, exerciceId, journalId);
                    result.Merge(brContrepartieId);
                    // A null or empty counterpart from the last entry leaves the result null.
                    if (brContrepartieId.IsSuccess
                        && !brContrepartieId.Value.IsNullOrEmpty())
                    {
                        result.Value = brContrepartieId.Value;
                    }
                }
            }
            return result;
        }
        #endregion

        #region  Donner libellé de la pièce pour la création d'une nouvelle EcritureInfosBase lors d'un changement de journal
        /// <summary>
        /// Donner libelle de pièce pour un journal et un compte
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <param name="fournisseurDonnees">Fournisseur de données de saisie des écritures</param>
        /// <returns>Libelle de piece </returns>
        public virtual BusinessResult<string> DonnerLibellePieceJnlCompte(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
        {
            BusinessResult<string> result = new BusinessResult<string>();
            // The result defaults to an empty string, so callers get a non-null label when the
            // option is off, an id is empty, or nothing is found.
            result.Value = string.Empty;

            var brParamSaisieEcriture = fournisseurDonnees.DonnerParamEcriture();
            result.Merge(brParamSaisieEcriture);
            if (brParamSaisieEcriture.IsSuccess && brParamSaisieEcriture.Value != null && brParamSaisieEcriture.Value.RepriseLibelleEtCptContrepartieEcriPrec)
            {
                // Any empty id skips the lookup and keeps the empty label.
                if (!dossierId.IsNullOrEmpty() && !exerciceId.IsNullOrEmpty() && !journalId.IsNullOrEmpty())
                {
                    //Charger le libelle de la dernière ecriture du journal
                    BusinessResult<string> brlibellePiece = fournisseurDonnees.ChargerLibelleDerniereEcriJnl(dossierId, exerciceId, journalId);
                    result.Merge(brlibellePiece);
                    if (brlibellePiece.IsSuccess && brlibellePiece.Value != null)
                    {
                        result.Value = brlibellePiece.Value;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Donner libelle de pièce pour le compte de contrepartie du journal
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <param name="cptcontrepartieId">Id du compte de contrepartie</param>
        /// <param name="fournisseurDonnees">Fournisseur de données de saisie des écritures</param>
        /// <returns>Libelle de piece de la dernière écriture du compte de contrepartie</returns>
        public virtual BusinessResult<string> DonnerLibellePieceCptContrepartie(Guid dossierId, Guid exerciceId, Guid journalId, Guid? cptcontrepartieId, IFournisseurDonneesEcriture fournisseurDonnees)
        {
            BusinessResult<string> result = new BusinessResult<string>();
            result.Value = string.Empty;

            //Charger le libelle du compte de contrepartie s'il en existe un
            if (!cptcontrepartieId.IsNullOrEmpty())
            {
                // InfosParamsSaisie is needed because the label comes from CompteParamSaisie.
                BusinessResult<Compte> brcompte = fournisseurDonnees.DonnerCompte(dossierId, exerciceId, cptcontrepartieId.Value, NiveauContenuCompte.ParamSaisie);
                result.Merge(brcompte);
                if (brcompte.IsSuccess && brcompte.Value != null)
                {
                    result.Value = brcompte.Value.CompteParamSaisie.Libelle;
                }
            }
            return result;
        }


        /// <summary>
        /// Donner libelle de pièce et le comportement associé
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="libelle">le libellé</param>
        /// <param name="contexteLibelleAuto">le contexte du libelle automatique</param>
        /// <param name="fournisseurDonnees">Fournisseur de données de saisie des écritures</param>
        /// <returns>si vrai autoriser la modification manuelle du libellé de piece</returns>
        public virtual BusinessResult<bool> DonnerIndicateurLibelleLibre(Guid dossierId, string libelle, ContexteLibelleAuto contexteLibelleAuto, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Value = false;

            BusinessResult<bool> resultEstLibelleDansLibelleAuto = fournisseurDonnees.EstLibelleDansLibelleAuto(dossierId, libelle, contexteLibelleAuto);
            result.Merge(resultEstLibelleDansLibelleAuto);
            if (resultEstLibelleDansLibelleAuto.IsSuccess)
            {
                // A label is free when it is not among the automatic labels. If the lookup fails,
                // the value stays false, meaning the label is not free.
                result.Value = !resultEstLibelleDansLibelleAuto.Value;
            }

            return result;
        }
        #endregion
        #endregion

        #endregion
    }
}
