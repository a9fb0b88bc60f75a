/*
 * Converts bank statement operations in three directions: domain objects (OperationReleveBancaire,
 * MouvementReleve) into external V1 objects; V1 operations into accounting entry representations
 * (RepresentationEcriture with RepresentationMouvement children); and an entry representation back
 * onto an existing V1 operation. The V1-to-entry path builds a fresh Ecriture and Mouvement graph
 * and then fills it through the representation's Donner accessors. The entry-to-V1 path updates
 * the operation passed in rather than creating a new one, and matches movements by Id. The class
 * is static with no fields, so the only state involved is in the arguments and the objects
 * returned.
 */
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Conversions are grouped by direction. A movement's order number of 0 is replaced by 1 both
    /// when building a RepresentationMouvement and when writing one back to a MouvementReleveV1.
    /// </summary>
    public static class ReleveBancaireExternalTransformation
    {
        #region Convertir type metier -> external

        #region Operations releves bancaires

        /// <summary>
        /// A null operation gives null. Otherwise the source's ListeLibelle and ListeMouvement must
        /// be non-null, because foreach over a null list throws NullReferenceException. Both target
        /// lists start empty and receive one converted element per source element, in source order.
        /// EstQualifiee is taken from QualifCollaboratif.
        /// </summary>
        public static OperationReleveBancaireV1 ConvertirOperationReleveBancaireEnOperationReleveBancaireV1(OperationReleveBancaire operationReleveBancaire)
        {
            OperationReleveBancaireV1 result = null;

            if (operationReleveBancaire != null)
            {
                result = new OperationReleveBancaireV1
                {
                    DateOperation = operationReleveBancaire.DateOperation,
                    CodeOperation = operationReleveBancaire.CodeOperation,
                    DateFacture = operationReleveBancaire.DateFacture,
                    Etat = ConvertirEtatOperationReleveBancaireEnEtatOperationReleveBancaireV1(operationReleveBancaire.Etat),
                    EstReconnueAuto = operationReleveBancaire.EstReconnueAuto,
                    Id = operationReleveBancaire.Id,
                    LibelleEntete = operationReleveBancaire.LibelleEntete,
                    MontantCredit = operationReleveBancaire.MontantCredit,
                    MontantDebit = operationReleveBancaire.MontantDebit,
                    NumeroOperation = operationReleveBancaire.NumeroOperation,
                    NumeroPiece = operationReleveBancaire.NumeroPiece,
                    ReleveBancaireId = operationReleveBancaire.ReleveBancaireId,
                    DossierId = operationReleveBancaire.DossierId,
                    TypeOperationBancaireCode = operationReleveBancaire.TypeOperationBancaireCode,
                    ListeLibelle = new List<LibelleReleveBancaireV1>(),
                    ListeMouvement = new List<MouvementReleveV1>(),
                    Ordre = operationReleveBancaire.Ordre,
                    LibelleCategorieId = operationReleveBancaire.LibelleCategorieId,
                    RecoAuto1 = operationReleveBancaire.RecoAuto1,
                    RecoAuto2 = operationReleveBancaire.RecoAuto2,
                    RecoAuto3 = operationReleveBancaire.RecoAuto3,
                    DeviseId = operationReleveBancaire.DeviseId,
                    EstSaisieManuelle = operationReleveBancaire.EstSaisieManuelle,
                    EstQualifiee = operationReleveBancaire.QualifCollaboratif,
                    DateDerniereQualification = operationReleveBancaire.DateDerniereQualification,
                    DateDispoClientEquipe = operationReleveBancaire.DateDispoClientEquipe,
                    DateDispoCollaboratif = operationReleveBancaire.DateDispoCollaboratif,
                    DateDispoComptable = operationReleveBancaire.DateDispoComptable,
                    DateEnvoyee = operationReleveBancaire.DateEnvoyee
                };

                // Each label is converted on its own. The conversion reads its fields directly, so
                // a null element in ListeLibelle would throw.
                foreach (LibelleReleveBancaire libelle in operationReleveBancaire.ListeLibelle)
                {
                    result.ListeLibelle.Add(ConvertirLibelleReleveBancaireEnLibelleReleveBancaireV1(libelle));
                }

                // Movements are appended in the same order as the source. CompteId and the
                // analytic lines are handled inside the movement conversion.
                foreach (MouvementReleve mouvement in operationReleveBancaire.ListeMouvement)
                {
                    result.ListeMouvement.Add(ConvertirMouvementReleveEnMouvementReleveV1(mouvement));
                }

                // The comment text is copied only when the comment object exists. Otherwise
                // Commentaire keeps the V1 object's default value.
                if (operationReleveBancaire.OperationReleveBancaireCommentaire != null)
                {
                    result.Commentaire = operationReleveBancaire.OperationReleveBancaireCommentaire.Commentaire;
                }
            }

            return result;
        }

        /// <summary>
        /// Maps each listed domain state to the V1 member with the same name. Any value not covered
        /// by the switch falls back to the initial Affecte. For example, an integer cast to
        /// EtatOperationReleveBancaire that matches no case is returned as
        /// EtatOperationReleveBancaireV1.Affecte.
        /// </summary>
        private static EtatOperationReleveBancaireV1 ConvertirEtatOperationReleveBancaireEnEtatOperationReleveBancaireV1(EtatOperationReleveBancaire etatOperationReleveBancaire)
        {
            var result = EtatOperationReleveBancaireV1.Affecte;

            switch (etatOperationReleveBancaire)
            {
                case EtatOperationReleveBancaire.NonAffecte: result = EtatOperationReleveBancaireV1.NonAffecte; break;
                case EtatOperationReleveBancaire.EnAttenteUtilisateur: result = EtatOperationReleveBancaireV1.EnAttenteUtilisateur; break;
                case EtatOperationReleveBancaire.PackReconnu: result = EtatOperationReleveBancaireV1.PackReconnu; break;
                case EtatOperationReleveBancaire.Bloquee: result = EtatOperationReleveBancaireV1.Bloquee; break;
                case EtatOperationReleveBancaire.MiseEnAttente: result = EtatOperationReleveBancaireV1.MiseEnAttente; break;
                case EtatOperationReleveBancaire.Affecte: result = EtatOperationReleveBancaireV1.Affecte; break;
            }

            return result;
        }

        #endregion Operations releves bancaires

        #region LibelleReleveBancaire

        /// <summary>
        /// Copies the five label fields one to one. The label must be non-null, and no ordering or
        /// filtering is applied here.
        /// </summary>
        private static LibelleReleveBancaireV1 ConvertirLibelleReleveBancaireEnLibelleReleveBancaireV1(LibelleReleveBancaire libelle)
        {
            return new LibelleReleveBancaireV1
            {
                Libelle = libelle.Libelle,
                Ordre = libelle.Ordre,
                QualifiantLibelleReleveCode = libelle.QualifiantLibelleReleveCode,
                OperationReleveBancaireId = libelle.OperationReleveBancaireId,
                DossierId = libelle.DossierId
            };
        }

        #endregion LibelleReleveBancaire

        #region MouvementReleve

        /// <summary>
        /// Copies the scalar movement fields, then sets CompteId and the analytic assignment list
        /// separately.
        /// </summary>
        private static MouvementReleveV1 ConvertirMouvementReleveEnMouvementReleveV1(MouvementReleve mouvement)
        {
            var mouvementReleveV1 = new MouvementReleveV1
            {
                Id = mouvement.Id,
                DossierId = mouvement.DossierId,
                TvaId = mouvement.TvaId,
                Libelle = mouvement.Libelle,
                Numero = mouvement.Numero,
                MontantDebit = mouvement.MontantDebit,
                MontantCredit = mouvement.MontantCredit,
                TauxTva = mouvement.TauxTva,
                MontantTvaDebit = mouvement.MontantTvaDebit,
                MontantTvaCredit = mouvement.MontantTvaCredit,
                Date1 = mouvement.Date1,
                Date2 = mouvement.Date2,
                Quantite1 = mouvement.Quantite1,
                Quantite2 = mouvement.Quantite2,
                OperationReleveId = mouvement.OperationReleveId,
                NoOrdre = mouvement.NoOrdre
            };

            // When GuidHelper.IsNullOrEmpty reports the account id as null or empty, the V1
            // movement gets null rather than that value. Any other id is copied unchanged.
            if (GuidHelper.IsNullOrEmpty(mouvement.CompteId))
            {
                mouvementReleveV1.CompteId = null;
            }
            else
            {
                mouvementReleveV1.CompteId = mouvement.CompteId;
            }

            // AffectationAnalytiqueRules converts the analytic assignment lines, so their shape is
            // decided there, not in this class.
            mouvementReleveV1.ListeAffectationAnalytique = AffectationAnalytiqueRules.ListeLigneAffectationAnaVersLigneAffectationAnaV1(mouvement.ListeAffectationAnalytique);

            return mouvementReleveV1;
        }

        #endregion MouvementReleve

        #endregion Convertir type metier -> external

        #region Convertir type external -> metier

        #region Operations releves bancaires

        /// <summary>
        /// Produces one entry per operation, in input order. The same exercise and counterpart
        /// account are applied to every entry. A null list throws when it is enumerated.
        /// </summary>
        public static List<RepresentationEcriture> TransformerOperationReleveBancaireV1EnRepresentationEcriture(List<OperationReleveBancaireV1> listeOperationReleveBancaire,
                                                                                                              Guid exerciceId,
                                                                                                              Guid compteId)
        {
            var resultRepresentationEcritures = new List<RepresentationEcriture>();
            foreach (var operationReleveBancaire in listeOperationReleveBancaire)
            {
                resultRepresentationEcritures.Add(OperationReleveBancaireV1VersRepresentationEcriture(operationReleveBancaire,
                                                                                                      exerciceId,
                                                                                                      compteId));
            }

            return resultRepresentationEcritures;
        }

        /// <summary>
        /// Every sub-object of the Ecriture is created before InitialiserRepresentationEcriture is
        /// called. The Donner accessors below write into those sub-objects, so leaving one out
        /// would give a null where an assignment expects an object. The compteId argument becomes
        /// the entry's counterpart account, and the entry is marked modifiable.
        /// </summary>
        public static RepresentationEcriture OperationReleveBancaireV1VersRepresentationEcriture(OperationReleveBancaireV1 operation,
                                                                                                 Guid idExercice,
                                                                                                 Guid compteId)
        {
            RepresentationEcriture representationEcriture = new RepresentationEcriture();
            representationEcriture.InitialiserRepresentationEcriture(new Ecriture
            {
                EcritureCommentaire = new EcritureCommentaire(),
                EcritureInfosComplementaire = new EcritureInfosComplementaire(),
                EcritureInfosBase = new EcritureInfosBase(),
                EcritureInfosSaisie = new EcritureInfosSaisie(),
                EcritureInfosReleveBancaire = new EcriInfosReleveBancaire
                {
                    ElementsReconnus = new EcriInfosReconnaissanceReleveBancaire()
                },
                ListeMouvement = new List<Mouvement>()
            });
            // DonnerEcriture is called again for each assignment instead of being cached. Each
            // call reaches the Ecriture that was just passed to InitialiserRepresentationEcriture.
            representationEcriture.DonnerEcriture().Id = operation.Id;
            representationEcriture.DonnerEcriture().DossierId = operation.DossierId;
            representationEcriture.DonnerEcritureInfosBase().ExerciceId = idExercice;
            representationEcriture.DonnerEcritureInfosBase().CompteContrepartieId = compteId;
            representationEcriture.DonnerEcritureInfosBase().DatePiece = operation.DateOperation;
            representationEcriture.DonnerEcritureInfosBase().NoPiece = operation.NumeroPiece;
            representationEcriture.DonnerEcritureInfosBase().Libelle = operation.LibelleEntete;
            representationEcriture.DonnerEcritureInfosSaisie().DateFacture = operation.DateFacture;
            representationEcriture.DonnerEcritureInfosBase().MontantDebit = operation.MontantDebit;
            representationEcriture.DonnerEcritureInfosBase().MontantCredit = operation.MontantCredit;
            representationEcriture.DonnerEcritureInfosComplementaire().EstModifiable = true;

            // This info object is kept in a local because it is written both before and after the
            // movements are added.
            IEcriInfosReleveBancaire ecriInfosReleveBancaire = representationEcriture.DonnerEcriInfosReleveBancaire();
            ecriInfosReleveBancaire.TypeOperationBancaireCode = operation.TypeOperationBancaireCode;
            // This value is temporary. EstReconnuAuto is assigned again further down from
            // RecoAuto1, so the entry finally holds RecoAuto1, not EstReconnueAuto.
            ecriInfosReleveBancaire.EstReconnuAuto = operation.EstReconnueAuto;
            // The labels are sorted by Ordre in the helper, and a null label list yields an empty
            // list here.
            ecriInfosReleveBancaire.LibellesComplementaires = ListeLibelleReleveBancaireV1VersListeLibelleReleveBancaire(operation.ListeLibelle);
            representationEcriture.DonnerEcritureInfosComplementaire().NoOrdre = operation.Ordre;

            List<RepresentationMouvement> representationMouvements;
            // EstVentilee is set only when a movement list exists: true for more than one
            // movement, false for zero or one. For example, two movements give true and a single
            // movement gives false. When ListeMouvement is null, EstVentilee is left at its
            // default and no movements are added.
            if (operation.ListeMouvement != null)
            {
                // The helper returns null only for a null input. That case is excluded by the
                // check above, so the foreach below always receives a list.
                representationMouvements = ListeMouvementReleveV1VersRepresentationMouvement(operation.ListeMouvement, idExercice);
                ecriInfosReleveBancaire.EstVentilee = operation.ListeMouvement.Count > 1;
            }
            else
            {
                representationMouvements = new List<RepresentationMouvement>();
            }

            // Movements are added through AjouterMouvement one at a time, in the order of the V1
            // list.
            foreach (RepresentationMouvement representationMouvement in representationMouvements)
            {
                representationEcriture.AjouterMouvement(representationMouvement);
            }

            // These fields are assigned after the movements are added. The last assignment to
            // EstReconnuAuto therefore wins.
            ecriInfosReleveBancaire.LibelleCategorieId = operation.LibelleCategorieId;
            ecriInfosReleveBancaire.EstReconnuAuto = operation.RecoAuto1;
            ecriInfosReleveBancaire.EstSaisieManuelle = operation.EstSaisieManuelle;
            ecriInfosReleveBancaire.DateDerniereQualification = operation.DateDerniereQualification;
            ecriInfosReleveBancaire.DateDispoClientEquipe = operation.DateDispoClientEquipe;
            ecriInfosReleveBancaire.DateDispoCollaboratif = operation.DateDispoCollaboratif;
            ecriInfosReleveBancaire.DateDispoComptable = operation.DateDispoComptable;
            ecriInfosReleveBancaire.DateEnvoyee = operation.DateEnvoyee;

            return representationEcriture;
        }

        #region LibelleReleveBancaire

        /// <summary>
        /// Returns an empty list, never null, when the input is null. Labels are emitted in
        /// ascending Ordre. OrderBy is a stable sort, so labels with equal Ordre keep their input
        /// order. For example, orders 3, 1, 3 come out as 1, 3, 3, with the two 3s in their
        /// original relative order.
        /// </summary>
        private static List<LibelleReleveBancaire> ListeLibelleReleveBancaireV1VersListeLibelleReleveBancaire(List<LibelleReleveBancaireV1> listeLibelleV1)
        {
            var listeLibelle = new List<LibelleReleveBancaire>();
            if (listeLibelleV1 != null)
            {
                foreach (LibelleReleveBancaireV1 libV1 in listeLibelleV1.OrderBy(libV1 => libV1.Ordre))
                {
                    var libelleReleveBancaire = new LibelleReleveBancaire
                    {
                        OperationReleveBancaireId = libV1.OperationReleveBancaireId,
                        DossierId = libV1.DossierId,
                        Libelle = libV1.Libelle,
                        Ordre = libV1.Ordre,
                        QualifiantLibelleReleveCode = libV1.QualifiantLibelleReleveCode
                    };
                    listeLibelle.Add(libelleReleveBancaire);
                }
            }
            return listeLibelle;
        }

        #endregion LibelleReleveBancaire

        #endregion Operations releves bancaires

        #region MouvementReleve

        /// <summary>
        /// Returns null for a null input and a list of the same length otherwise. The only caller
        /// in this class checks for null before calling.
        /// </summary>
        private static List<RepresentationMouvement> ListeMouvementReleveV1VersRepresentationMouvement(List<MouvementReleveV1> listeMouvementReleve,
                                                                                                       Guid idExercice)
        {
            List<RepresentationMouvement> listeMouvements = null;

            if (listeMouvementReleve != null)
            {
                listeMouvements = new List<RepresentationMouvement>();

                foreach (MouvementReleveV1 mouvementReleve in listeMouvementReleve)
                {
                    listeMouvements.Add(MouvementReleveVersRepresentationMouvement(mouvementReleve, idExercice));
                }
            }

            return listeMouvements;
        }

        /// <summary>
        /// Builds a Mouvement with all five info sub-objects before initialising the
        /// representation, so the Donner accessors below can write to them. The parent entry id
        /// comes from OperationReleveId, and the exercise comes from the argument.
        /// </summary>
        private static RepresentationMouvement MouvementReleveVersRepresentationMouvement(MouvementReleveV1 mouvementReleve,
                                                                                          Guid idExercice)
        {
            RepresentationMouvement result = new RepresentationMouvement();
            result.InitialiserRepresentationMvt(new Mouvement
            {
                MvtInfosBase = new MvtInfosBase(),
                MvtInfosComplementaire = new MvtInfosComplementaire(),
                MvtInfosSaisie = new MvtInfosSaisie(),
                MvtInfosTVA = new MvtInfosTVA(),
                MvtInfosTVAMontant = new MvtInfosTVAMontant()
            });

            result.DonnerMvtInfosSaisie().Date1 = mouvementReleve.Date1;
            result.DonnerMvtInfosSaisie().Date2 = mouvementReleve.Date2;
            result.DonnerMouvement().DossierId = mouvementReleve.DossierId;
            result.DonnerMouvement().Id = mouvementReleve.Id;
            result.DonnerMvtInfosSaisie().Libelle = mouvementReleve.Libelle;
            result.DonnerMvtInfosBase().MontantCredit = mouvementReleve.MontantCredit;
            result.DonnerMvtInfosBase().MontantDebit = mouvementReleve.MontantDebit;
            result.DonnerMvtInfosTVAMontant().MontantTVACredit = mouvementReleve.MontantTvaCredit;
            result.DonnerMvtInfosTVAMontant().MontantTVADebit = mouvementReleve.MontantTvaDebit;
            result.DonnerMvtInfosSaisie().Numero = mouvementReleve.Numero;
            result.DonnerMvtInfosBase().NoOrdre = mouvementReleve.NoOrdre;
            result.DonnerMvtInfosSaisie().Quantite1 = mouvementReleve.Quantite1;
            result.DonnerMvtInfosSaisie().Quantite2 = mouvementReleve.Quantite2;
            result.DonnerMvtInfosTVA().TauxTVA = mouvementReleve.TauxTva;
            result.DonnerMvtInfosTVA().TVAId = mouvementReleve.TvaId;

            result.DonnerMvtInfosBase().EcritureId = mouvementReleve.OperationReleveId;
            result.DonnerMvtInfosBase().ExerciceId = idExercice;

            // The bank statement info for the movement is obtained through the representation.
            // MontantHT and MontantTVA are written to it only when a source amount exists.
            IMvtInfosReleveBancaire mvtInfosReleveBancaire = result.DonnerMvtInfosReleveBancaire();

            // An order number of 0 becomes 1, and any other value is kept. For example, NoOrdre 0
            // is stored as 1 and NoOrdre 4 stays 4.
            if (result.DonnerMvtInfosBase().NoOrdre == 0)
            {
                result.DonnerMvtInfosBase().NoOrdre = 1;
            }

            // MontantHT takes the debit when it is present and otherwise the credit. For example,
            // debit null and credit 120 give 120, while debit 50 and credit 120 give 50. When both
            // are null, MontantHT is not assigned.
            if (result.DonnerMvtInfosBase().MontantDebit != null || result.DonnerMvtInfosBase().MontantCredit != null)
            {
                mvtInfosReleveBancaire.MontantHT = result.DonnerMvtInfosBase().MontantDebit ?? result.DonnerMvtInfosBase().MontantCredit;
            }

            // The VAT amount follows the same rule as the base amount: the debit VAT is used if
            // present, else the credit VAT. When both are null, MontantTVA is not assigned.
            if (result.DonnerMvtInfosTVAMontant().MontantTVADebit != null || result.DonnerMvtInfosTVAMontant().MontantTVACredit != null)
            {
                mvtInfosReleveBancaire.MontantTVA = result.DonnerMvtInfosTVAMontant().MontantTVADebit ?? result.DonnerMvtInfosTVAMontant().MontantTVACredit;
            }

            // Every movement built here is classified with TypeMouvementTVA.Base, whatever its
            // rate or amounts.
            result.DonnerMvtInfosTVA().TypeMouvementTVA = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeMouvementTVA.Base;

            return result;
        }

        #endregion MouvementReleve

        #endregion Convertir type external -> metier

        #region Conversion type metier -> type metier

        /// <summary>
        /// Met à jour les informations de l'operationReleveBancaireDto avec la représentation ecriture
        /// </summary>
        public static OperationReleveBancaireV1 RepresentationEcritureVersOperationReleveBancaireV1(IRepresentationEcriture ecriture,
                                                                                                    OperationReleveBancaireV1 operation)
        {
            // Writes the entry's values into the operation passed in and returns that same
            // instance. The operation and its ListeMouvement must be non-null. DatePiece is read
            // through .Value, so the entry must carry a piece date at this point.
            operation.Id = ecriture.DonnerEcriture().Id;
            operation.DossierId = ecriture.DonnerEcriture().DossierId;
            operation.DateOperation = ecriture.DonnerEcritureInfosBase().DatePiece.Value;
            operation.NumeroPiece = ecriture.DonnerEcritureInfosBase().NoPiece;
            operation.LibelleEntete = ecriture.DonnerEcritureInfosBase().Libelle;
            operation.DateFacture = ecriture.DonnerEcritureInfosSaisie().DateFacture;
            operation.MontantDebit = ecriture.DonnerEcritureInfosBase().MontantDebit;
            operation.MontantCredit = ecriture.DonnerEcritureInfosBase().MontantCredit;

            // The same bank statement info object supplies the operation's fields and also
            // receives EstVentilee inside the loop below.
            IEcriInfosReleveBancaire ecriInfosReleveBancaire = ecriture.DonnerEcriInfosReleveBancaire();
            operation.TypeOperationBancaireCode = ecriInfosReleveBancaire.TypeOperationBancaireCode;
            operation.EstReconnueAuto = ecriInfosReleveBancaire.EstReconnuAuto;
            operation.Ordre = ecriture.DonnerEcritureInfosComplementaire().NoOrdre;
            // Merges each entry movement into the operation by Id. A V1 movement whose Id matches
            // is updated in place and passed to Replace. A movement with no match is created,
            // filled and appended. V1 movements that have no counterpart in the entry are kept.
            // For example, an operation holding movements A and B merged with an entry holding A
            // and C ends with A (updated), B and C.
            for (int i = 0; i < ecriture.DonnerNombreMouvement(); i++)
            {
                MouvementReleveV1 mouvementReleve = operation.ListeMouvement.Find(mvtOpera => GuidHelper.IsEqual(mvtOpera.Id, ecriture.DonnerMouvement(i).DonnerMouvement().Id));
                if (mouvementReleve == null)
                {
                    mouvementReleve = new MouvementReleveV1();
                    operation.ListeMouvement.Add(RepresentationMouvementVersMouvementReleveV1(ecriture.DonnerMouvement(i), mouvementReleve));
                }
                else
                {
                    operation.ListeMouvement.Replace(mouvementReleve, RepresentationMouvementVersMouvementReleveV1(ecriture.DonnerMouvement(i), mouvementReleve));
                }

                // EstVentilee is written to the entry's info, not to the operation. It reflects
                // the merged list size after each step, so one matched movement plus one appended
                // movement gives true. When the entry has no movements, the loop does not run and
                // EstVentilee is left unchanged.
                ecriInfosReleveBancaire.EstVentilee = operation.ListeMouvement.Count > 1;
            }

            // These fields are copied after the merge and do not depend on the movement list.
            operation.LibelleCategorieId = ecriInfosReleveBancaire.LibelleCategorieId;
            // RecoAuto1 and EstReconnueAuto both receive the entry's EstReconnuAuto, so the two
            // end up with the same value.
            operation.RecoAuto1 = ecriInfosReleveBancaire.EstReconnuAuto;
            operation.EstSaisieManuelle = ecriInfosReleveBancaire.EstSaisieManuelle;
            operation.DateDerniereQualification = ecriInfosReleveBancaire.DateDerniereQualification;
            operation.DateDispoClientEquipe = ecriInfosReleveBancaire.DateDispoClientEquipe;
            operation.DateDispoCollaboratif = ecriInfosReleveBancaire.DateDispoCollaboratif;
            operation.DateDispoComptable = ecriInfosReleveBancaire.DateDispoComptable;
            operation.DateEnvoyee = ecriInfosReleveBancaire.DateEnvoyee;

            return operation;
        }

        /// <summary>
        /// Met à jour les informations du mouvementReleveDto avec la representation mouvement en paramètre
        /// </summary>
        private static MouvementReleveV1 RepresentationMouvementVersMouvementReleveV1(IRepresentationMouvement mouvement,
                                                                                      MouvementReleveV1 mouvementReleve)
        {
            // Fills the given V1 movement from the representation and returns the same instance,
            // which the caller either appends or passes to Replace. Unlike the
            // V1-to-representation direction, CompteId is copied here, and OperationReleveId comes
            // from the movement's EcritureId.
            mouvementReleve.CompteId = mouvement.DonnerMvtInfosBase().CompteId;
            mouvementReleve.Date1 = mouvement.DonnerMvtInfosSaisie().Date1;
            mouvementReleve.Date2 = mouvement.DonnerMvtInfosSaisie().Date2;
            mouvementReleve.DossierId = mouvement.DonnerMouvement().DossierId;
            mouvementReleve.Id = mouvement.DonnerMouvement().Id;
            mouvementReleve.Libelle = mouvement.DonnerMvtInfosSaisie().Libelle;
            mouvementReleve.MontantCredit = mouvement.DonnerMvtInfosBase().MontantCredit;
            mouvementReleve.MontantDebit = mouvement.DonnerMvtInfosBase().MontantDebit;
            mouvementReleve.MontantTvaCredit = mouvement.DonnerMvtInfosTVAMontant().MontantTVACredit;
            mouvementReleve.MontantTvaDebit = mouvement.DonnerMvtInfosTVAMontant().MontantTVADebit;
            mouvementReleve.Numero = mouvement.DonnerMvtInfosSaisie().Numero;
            mouvementReleve.NoOrdre = mouvement.DonnerMvtInfosBase().NoOrdre;
            mouvementReleve.Quantite1 = mouvement.DonnerMvtInfosSaisie().Quantite1;
            mouvementReleve.Quantite2 = mouvement.DonnerMvtInfosSaisie().Quantite2;
            mouvementReleve.TauxTva = mouvement.DonnerMvtInfosTVA().TauxTVA;
            mouvementReleve.TvaId = mouvement.DonnerMvtInfosTVA().TVAId;
            mouvementReleve.OperationReleveId = mouvement.DonnerMvtInfosBase().EcritureId;

            // Uses the same rule as the V1-to-representation conversion: an order number of 0
            // becomes 1, and any other value is kept.
            if (mouvementReleve.NoOrdre == 0)
            {
                mouvementReleve.NoOrdre = 1;
            }

            return mouvementReleve;
        }

        #endregion Conversion type metier -> type metier
    }
}
