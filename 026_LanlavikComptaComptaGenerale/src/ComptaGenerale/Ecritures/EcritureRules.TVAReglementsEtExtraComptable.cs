using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.External.ComptaGenerale;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe de règles métier relatives aux écritures
    /// </summary>
    public partial class EcritureRules
    {
        #region Methods : TVA sur les règlements
        /// <summary>
        /// Détermine dans les mouvements modifiés le tiers qui est supprimé avec un montant de TVA non soldé
        /// </summary>
        /// <param name="listeMouvementsOrigine">La liste des mouvements de l'écriture d'origine</param>
        /// <param name="listeMouvementAjoutes">La liste des mouvements ajoutés dans la modification</param>
        /// <param name="listeMouvementModifies">La liste des mouvements modifiés dans la modification</param>
        /// <param name="listeMouvementIdSupprimes">La liste des mouvements supprimés dans la modification</param>
        /// <param name="fournisseur">Le fournisseur pour accéder à la base de données</param>
        /// <returns></returns>
        private static BusinessResult<List<Guid>> DonneListeTVATiersASupprimer(List<Mouvement> listeMouvementsOrigine,
                                                                               List<Mouvement> listeMouvementAjoutes,
                                                                               List<Mouvement> listeMouvementModifies,
                                                                               List<Guid> listeMouvementIdSupprimes,
                                                                               IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<List<Guid>> resultat = new BusinessResult<List<Guid>>();

            // Entry ids are compared across all original lines, so lines from two different
            // entries are rejected before anything is computed. An empty original list passes this
            // check.
            if (listeMouvementsOrigine.Select(m => m.MvtInfosBase.EcritureId).Distinct().Count() > 1)
            {
                resultat.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "Méthode à n'utiliser que pour le traitement d'une seule écriture");
                return resultat;
            }

            List<Guid> listeMouvementTvaTiersASupprimerPossible = new List<Guid>();

            // Modified and added lines are combined only to test for VAT. Added lines have no
            // original to compare against in the loop below.
            List<Mouvement> listeMouvementModif = new List<Mouvement>();
            listeMouvementModif.AddRange(listeMouvementModifies);
            listeMouvementModif.AddRange(listeMouvementAjoutes);

            // When any original, modified or added line carries a VAT id, every original line
            // becomes a candidate, not just the changed ones. Deleted and modified ids are not
            // added separately in that branch.
            if (listeMouvementsOrigine.Exists(m => !GuidHelper.IsNullOrEmpty(m.MvtInfosTVA.TVAId)) ||
                listeMouvementModif.Exists(m => !GuidHelper.IsNullOrEmpty(m.MvtInfosTVA.TVAId)))
            {
                //soit un mouvement d'origine possède un montant de TVA ou soit un mouvement modifié ou soit un mouvement ajouté

                //on prend toute la liste des mouvement d'origine
                listeMouvementTvaTiersASupprimerPossible.AddRange(listeMouvementsOrigine.Select(m => m.Id));
            }
            else
            {
                // Without VAT on any line, only deleted lines and modified lines whose amount or
                // account change qualifies are candidates.
                listeMouvementTvaTiersASupprimerPossible.AddRange(listeMouvementIdSupprimes);

                //parcourir la liste des mouvements modifiés pour déterminer si un montant a changé ou un compte
                foreach (Mouvement mvtModifie in listeMouvementModifies)
                {
                    Mouvement mvtOrigine = listeMouvementsOrigine.Find(m => GuidHelper.IsEqual(mvtModifie.Id, m.Id));
                    // A modified line whose id is absent from the originals is ignored here.
                    if (mvtOrigine != null)
                    {
                        BusinessResult<bool> resultatEstMvtTvaTiersASupprimer = EstTvaTiersASupprimer(mvtOrigine, mvtModifie, fournisseur);
                        resultat.Merge(resultatEstMvtTvaTiersASupprimer);
                        // Errors from the check are merged into the result, but the line is added
                        // only on success with true. The list is still returned when errors were
                        // merged.
                        if (resultatEstMvtTvaTiersASupprimer.IsSuccess && resultatEstMvtTvaTiersASupprimer.Value)
                        {
                            listeMouvementTvaTiersASupprimerPossible.Add(mvtModifie.Id);
                        }
                    }
                }
            }

            resultat.Value = listeMouvementTvaTiersASupprimerPossible;
            return resultat;
        }

        /// <summary>
        /// Retoure true si le mouvement peut être concerné par une suppression de TVA sur les intervalles de compte tiers et non soldé.
        /// Remarque : la vérification de la TVA non soldé est faite dans un autre contrôle
        /// </summary>
        /// <param name="mouvementOrigine">mouvement de l'écriture d'origine</param>
        /// <param name="mouvementModifie">mouvement de l'écriture modifiée</param>
        /// <param name="fournisseur">L'accès à la base de données</param>
        /// <returns></returns>
        private static BusinessResult<bool> EstTvaTiersASupprimer(Mouvement mouvementOrigine, Mouvement mouvementModifie, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>
            {
                Value = false
            };

            //le montant est-il modifié
            resultat.Value = !(mouvementOrigine.MvtInfosBase.MontantDebit == mouvementModifie.MvtInfosBase.MontantDebit &&
                               mouvementOrigine.MvtInfosBase.MontantCredit == mouvementModifie.MvtInfosBase.MontantCredit);

            //est-ce que le compte appartient à un intervalle de compte tiers
            if (!resultat.Value && !GuidHelper.IsEqual(mouvementOrigine.MvtInfosBase.CompteId, mouvementModifie.MvtInfosBase.CompteId))
            {
                // Only the new account is tested against the third-party account range. A move out
                // of that range into another range is therefore not flagged by this branch.
                BusinessResult<bool> estDansTiers = EstCompteDansIntervalle(mouvementModifie.DossierId, mouvementModifie.MvtInfosBase.ExerciceId,
                                                                            mouvementModifie.MvtInfosBase.CompteId, ParametresGeneraux.Intervalles.IntervalleRules.CodeInterv_62_ComptesDeTiers,
                                                                            fournisseur);
                resultat.Merge(estDansTiers);
                // Set from the boolean answer of the range test, and only when the lookup
                // succeeded.
                resultat.Value = estDansTiers.IsSuccess && estDansTiers.Value;
            }

            return resultat;
        }
        #endregion

        #region Methods : Numéro pièce


        /// <summary>
        /// Donne le numéro pièce pour sauvegarder
        /// </summary>
        /// <param name="numeroPieceSaisie"></param>
        /// <returns></returns>
        public static string NumeroPieceSauvegarde(string numeroPieceSaisie)
        {
            // Null or empty input gives an empty string, not a padded blank value.
            string numeroPieceToSave = string.Empty;

            if (!StringHelper.IsNullOrEmpty(numeroPieceSaisie))
            {
                if (numeroPieceSaisie.Length > TailleSauvegardeNumeroPiece)
                {
                    // Keeps the rightmost TailleSauvegardeNumeroPiece characters, dropping the
                    // excess from the start. With a limit of 10, a 13-character input loses its
                    // first 3 characters.
                    numeroPieceToSave = TronquerAuDebut(numeroPieceSaisie, numeroPieceSaisie.Length - TailleSauvegardeNumeroPiece);
                }
                else
                {
                    // on prend tel quel le numéro pièce tel que saisi
                    numeroPieceToSave = numeroPieceSaisie;
                }
                // l'affichage du numero pièce est toujours cadré à droite => on complète à gauche avec des blancs
                StringBuilder numeroPieceBuilder = new StringBuilder();
                numeroPieceBuilder.Append(numeroPieceToSave);
                // Left-pads with spaces up to TailleSauvegardeNumeroPiece so the stored value is
                // always exactly that length when the input is non-empty. A 4-character input with
                // a limit of 10 gets 6 leading spaces. The builder already holds the value, so
                // each pass inserts one space and refreshes the string that the loop condition
                // tests.
                while (numeroPieceToSave.Length < TailleSauvegardeNumeroPiece)
                {
                    numeroPieceBuilder.Insert(0, " ");
                    numeroPieceToSave = numeroPieceBuilder.ToString();
                }
            }

            return numeroPieceToSave;
        }

        /// <summary>
        /// Donne le numéro de pièce à renvoyer en fonction du numéro de pièce sauvegardé 
        /// </summary>
        /// <param name="numeroPieceSvg"></param>
        /// <returns></returns>
        public static string NumeroPieceCharge(string numeroPieceSvg)
        {
            string numeroPieceCharge = string.Empty;

            if (!StringHelper.IsNullOrEmpty(numeroPieceSvg))
            {
                // Removes the left padding added at save time before the length is compared with
                // the entry size.
                numeroPieceSvg = numeroPieceSvg.TrimStart(' ');

                if (numeroPieceSvg.Length <= TailleSaisieNumeroPiece)
                {
                    numeroPieceCharge = numeroPieceSvg;
                }
                else
                {
                    // on tronque au début pour ne garder que la taille de saisie
                    numeroPieceCharge = TronquerAuDebut(numeroPieceSvg, numeroPieceSvg.Length - TailleSaisieNumeroPiece);
                }
            }

            return numeroPieceCharge;
        }

        /// <summary>
        /// Donne le numéro à renvoyer en fonction du numéro sauvegardé
        /// </summary>
        /// <param name="numeroSvg"></param>
        /// <returns></returns>
        public static string NumeroCharge( string numeroSvg )
        {
            string numeroCharge = string.Empty;

            if( !StringHelper.IsNullOrEmpty( numeroSvg ) )
            {
                // The offset is negative when the value is already shorter than
                // TailleSaisieNumero. TronquerAuDebut then returns it unchanged, so no padding or
                // trimming takes place in that case.
                numeroCharge = TronquerAuDebut( numeroSvg, numeroSvg.Length - TailleSaisieNumero );
            }

            return numeroCharge;
        }

        /// <summary>
        /// Donne le numéro pour sauvegarder
        /// </summary>
        /// <param name="numeroSaisie"></param>
        /// <returns></returns>
        public static string NumeroSauvegarde( string numeroSaisie )
        {
            string numero = string.Empty;

            if( !StringHelper.IsNullOrEmpty( numeroSaisie ) )
            {
                // Same rule as NumeroCharge, but against TailleSauvegardeNumero. Unlike
                // NumeroPieceSauvegarde, no left padding is added.
                numero = TronquerAuDebut( numeroSaisie, numeroSaisie.Length - TailleSauvegardeNumero );
            }

            return numero;
        }

        /// <summary>
        /// Tronque la chaine de texte passée en paramètre du nombre de caractères indiqué<br/>
        /// Si le nombre de caractères à retirer est négatif ou plus grand que la taille de la chaine, la chaine est renvoyée telle quelle
        /// </summary>
        /// <param name="chaineDeDepart"></param>
        /// <param name="nbCaracteresATronquer"></param>
        /// <returns></returns>
        private static string TronquerAuDebut( string chaineDeDepart, int nbCaracteresATronquer )
        {
            string chaineTronquee = chaineDeDepart;

            // Returns the input untouched when it is null or empty, when the count is negative, or
            // when the count exceeds the length. A count equal to the length gives an empty
            // string.
            if( !StringHelper.IsNullOrEmpty( chaineDeDepart ) && nbCaracteresATronquer >= 0 && chaineDeDepart.Length >= nbCaracteresATronquer )
            {
                StringBuilder str = new StringBuilder();
                str.Append( chaineDeDepart );

                chaineTronquee = str.Remove( 0, nbCaracteresATronquer ).ToString();
            }

            return chaineTronquee;
        }

        #endregion

        #region Methods : Libellé des mouvements

        /// <summary>
        /// Alimenter la liste des libellés mouvements à compléter (ou à updater)
        /// </summary>
        /// <param name="ecriture">L'écriture</param>
        /// <param name="listeLibelleMouvement">La liste de libellé des mouvements</param>
        /// <param name="fournisseur">Le fournisseur de données</param>
        /// <param name="mettreAJourCompteDansFournisseur">Permet de dire si on met à jour la liste des libellés dans le compte chargé par le fournisseur</param>
        /// <param name="moduleAppelant">Le module appelant</param>
        /// <returns>Résultat de la méthode</returns>
        public static BusinessResult AlimenterListeLibelleMvtACompleter(Ecriture ecriture, Dictionary<Guid, List<string>> listeLibelleMouvement, IFournisseurDonneesEcriture fournisseur,
                                                                        bool mettreAJourCompteDansFournisseur, ModuleAppelant moduleAppelant)
        {
            BusinessResult resultat = new BusinessResult();

            // Libellé des mouvements ne s'applique que pour le module Interop
            if (moduleAppelant != ModuleAppelant.Interop)
            {
                return resultat;
            }

            // pas d'alimentation des libellés sans informations de base de l'écriture ou pour un versement ponctuel
            if (ecriture.EcritureInfosBase == null || ecriture.EcritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.VersementPonctuel)
            {
                return resultat;
            }

            BusinessResult<ParamSaisieEcritures> resultatParm = fournisseur.DonnerParamEcriture();
            resultat.Merge(resultatParm);
            // on vérifie la gestion des libellé des mouvements
            if (ecriture.ListeMouvement != null && resultatParm.IsSuccess && resultatParm.Value != null && resultatParm.Value.AffichageListeLibelleMvt)
            {
                BusinessResult<List<ParametresGeneraux.Intervalles.IntervalleDetail>> resultatIntervalleDetail = ParametresGeneraux.Intervalles.IntervalleRules.SepareIntervallesComptes(resultatParm.Value.ComptesConcernes);
                resultat.Merge(resultatIntervalleDetail);
                // This tests the accumulated result, so an earlier merged error, such as from the
                // parameter lookup, also ends the method here.
                if (!resultat.IsSuccess)
                {
                    return resultat;
                }
                // Eléments à passer aux méthodes
                ParametresGeneraux.Intervalles.IntervalleCompte listeCompte = new ParametresGeneraux.Intervalles.IntervalleCompte();
                // Si il y a un intervalle alors on compléte listeCompte
                if (resultatIntervalleDetail.Value != null)
                {
                    listeCompte.ListeIntervalle = resultatIntervalleDetail.Value;
                }
                // pour chaque mouvement de l'écriture
                foreach (Mouvement itemMvt in ecriture.ListeMouvement)
                {
                    // Lines without base data, without entry data, or with a blank or whitespace
                    // label are skipped.
                    if (itemMvt.MvtInfosBase != null && itemMvt.MvtInfosSaisie != null && !string.IsNullOrWhiteSpace(itemMvt.MvtInfosSaisie.Libelle))
                    {
                        // on récupère le compte du mouvement depuis le fournisseur
                        BusinessResult<Compte> resultatCompte = fournisseur.DonnerCompte(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, itemMvt.MvtInfosBase.CompteId, NiveauContenuCompte.Base | NiveauContenuCompte.ParamSaisie);
                        resultat.Merge(resultatCompte);
                        // Si on a bien récupéré le compte et que l'on a pas d'erreur
                        if (resultatCompte != null && resultatCompte.IsSuccess && resultatCompte.Value != null && resultatCompte.Value.CompteParamSaisie != null && resultatCompte.Value.CompteInfosBase != null
                            // On vérifie si la saisie sera assistée par les libellés
                            && resultatCompte.Value.CompteParamSaisie.EstAlimentationAutoListeLibMvt)
                        {
                            // on vérifie si le listing des libellé pour le compte n'a pas atteint le nombre maximal
                            if (EnumerableHelper.IsNullOrEmpty(resultatCompte.Value.CompteParamSaisie.ListeCompteLibelleMouvement) ||
                            resultatCompte.Value.CompteParamSaisie.ListeCompteLibelleMouvement.Count < CompteRules.NBLIBMAX)
                            {
                                // pour les comptes qui sont dans l'intervales
                                if (listeCompte.ListeIntervalle == null || listeCompte.ListeIntervalle.Count == 0 ||
                                    ParametresGeneraux.Intervalles.IntervalleRules.EstDansIntervalle(resultatCompte.Value.CompteInfosBase.Compte, listeCompte))
                                {
                                    //on ajoute au dico le compte si il n'est pas déja dans le dico des comptes à mettre à jour
                                    if (!listeLibelleMouvement.ContainsKey(itemMvt.MvtInfosBase.CompteId))
                                    {
                                        listeLibelleMouvement.Add(itemMvt.MvtInfosBase.CompteId, new List<string>());
                                    }

                                    //on ajuoute le libelle à la liste si il ne s'y trouve pas déjà
                                    List<string> listeLibelleMvt;
                                    listeLibelleMouvement.TryGetValue(itemMvt.MvtInfosBase.CompteId, out listeLibelleMvt);
                                    // Duplicates are skipped with an ordinal comparison here,
                                    // while the account list below uses a current-culture
                                    // comparison.
                                    if (listeLibelleMvt != null && !listeLibelleMvt.Contains(itemMvt.MvtInfosSaisie.Libelle))
                                    {
                                        listeLibelleMvt.Add(itemMvt.MvtInfosSaisie.Libelle);
                                    }

                                    // When requested, the account object returned by the provider
                                    // is changed in place, so later reads of the same account see
                                    // the added labels.
                                    if (mettreAJourCompteDansFournisseur)
                                    {
                                        //on met à jour les libellés du compte chargé par le fournisseur
                                        if (resultatCompte.Value.CompteParamSaisie.ListeCompteLibelleMouvement == null)
                                        {
                                            resultatCompte.Value.CompteParamSaisie.ListeCompteLibelleMouvement = new List<CompteLibelleMouvement>();
                                        }

                                        if (!resultatCompte.Value.CompteParamSaisie.ListeCompteLibelleMouvement.Exists(c => c.Libelle.Equals(itemMvt.MvtInfosSaisie.Libelle, StringComparison.CurrentCulture)))
                                        {
                                            resultatCompte.Value.CompteParamSaisie.ListeCompteLibelleMouvement.Add(new CompteLibelleMouvement()
                                            {
                                                Libelle = itemMvt.MvtInfosSaisie.Libelle
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return resultat;
        }


        /// <summary>
        /// Méthode qui permet de transformer le type de module appelant V1 en V2
        /// </summary>
        /// <param name="moduleV1">le module V1</param>
        /// <returns>le module V2</returns>
        public static ModuleAppelant ModuleAppelantTransformation(ModuleAppelantV1 moduleV1)
        {
            switch (moduleV1)
            {
                case ModuleAppelantV1.AssistantPasAPas:
                    return ModuleAppelant.AssistantPasAPas;
                case ModuleAppelantV1.SaisieRapide:
                    return ModuleAppelant.SaisieRapide;
                case ModuleAppelantV1.MenuCompta:
                    return ModuleAppelant.Comptabilite;
                case ModuleAppelantV1.AssistantContrepassation:
                    return ModuleAppelant.Contrepassation;
                case ModuleAppelantV1.ClientLegerComptabilite:
                    return ModuleAppelant.ClientLegerComptabilite;
                default:
                    // Any V1 value without an explicit mapping becomes None.
                    return ModuleAppelant.None;
            }
        }

        #endregion

        #region Methods : Extra-comptable

        /// <summary>
        /// Retourne true si la modification effectuée est extra-comptable.
        /// </summary>
        /// <param name="ecritureOrigine">Ecriture d'origine</param>
        /// <param name="ecritureModifiee">Ecriture modifiée</param>
        /// <param name="champsAExclurePourComparaison">exclut du test certains champs spécifiques que l'on souhaite ignorer dans la comparaison avec l'écriture d'origine</param>
        /// <returns></returns>
        public static bool EstEcriModifUniquementExtraComptable(Ecriture ecritureOrigine, Ecriture ecritureModifiee, ChampsAExclure champsAExclurePourComparaison)
        {
            // exclure les champs suivants de la comparaison, de façon à ignorer tout ce qui ne touche pas à un objet extra-comptable :
            // le reste du code vérifie s'il y a quand même un objet extra-comptable, puis que seuls des champs extra-comptable ont été modifiés
            ChampsAExclure champsAExclure = ChampsAExclure.MasqueSaisieEcriId | ChampsAExclure.MontantDevise | ChampsAExclure.MvtCompteContrepartieId | ChampsAExclure.EcriLibellePiece;

            if (champsAExclurePourComparaison != ChampsAExclure.None)
            {
                champsAExclure |= champsAExclurePourComparaison;
            }

            // Step one requires the accounting data to be identical. Step two requires some
            // extra-accounting data to differ. Reversing the order would classify accounting
            // changes as extra-accounting.
            if (!EstEcritureIdentique(ecritureOrigine, ecritureModifiee,
                                    NiveauContenuEcriture.Base | NiveauContenuEcriture.InfoComplementaire | NiveauContenuEcriture.Saisie,
                                    NiveauContenuMouvement.InfoBase | NiveauContenuMouvement.InfoTVA | NiveauContenuMouvement.InfoComple,
                                    champsAExclure))
            {
                // si les données comptables ont changé, la modification n'est pas uniquement extra-comptable
                return false;
            }
            else
            {
                // à ce stade les données comptables sont identiques

                // comparaison avec le niveau de contenu des extra-comptables
                if (!EstEcritureIdentique(ecritureOrigine, ecritureModifiee,
                                        DonnerNiveauContenuExtraComptableEcriture(),
                                        DonnerNiveauContenuExtraComptableMouvement(),
                                        ChampsAExclure.None))
                {
                    // si une extra-comptable a été modifiée, alors l'écriture n'est pas identique, c'est donc bien une modification extra-comptable
                    return true;
                }
                else
                {
                    // le cas de l'extra-comptable Libellé de l'écriture :
                    // Rq : il n'y a pas de niveau de contenu pour le libellé de l'écriture, on compare donc directement les données
                    if (ecritureOrigine.EcritureInfosBase != null && ecritureModifiee.EcritureInfosBase != null &&
                        !string.Equals(ecritureOrigine.EcritureInfosBase.Libelle, ecritureModifiee.EcritureInfosBase.Libelle, StringComparison.CurrentCulture))
                    {
                        // si l'extra-comptable libellé écriture a été modifiée, alors l'écriture n'est pas identique, c'est donc bien une modification extra-comptable
                        return true;
                    }

                    // le cas du compte de contrepartie de l'écriture, lorsqu'il a été exclu de la comparaison
                    if (champsAExclurePourComparaison.HasFlag(ChampsAExclure.EcriCompteContrepartieId))
                    {
                        if (ecritureOrigine.EcritureInfosBase != null && ecritureModifiee.EcritureInfosBase != null &&
                            !GuidHelper.IsEqual(ecritureOrigine.EcritureInfosBase.CompteContrepartieId, ecritureModifiee.EcritureInfosBase.CompteContrepartieId))
                        {
                            // si le compte de contrepartie a été modifié, c'est donc bien une modification extra-comptable
                            return true;
                        }
                    }
                }
            }

            // Identical extra-accounting data means nothing changed at all, which is not reported
            // as an extra-accounting change.
            return false;
        }

        #endregion

        #region Methods : Journal

        /// <summary>
        /// Retourne true si la data du journal a changé impliquant un recalcul complet des balances
        /// </summary>
        /// <param name="ecritureOrigine"></param>
        /// <param name="ecritureModifie"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public static BusinessResult<bool> EstRecalculBalanceCompletNecessaire(Ecriture ecritureOrigine, Ecriture ecritureModifie, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            resultat.Value = false;
            // Assumes both entries have EcritureInfosBase. A null value there throws.
            if (!GuidHelper.IsEqual(ecritureOrigine.EcritureInfosBase.JournalId, ecritureModifie.EcritureInfosBase.JournalId))
            {
                // si le journal a changé, on devra faire un recalcul complet des balances,
                // mais on doit vérifier si le recalcul est vraiment nécessaire, selon le changement de type de journal ou pas

                resultat.Value = true;

                // on récupère les types de journaux des deux journaux
                BusinessResult<ParametresGeneraux.Journaux.Journal> resultatJournalOrigine = fournisseur.DonnerJournal(ecritureOrigine.DossierId, ecritureOrigine.EcritureInfosBase.ExerciceId, ecritureOrigine.EcritureInfosBase.JournalId);
                resultat.Merge(resultatJournalOrigine);
                if (resultatJournalOrigine.IsSuccess && resultatJournalOrigine.Value != null)
                {
                    BusinessResult<ParametresGeneraux.Journaux.Journal> resultatJournalModifie = fournisseur.DonnerJournal(ecritureModifie.DossierId, ecritureModifie.EcritureInfosBase.ExerciceId, ecritureModifie.EcritureInfosBase.JournalId);
                    resultat.Merge(resultatJournalModifie);
                    if (resultatJournalModifie.IsSuccess && resultatJournalModifie.Value != null)
                    {
                        // le recalcul n'est nécessaire que si le type de journal change
                        resultat.Value = (resultatJournalOrigine.Value.TypeJournal != resultatJournalModifie.Value.TypeJournal);
                    }
                }
            }

            return resultat;
        }
        #endregion

        #region methods : controles fonctionnels tiers mouvements nouveaux
        /// <summary>
        /// Contrôle les mouvements en liens avec un à-nouveau s'il y en a 
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listeMouvementId">La liste des mouvements</param>
        /// <param name="estMvtDansMvtOrigineDelegate">Le delegué pour récupérer la valeur de l'existence de lien entre un mouvement et un à-nouveau</param>
        ///<param name="contexteModification">Indique si le context est en modification</param>
        /// <returns>Résultat de la méthode</returns>
        public static BusinessResult ControlerMouvementsEnLienANouveaux(Guid dossierId, List<Guid> listeMouvementId, MouvementReferenceDansMvtOrigine estMvtDansMvtOrigineDelegate, bool contexteModification)
        {
            BusinessResult resultat = new BusinessResult();

            // The result is named for VAT, but it holds the delegate's answer on whether any line
            // is linked to an opening balance.
            BusinessResult<bool> resultatTVA = estMvtDansMvtOrigineDelegate(dossierId, listeMouvementId, contexteModification);
            resultat.Merge(resultatTVA);
            if (resultatTVA.IsSuccess && resultatTVA.Value)
            {
                // The error key depends on the context: modification is refused in one case,
                // deletion of the entry in the other.
                if (contexteModification == true)
                {
                    resultat.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.ModifInterdMvtLieAUnANouveau");
                }
                else
                {
                    resultat.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.SuppressEcriInterditeMvtLieAUnANouveau");
                }
            }
            return resultat;
        }


        #endregion

        #region methods : controles fonctionnels tiers récupération des écritures existantes

        /// <summary>
        /// Est-ce que l'entête de l'ecriture a ete modifie
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="ecritureOrigine"></param>
        /// <returns></returns>
        protected static bool EstModifComptableEnteteEcriture(Ecriture ecriture, Ecriture ecritureOrigine)
        {
            // entete de l'ecriture et masque
            if (!GuidHelper.IsEqual(ecriture.DossierId, ecritureOrigine.DossierId))
            {
                return true;
            }

            if (!GuidHelper.IsEqual(ecriture.Id, ecritureOrigine.Id))
            {
                return true;
            }

            // Only the day part of the date is compared, so time-of-day differences are not
            // changes.
            if (!DateHelper.IsEqualTo(ecriture.EcritureInfosBase.DatePiece, ecritureOrigine.EcritureInfosBase.DatePiece, DateComparisonType.DateOnly))
            {
                return true;
            }

            if (!GuidHelper.IsEqual(ecriture.EcritureInfosBase.JournalId, ecritureOrigine.EcritureInfosBase.JournalId))
            {
                return true;
            }

            // Null and empty piece numbers count as equal. Any other value is compared exactly, by
            // culture.
            if ((!string.IsNullOrEmpty(ecriture.EcritureInfosBase.NoPiece) || !string.IsNullOrEmpty(ecritureOrigine.EcritureInfosBase.NoPiece)) &&
                (!string.Equals(ecriture.EcritureInfosBase.NoPiece, ecritureOrigine.EcritureInfosBase.NoPiece, StringComparison.CurrentCulture)))
            {
                return true;
            }

            // Currency and rate are compared only when both sides have the supplementary block.
            // Adding or removing that block is not detected here.
            if ((ecriture.EcritureInfosComplementaire != null) && (ecritureOrigine.EcritureInfosComplementaire != null))
            {
                if ((!string.IsNullOrEmpty(ecriture.EcritureInfosComplementaire.DeviseId) || !string.IsNullOrEmpty(ecritureOrigine.EcritureInfosComplementaire.DeviseId)) &&
                    (!string.Equals(ecriture.EcritureInfosComplementaire.DeviseId, ecritureOrigine.EcritureInfosComplementaire.DeviseId, StringComparison.CurrentCulture)))
                {
                    return true;
                }

                if (ecriture.EcritureInfosComplementaire.TauxChange != ecritureOrigine.EcritureInfosComplementaire.TauxChange)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Est-ce que le mouvement a ete modifie
        /// </summary>
        /// <param name="mouvement"></param>
        /// <param name="mouvementOrigine"></param>
        /// <returns></returns>
        protected static bool EstModifComptableMouvement(Mouvement mouvement, Mouvement mouvementOrigine)
        {
            // identifiants et données de base du mouvement
            if (!GuidHelper.IsEqual(mouvement.DossierId, mouvementOrigine.DossierId))
            {
                return true;
            }

            if (!GuidHelper.IsEqual(mouvement.Id, mouvementOrigine.Id))
            {
                return true;
            }

            if (!GuidHelper.IsEqual(mouvement.MvtInfosBase.CompteId, mouvementOrigine.MvtInfosBase.CompteId))
            {
                return true;
            }

            if (!DateHelper.IsEqualTo(mouvement.MvtInfosBase.DatePiece, mouvementOrigine.MvtInfosBase.DatePiece, DateComparisonType.DateOnly))
            {
                return true;
            }

            if (mouvement.MvtInfosBase.ClasseEcriture != mouvementOrigine.MvtInfosBase.ClasseEcriture)
            {
                return true;
            }

            if ((!string.IsNullOrEmpty(mouvement.MvtInfosBase.NoPiece) || !string.IsNullOrEmpty(mouvementOrigine.MvtInfosBase.NoPiece)) &&
                (!string.Equals(mouvement.MvtInfosBase.NoPiece, mouvementOrigine.MvtInfosBase.NoPiece, StringComparison.CurrentCulture)))
            {
                return true;
            }

            // VAT id and rate are compared only when both sides carry VAT data.
            if ((mouvement.MvtInfosTVA != null) && (mouvementOrigine.MvtInfosTVA != null))
            {
                if (!GuidHelper.IsEqual(mouvement.MvtInfosTVA.TVAId, mouvementOrigine.MvtInfosTVA.TVAId))
                {
                    return true;
                }

                if (mouvement.MvtInfosTVA.TauxTVA != mouvementOrigine.MvtInfosTVA.TauxTVA)
                {
                    return true;
                }
            }

            if (mouvement.MvtInfosBase.MontantCredit != mouvementOrigine.MvtInfosBase.MontantCredit)
            {
                return true;
            }

            if (mouvement.MvtInfosBase.MontantDebit != mouvementOrigine.MvtInfosBase.MontantDebit)
            {
                return true;
            }

            // Champs facultatifs
            if (EstModifComptableMouvementDevise(mouvement.MvtInfosComplementaire, mouvementOrigine.MvtInfosComplementaire))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Est-ce que les champs de devise du mouvement ont ete modifie 
        /// </summary>
        /// <param name="mvtInfosComplementaire"></param>
        /// <param name="mvtInfosComplementaireOrigine"></param>
        /// <returns></returns>
        private static bool EstModifComptableMouvementDevise(MvtInfosComplementaire mvtInfosComplementaire, MvtInfosComplementaire mvtInfosComplementaireOrigine)
        {
            // Currency amounts count only when both sides have the block. A block present on one
            // side only is treated as unchanged.
            if ((mvtInfosComplementaire != null) && (mvtInfosComplementaireOrigine != null))
            {
                if (mvtInfosComplementaire.MontantCreditDevise != mvtInfosComplementaireOrigine.MontantCreditDevise)
                {
                    return true;
                }

                if (mvtInfosComplementaire.MontantDebitDevise != mvtInfosComplementaireOrigine.MontantDebitDevise)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Renvoi les NiveauContenuEcriture a comparer pour savoir si une modification est extra-comptable
        /// </summary>
        /// <returns></returns>
        private static NiveauContenuEcriture DonnerNiveauContenuExtraComptableEcriture()
        {
            // InfosSaisie is also part of the accounting-level comparison in
            // EstEcriModifUniquementExtraComptable. It can therefore only differ in step two when
            // the excluded fields are involved.
            return NiveauContenuEcriture.Commentaire | NiveauContenuEcriture.Saisie | NiveauContenuEcriture.InfoComplementaire | NiveauContenuEcriture.AvecGED;
        }

        /// <summary>
        /// Renvoi les NiveauContenuMouvement a comparer pour savoir si une modification est extra-comptable
        /// </summary>
        /// <returns></returns>
        private static NiveauContenuMouvement DonnerNiveauContenuExtraComptableMouvement()
        {
            return NiveauContenuMouvement.InfoSaisie | NiveauContenuMouvement.InfoAnalytique | NiveauContenuMouvement.InfoComple;
        }

        /// <summary>
        /// Détermine si les seules données extra-comptables qui ont changé sont des documents et/ou des événements
        /// </summary>
        /// <param name="ecritureModifiee">Ecriture modifiée</param>
        /// <param name="ecritureOrigine">Ecriture d'origine</param>
        /// <returns>booléen</returns>
        public static bool EstUniquementLienDocumentModifieDocument(Ecriture ecritureModifiee, Ecriture ecritureOrigine)
        {
            bool estUniquementLienDocumentModifieDocument = false;
            // Les elements extra-comptables, hors documents et evenements de l'ecriture, doivent etre identiques
            if (EstEcritureIdentique(ecritureOrigine, ecritureModifiee,
            DonnerNiveauContenuExtraComptableEcriture() & ~(NiveauContenuEcriture.AvecGED),
            DonnerNiveauContenuExtraComptableMouvement(),
            ChampsAExclure.None))
            {
                //Savoir si l'intitulé de l'écriture a été modifié
                if (ecritureOrigine.EcritureInfosBase != null && ecritureModifiee.EcritureInfosBase != null &&
                string.Equals(ecritureOrigine.EcritureInfosBase.Libelle, ecritureModifiee.EcritureInfosBase.Libelle, StringComparison.CurrentCulture))
                {
                    estUniquementLienDocumentModifieDocument = true;
                }
            }

            return estUniquementLienDocumentModifieDocument;
        }

        /// <summary>
        /// Permet d'obtenir le module appelant pour Interop à partir de la décomposition en provenances d'écriture
        /// </summary>
        /// <param name="provenanceEcriture">La provenance de l'écriture</param>
        /// <returns>Le module appelant correspondant à la provenance</returns>
        public static ModuleAppelant ObtenirModuleAppelantInterop(ProvenanceEcriture provenanceEcriture)
        {
            // Déclaration du moduleAppelant à rendre
            ModuleAppelant moduleASouhaite = ModuleAppelant.None;

            switch (provenanceEcriture)
            {
                case ProvenanceEcriture.EnregistrementDocExterne:
                case ProvenanceEcriture.ReglementTiers:
                case ProvenanceEcriture.ModifAcquitLivraison:
                    moduleASouhaite = ModuleAppelant.SaisieRapide;
                    break;
                case ProvenanceEcriture.ReglementOTDocExterne:
                case ProvenanceEcriture.RglmtOTReglementTiers:
                case ProvenanceEcriture.ModifAcquitLivraisonOT:
                    moduleASouhaite = ModuleAppelant.Comptabilite;
                    break;
                default:
                    // Every other origin maps to Neutre rather than None.
                    moduleASouhaite = ModuleAppelant.None;
                    break;
            }

            return moduleASouhaite;
        }

        #endregion
    }
}
