/*
 * Converts posted entry lines (Mouvement) into reusable template lines (MouvementModele) and back
 * again. Going to the template, the account, VAT, analytic axis and analytic quantity ids are
 * replaced by their codes, which are fetched through the data provider. Going back, those codes
 * are resolved to ids for the target dossier and fiscal year, and `depuisEtalon` is passed to each
 * code lookup. Each method gathers lookup messages into one BusinessResult and still returns a
 * populated Value, so callers must read the messages rather than test Value for null. The two
 * movement-level methods call the analytic helpers once per allocation line.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Permet de réaliser la transformation entre les mouvement et les modèles
    /// </summary>
    static public class MouvementModeleTransformation
    {
        /// <summary>
        /// Builds a template line from a posted movement, tied to the template entry
        /// `ecritureModeleId`. A fresh Id is generated, so the template line never reuses the
        /// movement's identity. `mouvement` must not be null, because DossierId is read before any
        /// check.
        /// </summary>
        public static BusinessResult<MouvementModele> MouvementVersMouvementModele(Guid ecritureModeleId,Mouvement mouvement,IFournisseurDonneesEcritureModele fournisseurDonnees)
        {
            BusinessResult<MouvementModele> resultat = new BusinessResult<MouvementModele>();
            MouvementModele mouvementModele = new MouvementModele();
            mouvementModele.Id = Guid.NewGuid();
            mouvementModele.DossierId = mouvement.DossierId;

            #region Base

            // When MvtInfosBase is null, the whole block is skipped. EcritureId, the amounts and
            // CompteNumero then stay unset, and the template line carries no link to
            // `ecritureModeleId`.
            if (mouvement.MvtInfosBase != null)
            {    
                mouvementModele.ClasseEcriture = mouvement.MvtInfosBase.ClasseEcriture;
                mouvementModele.EcritureId = ecritureModeleId;
                mouvementModele.NoPiece = mouvement.MvtInfosBase.NoPiece;
                mouvementModele.NoOrdre = mouvement.MvtInfosBase.NoOrdre;
                mouvementModele.MontantDebit = mouvement.MvtInfosBase.MontantDebit??null;
                mouvementModele.MontantCredit =  mouvement.MvtInfosBase.MontantCredit??null;
                
                if (mouvement.MvtInfosBase != null)
                {
                    // The template stores the account number rather than its id, and
                    // MouvementModeleVersMouvement later resolves that number back by code. The
                    // lookup's messages are merged into the result. If the lookup fails,
                    // CompteNumero stays null and the line is still returned.
                    BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> resultatCompte = fournisseurDonnees.DonnerCompteParId(mouvement.DossierId,mouvement.MvtInfosBase.ExerciceId, mouvement.MvtInfosBase.CompteId, NiveauContenuCompte.Base);
                    resultat.Merge(resultatCompte);
                    if (resultatCompte.IsSuccess && resultatCompte.Value != null && resultatCompte.Value.CompteInfosBase != null)
                    {
                        mouvementModele.CompteNumero = resultatCompte.Value.CompteInfosBase.Compte ;
                    }         
                }
            }
            #endregion
            
            #region TVA

            // The VAT rate and the VAT movement type are copied even when there is no TVAId. The
            // VAT code lookup runs only when TVAId has a value.
            if (mouvement.MvtInfosTVA != null)
            {    
                mouvementModele.TauxTVA = mouvement.MvtInfosTVA.TauxTVA ??null;
                mouvementModele.TypeMouvementTVA= mouvement.MvtInfosTVA.TypeMouvementTVA??null;
                
                if(mouvement.MvtInfosTVA.TVAId.HasValue)
                {
                    BusinessResult<TVA> resultatTVA = fournisseurDonnees.DonnerTVAParId(mouvement.DossierId, mouvement.MvtInfosTVA.TVAId.Value);
                    resultat.Merge(resultatTVA);
                    if (resultatTVA.IsSuccess && resultatTVA.Value != null )
                    {
                        mouvementModele.TVACode = resultatTVA.Value.Code ;
                    }         
                }
            }
            #endregion
            #region Complémentaire
                    
            // Entry details are copied unchanged, and quantities keep their sign here. The reverse
            // mapping takes their absolute values.
            if(mouvement.MvtInfosSaisie != null)
            {
                mouvementModele.Numero = mouvement.MvtInfosSaisie.Numero;
                mouvementModele.Libelle = mouvement.MvtInfosSaisie.Libelle;
                               
                mouvementModele.CodeProduit = mouvement.MvtInfosSaisie.CodeProduit;
                mouvementModele.Date1 = mouvement.MvtInfosSaisie.Date1 ?? null;
                mouvementModele.Date2 = mouvement.MvtInfosSaisie.Date2 ?? null;
                mouvementModele.QualifiantMouvement = mouvement.MvtInfosSaisie.QualifiantMouvement ?? null;
                mouvementModele.Quantite1 = mouvement.MvtInfosSaisie.Quantite1 ?? null;
                mouvementModele.Quantite2 = mouvement.MvtInfosSaisie.Quantite2 ?? null;
                mouvementModele.Quantite3 = mouvement.MvtInfosSaisie.Quantite3 ?? null;
                mouvementModele.Quantite4 = mouvement.MvtInfosSaisie.Quantite4 ?? null;
                mouvementModele.Quantite5 = mouvement.MvtInfosSaisie.Quantite5 ?? null;
            }
            #endregion

            #region analytique
            // MvtInfosBase is required because the fiscal year for the analytic lookups comes from
            // it. If either it or the allocation list is null, the template's list stays null
            // rather than empty.
            if (mouvement.ListeAffectationAnalytique != null && mouvement.MvtInfosBase != null)
            {
                mouvementModele.ListeAffectationAnalytique = new List<AffectationAnalytiqueMvtModele>();
                foreach (LigneAffectationAnalytique affectationInfos in mouvement.ListeAffectationAnalytique)
                {
                    // Each allocation is converted on its own. A line whose result is not
                    // successful is left out, but its messages are still merged into the
                    // movement's result.
                    BusinessResult<AffectationAnalytiqueMvtModele> resultatLigneAffectation = AnalytiqueVersAnalytiqueModele(affectationInfos, mouvement.DossierId, mouvement.MvtInfosBase.ExerciceId, fournisseurDonnees);

                    resultat.Merge(resultatLigneAffectation);
                    if (resultatLigneAffectation.IsSuccess && resultatLigneAffectation.Value != null)
                    {
                        mouvementModele.ListeAffectationAnalytique.Add(resultatLigneAffectation.Value);
                    }
                }
            }

            #endregion

            // Value is set even when lookups reported problems, so the caller decides what to do
            // with a partial template line.
            resultat.Value = mouvementModele;
            return resultat;
        }

        /// <summary>
        /// Turns one analytic allocation into template form. Order, percentage and prorata flag are
        /// copied as is. The axis id and quantity id are replaced by codes looked up within the
        /// given dossier and fiscal year. When a lookup fails, its messages are merged and the
        /// matching code stays null.
        /// </summary>
        public static BusinessResult<AffectationAnalytiqueMvtModele> AnalytiqueVersAnalytiqueModele(LigneAffectationAnalytique affectationAna, Guid dossierId, Guid exerciceId, IFournisseurDonneesEcritureModele fournisseurDonnees)
        {
            BusinessResult<AffectationAnalytiqueMvtModele> resultat = new BusinessResult<AffectationAnalytiqueMvtModele>();
            resultat.Value = new AffectationAnalytiqueMvtModele();
            resultat.Value.Ordre = affectationAna.Ordre;
            resultat.Value.Prc = affectationAna.Pourcentage;
            resultat.Value.EstRepartitionProrata = affectationAna.EstRepartitionProrata;
            // The axis lookup is skipped when the id is null or empty, which leaves CodeAxe null
            // without adding any message.
            if (!GuidHelper.IsNullOrEmpty(affectationAna.AxeAnalytiqueId))
            {
                BusinessResult<Axe> resultatAxe = fournisseurDonnees.DonnerAxeParId(dossierId,exerciceId, affectationAna.AxeAnalytiqueId);
                resultat.Merge(resultatAxe);
                if (resultatAxe.IsSuccess && resultatAxe.Value != null)
                {
                    resultat.Value.CodeAxe = resultatAxe.Value.Code;
                }
            }

            // The activity is already held as a code object, so its code and découpe are copied
            // directly and no provider call is needed.
            if (affectationAna.RadicalCodeActivite != null)
            {
                resultat.Value.CodeActivite = affectationAna.RadicalCodeActivite.Code;
                resultat.Value.CodeDecoupe = affectationAna.RadicalCodeActivite.Decoupe;
            }

            if (!GuidHelper.IsNullOrEmpty(affectationAna.QteAnalytiqueId))
            {
                // QteAnalytiqueId is nullable here, so `.Value` is read only after the
                // null-or-empty check has passed.
                BusinessResult<Quantite> resultatQuantite = fournisseurDonnees.DonnerQuantiteParId(dossierId,exerciceId, affectationAna.QteAnalytiqueId.Value);
                resultat.Merge(resultatQuantite);
                if (resultatQuantite.IsSuccess && resultatQuantite.Value != null)
                {
                    resultat.Value.CodeQuantite = resultatQuantite.Value.Code;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Réalise le mapping d'un mouvement modèle vers un mouvement
        /// </summary>
        /// <param name="mouvementModele">Mouvement modèle source</param>
        /// <param name="ecriture">Ecriture associée aux mouvements</param>
        /// <param name="fournisseurDonnees">Fournisseur des données comptables</param>
        /// <param name="tailleNoCompte">Longueur des comptes comptables du dossier</param>
        /// <param name="depuisEtalon">Permet de savoir si le calcul doit être fait depuis les tables étalon</param>
        /// <returns>Renvoi un BusinessResult Mouvement. </returns>
        public static BusinessResult<Mouvement> MouvementModeleVersMouvement(MouvementModele mouvementModele,Ecriture ecriture,IFournisseurDonneesEcritureModele fournisseurDonnees,short tailleNoCompte, bool depuisEtalon)
        {
            // Messages in this method are added directly rather than merged from the account and
            // VAT lookups. Only the analytic line results are merged.
            BusinessResult<Mouvement> resultat = new BusinessResult<Mouvement>();
            Mouvement mvt = new Mouvement();
            
            // All four sub-objects are created up front, so the returned movement never has a null
            // section, unlike the input the forward mapping accepts. MvtInfosComplementaire is
            // left with its defaults.
            mvt.Id = Guid.NewGuid();
            mvt.MvtInfosBase = new MvtInfosBase();
            mvt.MvtInfosSaisie = new MvtInfosSaisie();
            mvt.MvtInfosComplementaire = new MvtInfosComplementaire();
            mvt.MvtInfosTVA = new MvtInfosTVA();
            mvt.DossierId = mouvementModele.DossierId;
            mvt.MvtInfosBase.ClasseEcriture = mouvementModele.ClasseEcriture; 
            
            // The fiscal year, the piece date and EcritureId come from the target entry, not from
            // the template. `ecriture.EcritureInfosBase` must therefore be non-null.
            mvt.MvtInfosBase.ExerciceId = ecriture.EcritureInfosBase.ExerciceId;
            
            // The piece date is cut back to the first day of its month, and the time of day is
            // dropped. For example, day 17 of month 3 becomes day 1 of month 3 in the same year.
            // When DatePiece is null, the movement keeps its default date.
            if (ecriture.EcritureInfosBase.DatePiece != null)
                mvt.MvtInfosBase.DatePiece = new DateTime(((DateTime)ecriture.EcritureInfosBase.DatePiece).Year,((DateTime)ecriture.EcritureInfosBase.DatePiece).Month ,1);
            
            mvt.MvtInfosBase.NoPiece = mouvementModele.NoPiece;
            mvt.MvtInfosBase.NoOrdre = mouvementModele.NoOrdre;
            mvt.MvtInfosBase.MontantDebit = mouvementModele.MontantDebit??null;
            mvt.MvtInfosBase.MontantCredit = mouvementModele.MontantCredit??null;
            mvt.MvtInfosBase.EcritureId = ecriture.Id;

            mvt.MvtInfosTVA.TauxTVA = mouvementModele.TauxTVA ?? null;
            mvt.MvtInfosTVA.TypeMouvementTVA = mouvementModele.TypeMouvementTVA ?? null;
            
            mvt.MvtInfosSaisie.Numero = mouvementModele.Numero;
            mvt.MvtInfosSaisie.Libelle = mouvementModele.Libelle;
            mvt.MvtInfosSaisie.CodeProduit = mouvementModele.CodeProduit;
            mvt.MvtInfosSaisie.Date1 = mouvementModele.Date1??null;
            mvt.MvtInfosSaisie.Date2 = mouvementModele.Date2??null;
            mvt.MvtInfosSaisie.QualifiantMouvement = mouvementModele.QualifiantMouvement??null;
            // Each quantity is made non-negative, so -12.5 becomes 12.5. A null quantity leaves
            // the target field at its default.
            if(mouvementModele.Quantite1 !=null)
            {
                mvt.MvtInfosSaisie.Quantite1 = System.Math.Abs(mouvementModele.Quantite1.Value);
            }
            if(mouvementModele.Quantite2 !=null)
            {
                mvt.MvtInfosSaisie.Quantite2 = System.Math.Abs(mouvementModele.Quantite2.Value);
            }
            if(mouvementModele.Quantite3 !=null)
            {
                mvt.MvtInfosSaisie.Quantite3 = System.Math.Abs(mouvementModele.Quantite3.Value);
            }
            if(mouvementModele.Quantite4 !=null)
            {
                mvt.MvtInfosSaisie.Quantite4 = System.Math.Abs(mouvementModele.Quantite4.Value);
            }
            if(mouvementModele.Quantite5 !=null)
            {
                mvt.MvtInfosSaisie.Quantite5 =System.Math.Abs( mouvementModele.Quantite5.Value);
            }
            
            // The account number is resolved for the target dossier and year, using the dossier's
            // account length and the reference-table flag. If the number cannot be resolved,
            // CompteId stays unset and only a warning carrying that number is added, so the
            // movement is still produced.
            if (!EnumerableHelper.IsNullOrEmpty(mouvementModele.CompteNumero))
            {           
                BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> resultatCompte = fournisseurDonnees.DonnerCompteParCode(mvt.DossierId,ecriture.EcritureInfosBase.ExerciceId, mouvementModele.CompteNumero, NiveauContenuCompte.Base, tailleNoCompte, depuisEtalon);
                if (resultatCompte.IsSuccess && resultatCompte.Value != null)
                {
                    mvt.MvtInfosBase.CompteId = resultatCompte.Value.Id;
                }
                else
                {
                    resultat.AddWarning(BusinessErrorKindsCompta.Ecriture.ModeleEcriParamsIncorrects,"ComptaGenerale.Ecritures.ModelesEcritureErrors.CompteNecessaire",new Object[] {  mouvementModele.CompteNumero });
                }
            }
            if(!EnumerableHelper.IsNullOrEmpty(mouvementModele.TVACode))
            {
                // The VAT code is resolved the same way as the account number. If it cannot be
                // resolved, TVAId stays unset and a CodeTVANecessaire warning carries the code.
                BusinessResult<TVA> resultatTVA = fournisseurDonnees.DonnerTVAParCode(mvt.DossierId,ecriture.EcritureInfosBase.ExerciceId, mouvementModele.TVACode, tailleNoCompte, depuisEtalon);
                if (resultatTVA.IsSuccess && resultatTVA.Value != null)
                {
                    mvt.MvtInfosTVA.TVAId = resultatTVA.Value.Id;
                }
                else
                {
                    resultat.AddWarning(BusinessErrorKindsCompta.Ecriture.ModeleEcriParamsIncorrects,"ComptaGenerale.Ecritures.ModelesEcritureErrors.CodeTVANecessaire",new Object[] {  mouvementModele.TVACode });
                }
            }

            #region analytique
            // The list is created only when the template has one, so a null template list gives a
            // null movement list.
            if (mouvementModele.ListeAffectationAnalytique != null)
            {
                mvt.ListeAffectationAnalytique = new List<LigneAffectationAnalytique>();
                foreach (AffectationAnalytiqueMvtModele affectationInfosModele in mouvementModele.ListeAffectationAnalytique)
                {
                    // A line whose result is not successful is dropped, while its messages are
                    // still merged. The movement can therefore end up with fewer allocation lines
                    // than the template.
                    BusinessResult<LigneAffectationAnalytique> resultatLigneAffectation = AnalytiqueModeleVersAnalytique(affectationInfosModele,mvt.DossierId,ecriture.EcritureInfosBase.ExerciceId,fournisseurDonnees, depuisEtalon);
                    resultat.Merge(resultatLigneAffectation);
                    if (resultatLigneAffectation.IsSuccess && resultatLigneAffectation.Value != null)
                    {
                        mvt.ListeAffectationAnalytique.Add(resultatLigneAffectation.Value);
                    }
                }
            }

            #endregion
            resultat.Value = mvt;
            return resultat;
        }

        /// <summary>
        /// Resolves a template allocation's codes back to ids for the given dossier and year.
        /// Unlike the account and VAT cases in the caller, any axis, activity or quantity that
        /// cannot be resolved adds an error, not a warning. Value is still returned with whatever
        /// was resolved.
        /// </summary>
        public static BusinessResult<LigneAffectationAnalytique> AnalytiqueModeleVersAnalytique(AffectationAnalytiqueMvtModele affectationModele,Guid dossierId,Guid exerciceId, IFournisseurDonneesEcritureModele fournisseurDonnees, bool depuisEtalon)
        {
            BusinessResult<LigneAffectationAnalytique> resultat = new BusinessResult<LigneAffectationAnalytique>();
            resultat.Value = new LigneAffectationAnalytique();
            resultat.Value.Ordre = affectationModele.Ordre;

            // The axis lookup runs every time, even when CodeAxe is null or empty. Any failure
            // adds an AxeNecessaire error, and AxeAnalytiqueId keeps its default.
            BusinessResult<Axe> resultatAxe = fournisseurDonnees.DonnerAxeParCode(dossierId,exerciceId, affectationModele.CodeAxe);
            if (resultatAxe.IsSuccess && resultatAxe.Value != null)
            {
                resultat.Value.AxeAnalytiqueId = resultatAxe.Value.Id;
            }
            else
            {
                resultat.AddError(BusinessErrorKindsCompta.Ecriture.ModeleEcriParamsIncorrects, "ComptaGenerale.Ecritures.ModelesEcritureErrors.AxeNecessaire", new Object[] { affectationModele.CodeAxe });
            }

            // A CodeActivite object is always attached, even when the template has no activity
            // code, so code and découpe reach the movement as they are.
            resultat.Value.RadicalCodeActivite = new CodeActivite();
            resultat.Value.RadicalCodeActivite.Code = affectationModele.CodeActivite;
            resultat.Value.RadicalCodeActivite.Decoupe = affectationModele.CodeDecoupe;
            //si l'affectation modele est masquée, codeactivite n'est pas renseigné

            if (!StringHelper.IsNullOrEmpty(affectationModele.CodeActivite) && !CodeActiviteRules.EstCodeMasque(resultat.Value.RadicalCodeActivite))
            {
                // The lookup runs only when a code is present and CodeActiviteRules.EstCodeMasque
                // does not flag it. The whole code object, code plus découpe, is passed to the
                // lookup. An unresolved activity adds ActiviteNecessaire and leaves ActiviteId
                // unset.
                BusinessResult<Activite> resultatActivite = fournisseurDonnees.DonnerActiviteParCode(dossierId,exerciceId, resultat.Value.RadicalCodeActivite, depuisEtalon);
                if (resultatActivite.IsSuccess && resultatActivite.Value != null)
                {
                    resultat.Value.ActiviteId = resultatActivite.Value.Id;
                }
                else
                {
                    resultat.AddError(BusinessErrorKindsCompta.Ecriture.ModeleEcriParamsIncorrects, "ComptaGenerale.Ecritures.ModelesEcritureErrors.ActiviteNecessaire", new Object[] { affectationModele.CodeActivite });
                }
            }

            // The quantity is optional: an empty code skips the lookup without adding any message.
            // Only a non-empty code that cannot be resolved adds an error.
            if (!StringHelper.IsNullOrEmpty(affectationModele.CodeQuantite))
            {
                BusinessResult<Quantite> resultatQuantite = fournisseurDonnees.DonnerQuantiteParCode(dossierId,exerciceId, affectationModele.CodeQuantite, depuisEtalon);
                if (resultatQuantite.IsSuccess && resultatQuantite.Value != null)
                {
                    resultat.Value.QteAnalytiqueId = resultatQuantite.Value.Id;
                }
                else
                {
                    resultat.AddError(BusinessErrorKindsCompta.Ecriture.ModeleEcriParamsIncorrects, "ComptaGenerale.Ecritures.ModelesEcritureErrors.QuantiteNecessaire", new Object[] { affectationModele.CodeQuantite });
                }
            }

            // The prorata flag and the percentage are copied unchanged, with the template's Prc
            // going to Pourcentage, so the allocation split matches the template.
            resultat.Value.EstRepartitionProrata = affectationModele.EstRepartitionProrata;
            resultat.Value.Pourcentage = affectationModele.Prc;
            return resultat;
        }
    }
}
