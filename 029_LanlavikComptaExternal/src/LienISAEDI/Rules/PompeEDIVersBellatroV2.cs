using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;
using Lanlavik.Compta.External.LienISAEDI.Version2;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.External.LienISAEDI.Rules
{
    /// <summary>
    /// Classe statique de récupération des informations des classes EDI métier vers la v2 des classes métier sérialisables pour Bellatro 
    /// </summary>
    public static class PompeEDIVersBellatroV2
    {
        /// <summary>
        /// Méthode de pompe à convertir une liste d'acomptes IS EDI vers une liste d'acomptes IS version 2 Bellatro
        /// </summary>
        /// <param name="listAcompteISEDI"></param>
        /// <param name="ediFLTREDIPAI"></param>
        /// <returns></returns>
        public static BusinessResult<List<BellatroAcompteISV2>> PompeListAcompteISEDIVersListBellatroAcompteISV2(List<AcompteISEDI> listAcompteISEDI, bool ediFLTREDIPAI)
        {
            // Each list converter follows the same pattern. It builds a new target, copies the
            // shared base fields, then copies the amounts specific to the type. A null input list
            // throws; an empty list returns an empty list that is still valid.
            BusinessResult<List<BellatroAcompteISV2>> _result = new BusinessResult<List<BellatroAcompteISV2>>
            {
                Value = new List<BellatroAcompteISV2>()
            };

            BellatroAcompteISV2 acompteBellatroV2;
            foreach (AcompteISEDI acompteEDI in listAcompteISEDI)
            {
                // The empty history list set here is replaced by the base copy; it only stays when
                // the source entry is null, which keeps the list non-null in that case.
                acompteBellatroV2 = new BellatroAcompteISV2 { ListeTraitementEDI = new List<BellatroTraitementEDIV2>() };

                PompeDeclarationBaseEDIVersBellatroDeclarationBaseV2(ediFLTREDIPAI, acompteEDI, acompteBellatroV2);

                acompteBellatroV2.MontantAPayer = acompteEDI.MontantAPayer;
                // Only the corporate tax installment carries an end-of-declaration date.
                acompteBellatroV2.DateFinDeclaration = acompteEDI.DateFinDeclaration;                
                acompteBellatroV2.TeleMontant = acompteEDI.TeleMontant;
                acompteBellatroV2.Telepaiement = acompteEDI.TelePaiement;

                _result.Value.Add(acompteBellatroV2);
            }

            return _result;
        }

        /// <summary>
        /// Méthode de pompe à convertir une liste d'acomptes TS EDI vers une liste d'acomptes TS version 2 Bellatro
        /// </summary>
        /// <param name="listAcompteTSEDI"></param>
        /// <param name="ediFLTREDIPAI"></param>
        /// <returns></returns>
        public static BusinessResult<List<BellatroAcompteTSV2>> PompeListAcompteTSEDIVersListBellatroAcompteTSV2(List<AcompteTSEDI> listAcompteTSEDI, bool ediFLTREDIPAI)
        {
            //on crée la liste de résultat
            BusinessResult<List<BellatroAcompteTSV2>> _result = new BusinessResult<List<BellatroAcompteTSV2>>
            {
                Value = new List<BellatroAcompteTSV2>()
            };

            BellatroAcompteTSV2 acompteBellatroV2;
            foreach (AcompteTSEDI acompteEDI in listAcompteTSEDI)
            {
                //on crée l'instance v1 on ne peut pas car elle est immuable, mais les interfaces host aussi... Pompe générique impossible
                acompteBellatroV2 = new BellatroAcompteTSV2 { ListeTraitementEDI = new List<BellatroTraitementEDIV2>() };

                PompeDeclarationBaseEDIVersBellatroDeclarationBaseV2(ediFLTREDIPAI, acompteEDI, acompteBellatroV2);

                acompteBellatroV2.MontantAPayer = acompteEDI.MontantAPayer;
                acompteBellatroV2.TeleMontant = acompteEDI.TeleMontant;
                acompteBellatroV2.TelePaiement = acompteEDI.TelePaiement;

                _result.Value.Add(acompteBellatroV2);
            }

            return _result;
        }

        /// <summary>
        /// Méthode de pompe à convertir une liste d'RCM EDI vers une liste d'RCM version 2 Bellatro
        /// </summary>
        /// <param name="listRCMEDI"></param>
        /// <param name="ediFLTREDIPAI"></param>
        /// <returns></returns>
        public static BusinessResult<List<BellatroRCMV2>> PompeListRCMEDIVersListBellatroRCMV2(List<RCMEDI> listRCMEDI, bool ediFLTREDIPAI)
        {
            //on crée la liste de résultat
            BusinessResult<List<BellatroRCMV2>> _result = new BusinessResult<List<BellatroRCMV2>>
            {
                Value = new List<BellatroRCMV2>()
            };

            BellatroRCMV2 rcmBellatroV2;
            foreach (RCMEDI rcmEDI in listRCMEDI)
            {
                rcmBellatroV2 = new BellatroRCMV2 { ListeTraitementEDI = new List<BellatroTraitementEDIV2>() };

                PompeDeclarationBaseEDIVersBellatroDeclarationBaseV2(ediFLTREDIPAI, rcmEDI, rcmBellatroV2);

                rcmBellatroV2.MontantAPayer = rcmEDI.MontantAPayer;
                rcmBellatroV2.TeleMontant = rcmEDI.TeleMontant;
                rcmBellatroV2.TelePaiement = rcmEDI.TelePaiement;

                _result.Value.Add(rcmBellatroV2);
            }

            return _result;
        }

        /// <summary>
        /// Méthode de pompe à convertir un acompte CVAE EDI vers un acompte CVAE version 2 Bellatro
        /// </summary>
        /// <param name="AcompteCVAEEDI"></param>
        /// <param name="ediFLTREDIPAI"></param>
        /// <returns></returns>
        public static BusinessResult<BellatroAcompteCVAEV2> PompeAcompteCVAEEDIVersBellatroAcompteCVAEV2(AcompteCVAEEDI AcompteCVAEEDI, bool ediFLTREDIPAI)
        {
            // Single-record converter: a null source gives a target with only an empty history
            // list and default amounts, then throws when the amounts are read.
            BusinessResult<BellatroAcompteCVAEV2> _result = new BusinessResult<BellatroAcompteCVAEV2>
            {
                Value = new BellatroAcompteCVAEV2 { ListeTraitementEDI = new List<BellatroTraitementEDIV2>() }
            };

            PompeDeclarationBaseEDIVersBellatroDeclarationBaseV2(ediFLTREDIPAI, AcompteCVAEEDI, _result.Value);

            _result.Value.MontantAPayer = AcompteCVAEEDI.MontantAPayer;            
            _result.Value.RemboursementDemande = AcompteCVAEEDI.RemboursementDemande;
            _result.Value.TeleMontant = AcompteCVAEEDI.TeleMontant;
            _result.Value.TelePaiement = AcompteCVAEEDI.TelePaiement;

            return _result;
        }

        /// <summary>
        /// Méthode de pompe à convertir une liste de DAS2 EDI vers une liste de DAS2 version 2 Bellatro
        /// </summary>
        /// <param name="listDAS2EDI"></param>
        /// <param name="DAS2"></param>
        /// <returns></returns>
        public static BusinessResult<List<BellatroDAS2V2>> PompeListDAS2EDIVersListBellatroDAS2V2(List<DAS2EDI> listDAS2EDI, bool DAS2)
        {
            //on crée la liste de résultat
            BusinessResult<List<BellatroDAS2V2>> _result = new BusinessResult<List<BellatroDAS2V2>>
            {
                Value = new List<BellatroDAS2V2>()
            };

            BellatroDAS2V2 das2Isav2;
            foreach (DAS2EDI das2EDI in listDAS2EDI)
            {
                das2Isav2 = new BellatroDAS2V2 { ListeTraitementEDI = new List<BellatroTraitementEDIV2>() };

                PompeDeclarationBaseEDIVersBellatroDeclarationBaseV2(DAS2, das2EDI, das2Isav2);
                // Rof is cleared after the base copy, so a DAS2 record never carries the EDI Rof
                // value forward. This must stay after the base call, or the copied value would
                // survive.
                das2Isav2.Rof = null;

                _result.Value.Add(das2Isav2);
            }

            return _result;
        }

        /// <summary>
        /// Méthode de pompe à convertir une liste d'IFU EDI vers une liste d'IFU version 2 Bellatro
        /// </summary>
        /// <param name="listIFUEDI"></param>
        /// <param name="IFU"></param>
        /// <returns></returns>
        public static BusinessResult<List<BellatroIFUV2>> PompeListIFUEDIVersListBellatroIFUV2(List<IFUEDI> listIFUEDI, bool IFU)
        {
            //on crée la liste de résultat
            BusinessResult<List<BellatroIFUV2>> _result = new BusinessResult<List<BellatroIFUV2>>
            {
                Value = new List<BellatroIFUV2>()
            };

            BellatroIFUV2 IFUBellatroV2;
            foreach (IFUEDI IFUEDI in listIFUEDI)
            {
                IFUBellatroV2 = new BellatroIFUV2 { ListeTraitementEDI = new List<BellatroTraitementEDIV2>() };

                PompeDeclarationBaseEDIVersBellatroDeclarationBaseV2(IFU, IFUEDI, IFUBellatroV2);
                // Same rule as DAS2: the Rof written by the base copy is discarded for IFU
                // records.
                IFUBellatroV2.Rof = null;

                _result.Value.Add(IFUBellatroV2);
            }

            return _result;
        }

        /// <summary>
        /// Méthode de pompe à convertir une liste de soldes de TS EDI vers une liste de soldes de TS version 2 Bellatro
        /// </summary>
        /// <param name="listLiquidationTSEDI"></param>
        /// <param name="ediFLTREDIPAI"></param>
        /// <returns></returns>
        public static BusinessResult<List<BellatroSoldeTSV2>> PompeListLiquidationTSEDIVersListBellatroLiquidationTSV2(List<SoldeTSEDI> listLiquidationTSEDI, bool ediFLTREDIPAI)
        {
            //on crée la liste de résultat
            BusinessResult<List<BellatroSoldeTSV2>> _result = new BusinessResult<List<BellatroSoldeTSV2>>
            {
                Value = new List<BellatroSoldeTSV2>()
            };

            BellatroSoldeTSV2 bellatroLiquidationTSV2;
            foreach (SoldeTSEDI liquidationTSEDI in listLiquidationTSEDI)
            {
                //on crée l'instance v1 on ne peut pas car elle est immuable, mais les interfaces host aussi... Pompe générique impossible
                bellatroLiquidationTSV2 = new BellatroSoldeTSV2 { ListeTraitementEDI = new List<BellatroTraitementEDIV2>() };

                PompeDeclarationBaseEDIVersBellatroDeclarationBaseV2(ediFLTREDIPAI, liquidationTSEDI, bellatroLiquidationTSV2);

                // The balance carries the credit, the amount due and the refund request, which
                // installments do not have.
                bellatroLiquidationTSV2.Credit = liquidationTSEDI.Credit;
                bellatroLiquidationTSV2.MontantAPayer = liquidationTSEDI.MontantAPayer;
                bellatroLiquidationTSV2.RemboursementDemande = liquidationTSEDI.RemboursementDemande;
                bellatroLiquidationTSV2.TeleMontant = liquidationTSEDI.TeleMontant;
                bellatroLiquidationTSV2.TelePaiement = liquidationTSEDI.TelePaiement;

                _result.Value.Add(bellatroLiquidationTSV2);
            }

            return _result;
        }

        /// <summary>
        /// Méthode de pompe à convertir une liste de liquidations d'IS EDI vers une liste de liquidation version 2 Bellatro
        /// </summary>
        /// <param name="listeLiquidationEDI"></param>
        /// <param name="ediFLTREDIPAI"></param>
        /// <returns></returns>
        public static BusinessResult<List<BellatroSoldeISV2>> PompeListeLiquidationEDIVersListBellatroLiquidationISV2(List<SoldeISEDI> listeLiquidationEDI, bool ediFLTREDIPAI)
        {
            BusinessResult<List<BellatroSoldeISV2>> _result = new BusinessResult<List<BellatroSoldeISV2>>
            {
                Value = new List<BellatroSoldeISV2>()
            };

            BellatroSoldeISV2 liquidationBellatroV2;
            foreach (SoldeISEDI liquidationEDI in listeLiquidationEDI)
            {
                //on crée l'instance v1 on ne peut pas car elle est immuable, mais les interfaces host aussi... Pompe générique impossible
                liquidationBellatroV2 = new BellatroSoldeISV2 { ListeTraitementEDI = new List<BellatroTraitementEDIV2>() };

                PompeDeclarationBaseEDIVersBellatroDeclarationBaseV2(ediFLTREDIPAI, liquidationEDI, liquidationBellatroV2);

                liquidationBellatroV2.RemboursementDemande = liquidationEDI.RemboursementDemande;
                liquidationBellatroV2.MontantAPayer = liquidationEDI.MontantAPayer;                
                liquidationBellatroV2.Credit = liquidationEDI.Credit;
                liquidationBellatroV2.TeleMontant = liquidationEDI.TeleMontant;
                liquidationBellatroV2.TelePaiement = liquidationEDI.TelePaiement;

                _result.Value.Add(liquidationBellatroV2);
            }

            return _result;
        }

        /// <summary>
        /// Méthode de pompe à convertir la liste des liasses fiscales de l'EDI vers Bellatro V2
        /// </summary>
        /// <param name="listeLiasseFiscale">Liste des liasses fiscales de l'EDI</param>
        /// <param name="ediFLTRTDFC">Indicateur d'EDI</param>
        /// <returns></returns>
        public static BusinessResult<List<BellatroLiasseFiscaleV2>> PompeListeLiasseFiscaleVersListBellatroLiasseFiscaleV2(List<LiasseFiscaleEDI> listeLiasseFiscale, bool ediFLTRTDFC)
        {
            //on crée la liste de résultat
            BusinessResult<List<BellatroLiasseFiscaleV2>> _result = new BusinessResult<List<BellatroLiasseFiscaleV2>>
            {
                Value = new List<BellatroLiasseFiscaleV2>()
            };

            BellatroLiasseFiscaleV2 bellatroLiasseFiscaleV2;
            foreach (LiasseFiscaleEDI liasseEDI in listeLiasseFiscale)
            {
                // The tax package flag is passed straight through to EDI on the target.
                bellatroLiasseFiscaleV2 = new BellatroLiasseFiscaleV2 { ListeTraitementEDI = new List<BellatroTraitementEDIV2>() };
                PompeDeclarationBaseEDIVersBellatroDeclarationBaseV2(ediFLTRTDFC, liasseEDI, bellatroLiasseFiscaleV2);

                bellatroLiasseFiscaleV2.ResultatComptable = liasseEDI.ResultatComptable;
                bellatroLiasseFiscaleV2.ResultatFiscal = liasseEDI.ResultatFiscal;
                bellatroLiasseFiscaleV2.Groupe = liasseEDI.Groupe;

                _result.Value.Add(bellatroLiasseFiscaleV2);
            }

            //on retourne la liste
            return _result;
        }

        /// <summary>
        /// Méthode de pompe à convertir une liste d'acomptes de TVA du format EDI vers Bellatro
        /// </summary>
        /// <param name="listAcompteTVAEDI">Liste des acomptes TVA de l'EDI</param>
        /// <returns></returns>
        public static BusinessResult<List<BellatroAcompteTVAV2>> PompeListAcompteTVAEDIVersListBellatroAcompteTVAV2(List<AcompteTVAEDI> listAcompteTVAEDI)
        {
            //on crée la liste de résultat
            BusinessResult<List<BellatroAcompteTVAV2>> _result = new BusinessResult<List<BellatroAcompteTVAV2>>
            {
                Value = new List<BellatroAcompteTVAV2>()
            };

            BellatroAcompteTVAV2 isavTVA;
            foreach (AcompteTVAEDI isEDI in listAcompteTVAEDI)
            {
                isavTVA = new BellatroAcompteTVAV2 { ListeTraitementEDI = new List<BellatroTraitementEDIV2>() };

                // VAT installments are converted with the flag set to false, and EDI is then
                // forced to true further down. The final EDI value is therefore always true,
                // whatever the base copy wrote.
                PompeDeclarationBaseEDIVersBellatroDeclarationBaseV2(false, isEDI, isavTVA);

                isavTVA.RemboursementDemande = isEDI.RemboursementDemande;
                isavTVA.TVAAPayer = isEDI.TVAAPayer;
                isavTVA.Telemontant = isEDI.TeleMontant;
                isavTVA.TelePaiement = isEDI.TelePaiement;
                // Must stay after the base copy, which writes EDI first; moving it earlier would
                // let the false value win.
                isavTVA.EDI = true;

                _result.Value.Add(isavTVA);
            }

            //on retourne la liste
            return _result;
        }

        /// <summary>
        /// Méthode de pompe à convertir une liste de déclarations TVA EDI vers Bellatro
        /// </summary>
        /// <param name="listDeclaTVAEDI">La liste des déclarations TVA EDI</param>
        /// <param name="dossierId">Le dossier Id</param>
        /// <returns></returns>
        public static BusinessResult<List<BellatroDeclarationTVAV2>> PompeListDeclaTVAEDIVersListBellatroDeclaTVAV2(List<DeclarationTVAEDI> listDeclaTVAEDI, Guid dossierId)
        {
            //on crée la liste de résultat
            BusinessResult<List<BellatroDeclarationTVAV2>> _result = new BusinessResult<List<BellatroDeclarationTVAV2>>
            {
                Value = new List<BellatroDeclarationTVAV2>()
            };

            BellatroDeclarationTVAV2 bellatroDeclaTVA;
            foreach (DeclarationTVAEDI isEDI in listDeclaTVAEDI)
            {
                bellatroDeclaTVA = new BellatroDeclarationTVAV2 { ListeTraitementEDI = new List<BellatroTraitementEDIV2>() };

                // Same order as the installments: false first, then overridden to true. DateDebut
                // is cleared below. The dossierId parameter is not used by this converter.
                PompeDeclarationBaseEDIVersBellatroDeclarationBaseV2(false, isEDI, bellatroDeclaTVA);

                bellatroDeclaTVA.CreditTVA = isEDI.CreditTVA;
                bellatroDeclaTVA.DateFin =  isEDI.DateFin;
                bellatroDeclaTVA.RemboursementDemande = isEDI.RemboursementDemande;                
                bellatroDeclaTVA.TeleMontant = isEDI.TeleMontant;
                bellatroDeclaTVA.TelePaiement = isEDI.TelePaiement;
                bellatroDeclaTVA.TVAAPayer = isEDI.TVAAPayer;
                bellatroDeclaTVA.TypeDeclarationTVA = isEDI.TypeDeclarationTVA;
                bellatroDeclaTVA.EDI = true;
                // DateDebut is always null in the output, as in the generic VAT converter.
                bellatroDeclaTVA.DateDebut = null;

                _result.Value.Add(bellatroDeclaTVA);
            }

            //on retourne la liste
            return _result;
        }

        /// <summary>
        /// Méthode de pompe à convertir la liste de RPM Sa / Rcm EDI vers Bellatro
        /// </summary>
        /// <param name="ediFLTRTVA">Indicateur d'EDI</param>
        /// <param name="listeDRPMSAEDI">Liste des DRPMSA de l'EDI</param>
        /// <returns></returns>
        public static BusinessResult<List<BellatroDRPMSAV2>> PompeListeDRPMSAEDIVersBellatroDRPMSAV2(bool ediFLTRTVA, List<DRPMSAEDI> listeDRPMSAEDI)
        {
            //on crée la liste de résultat
            BusinessResult<List<BellatroDRPMSAV2>> _result = new BusinessResult<List<BellatroDRPMSAV2>>
            {
                Value = new List<BellatroDRPMSAV2>()
            };

            BellatroDRPMSAV2 bellatroDRPMSAV2;
            foreach (DRPMSAEDI tDRPMSAEDI in listeDRPMSAEDI)
            {
                bellatroDRPMSAV2 = new BellatroDRPMSAV2 { ListeTraitementEDI = new List<BellatroTraitementEDIV2>() };
                // The flag named for VAT is what sets EDI on these records.
                PompeDeclarationBaseEDIVersBellatroDeclarationBaseV2(ediFLTRTVA, tDRPMSAEDI, bellatroDRPMSAV2);

                // The five professional-income amounts are copied one by one; any amount added
                // later must be added here as well.
                bellatroDRPMSAV2.RevenuProBAAgri = tDRPMSAEDI.RevenuProBAAgri;
                bellatroDRPMSAV2.RevenuProBICAgri = tDRPMSAEDI.RevenuProBICAgri;
                bellatroDRPMSAV2.RevenuProBICNonAgri = tDRPMSAEDI.RevenuProBICNonAgri;
                bellatroDRPMSAV2.RevenuProBNCAgri = tDRPMSAEDI.RevenuProBNCAgri;
                bellatroDRPMSAV2.RevenuProBNCNonAgri = tDRPMSAEDI.RevenuProBNCNonAgri;

                _result.Value.Add(bellatroDRPMSAV2);
            }

            //on retourne la liste
            return _result;
        }

        /// <summary>
        /// Méthode de pompe à convertir une liste d'objets enfant de l'EDI vers Bellatro V2
        /// </summary>
        /// <typeparam name="TObjetV1">Le type d'objet en version 1</typeparam>
        /// <typeparam name="TObjetEDI">Le type d'objet EDI</typeparam>
        /// <param name="objetsEDI">La liste des objets EDI</param>
        /// <param name="edi">Indicateur d'EDI</param>
        /// <returns></returns>
        public static List<TObjetV1> PompeListeDeclarationBaseEDIVersBellatroV2<TObjetV1, TObjetEDI>(List<TObjetEDI> objetsEDI, bool edi)
            where TObjetV1 : BellatroDeclarationBaseV2, new()
            where TObjetEDI : DeclarationBaseEDI, new()
        {
            // A null entry in objetsEDI still produces a default item, because the base copy skips
            // nulls without throwing.
            List<TObjetV1> _result = new List<TObjetV1>();

            TObjetV1 _itemBellatroV2;
            foreach (TObjetEDI item in objetsEDI)
            {
                _itemBellatroV2 = new TObjetV1();
                PompeDeclarationBaseEDIVersBellatroDeclarationBaseV2(edi, item, _itemBellatroV2);
                _result.Add(_itemBellatroV2);
            }
            return _result;
        }

        /// <summary>
        /// Méthode de pompe à convertir une liste d'objets enfant de l'EDI vers Bellatro V2
        /// </summary>
        /// <typeparam name="TObjetV1">Le type d'objet en version 1</typeparam>
        /// <typeparam name="TObjetEDI">Le type d'objet EDI</typeparam>
        /// <param name="objetsEDI">La liste des objets EDI</param>
        /// <param name="edi">Indicateur d'EDI</param>
        /// <returns></returns>
        public static BusinessResult<List<TObjetV1>> PompeListeDeclarationTVAEDIVersBellatroV2<TObjetV1, TObjetEDI>(List<TObjetEDI> objetsEDI, bool edi)
            where TObjetV1 : BellatroDeclarationTVAV2, new()
            where TObjetEDI : DeclarationTVAEDI, new()
        {
            //On crée la liste de résultat
            BusinessResult<List<TObjetV1>> _result = new BusinessResult<List<TObjetV1>>
            {
                Value = new List<TObjetV1>()
            };

            TObjetV1 _itemBellatroV2;
            foreach (TObjetEDI item in objetsEDI)
            {
                _itemBellatroV2 = new TObjetV1();
                // The merge collects the result of each item. With the current converter it never
                // adds anything, but the item is still added to the list even when the conversion
                // reports a problem.
                _result.Merge(PompeDeclarationTVAEDIVersBellatroDeclarationTVAV2(edi, item, _itemBellatroV2));
                _result.Value.Add(_itemBellatroV2);
            }

            return _result;
        }

        /// <summary>
        /// Copies the fields shared by every filing type and rebuilds its processing history. When
        /// either argument is null it does nothing and throws nothing, so the target keeps whatever
        /// it already held. The target's ListeTraitementEDI is always replaced by a new list here,
        /// so any list the caller set beforehand is discarded. The source's ListeTraitementEDI and
        /// each entry's CompteRenduEDI are read without a null check and must be present.
        /// </summary>
        private static void PompeDeclarationBaseEDIVersBellatroDeclarationBaseV2(bool edi, DeclarationBaseEDI declarationBaseEDI, BellatroDeclarationBaseV2 bellatroDeclarationBaseV2)
        {            
            if (declarationBaseEDI != null && bellatroDeclarationBaseV2 != null)
            {
                bellatroDeclarationBaseV2.CodeDeclaration = declarationBaseEDI.CodeDeclaration;
                bellatroDeclarationBaseV2.CodeDocument = declarationBaseEDI.CodeDocument;
                bellatroDeclarationBaseV2.DateGeneration = declarationBaseEDI.DateGeneration;
                bellatroDeclarationBaseV2.DateImposition = declarationBaseEDI.DateImposition;
                // EDI on the target comes from the caller's flag, not from the source record.
                // Callers that later force EDI to true override this value.
                bellatroDeclarationBaseV2.EDI = edi;
                // The recipient name is not copied as it stands; it goes through the DGI to DGFIP
                // renaming rule, so the V2 record may hold a different name from the EDI record.
                bellatroDeclarationBaseV2.NomDestinataire = LienISAEDIServiceV2Rules.TransformeDestinataireDGIEnDGFIP(declarationBaseEDI.NomDestinataire);
                bellatroDeclarationBaseV2.NomFormatEDI = declarationBaseEDI.NomFormatEDI;
                bellatroDeclarationBaseV2.Rof = declarationBaseEDI.Rof;

                //on initialise la liste des traitements de retour
                bellatroDeclarationBaseV2.ListeTraitementEDI = new List<BellatroTraitementEDIV2>();

                BellatroTypeEtatEDIV2 etatBellatro;
                BellatroTraitementEDIV2 traitementRetour;
                foreach (TraitementEDI traitementEDI in declarationBaseEDI.ListeTraitementEDI)
                {
                    traitementRetour = new BellatroTraitementEDIV2
                    {
                        DateTraitement = traitementEDI.DateTraitement,                        
                        NumInterchange = traitementEDI.NumInterchange,                        
                        Millesime = traitementEDI.Millesime
                    };

                    // A missing state leaves Etat at its default on the V2 entry. A state whose
                    // name has no matching member in the V2 enum is also left at its default
                    // rather than throwing. The match is made by name, not by numeric value, so
                    // renaming a member on either side silently drops that state.
                    if(traitementEDI.Etat.HasValue)
                    {
                        //Pour que les ENUM qui ont moins de choses ne plantent pas
                        if (Enum.TryParse<BellatroTypeEtatEDIV2>(traitementEDI.Etat.ToString(), out etatBellatro))
                        {
                            traitementRetour.Etat = etatBellatro;
                        }
                    }

                    // A new report object is built for every entry, so the V2 entry never shares
                    // the EDI report instance.
                    traitementRetour.CompteRenduEDI = new SolriTixteRenduEDIV2
                    {
                        DateCompteRendu = traitementEDI.CompteRenduEDI.DateCompteRendu,
                        Texte = traitementEDI.CompteRenduEDI.Texte
                    };

                    bellatroDeclarationBaseV2.ListeTraitementEDI.Add(traitementRetour);
                }
            }
        }

        /// <summary>
        /// Fills a V2 VAT return from an EDI VAT return after the shared base fields. The returned
        /// result is always a fresh, empty result; it is kept so that callers can merge it. Null
        /// arguments leave the target untouched.
        /// </summary>
        private static BusinessResult PompeDeclarationTVAEDIVersBellatroDeclarationTVAV2(bool edi, DeclarationTVAEDI declarationTVAEDI, BellatroDeclarationTVAV2 bellatroDeclarationTVAV2)
        {
            BusinessResult _result = new BusinessResult();

            if (declarationTVAEDI != null && bellatroDeclarationTVAV2 != null)
            {
                //On appelle la méthode de base
                PompeDeclarationBaseEDIVersBellatroDeclarationBaseV2(edi, declarationTVAEDI, bellatroDeclarationTVAV2);

                bellatroDeclarationTVAV2.CreditTVA = declarationTVAEDI.CreditTVA;
                bellatroDeclarationTVAV2.DateFin = declarationTVAEDI.DateFin;
                bellatroDeclarationTVAV2.RemboursementDemande = declarationTVAEDI.RemboursementDemande;                
                bellatroDeclarationTVAV2.TeleMontant = declarationTVAEDI.TeleMontant;
                bellatroDeclarationTVAV2.TelePaiement = declarationTVAEDI.TelePaiement;
                bellatroDeclarationTVAV2.TVAAPayer = declarationTVAEDI.TVAAPayer;
                bellatroDeclarationTVAV2.TypeDeclarationTVA = declarationTVAEDI.TypeDeclarationTVA;

                // DateDebut is always cleared and never copied from the EDI record, even when the
                // target already held a value.
                bellatroDeclarationTVAV2.DateDebut = null;
            }

            //on retourne le résultat
            return _result;
        }
    }
}
