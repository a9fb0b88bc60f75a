using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Classe contenant des méthodes de manipulation des données reliées aux extractions de données
    /// </summary>
    public static class ExtracteurEchangesRules
    {
        /// <summary>
        /// Donne le dernier code lettrage à partir d'une chaine
        /// </summary>
        /// <param name="codeLettrage">code de lettrage</param>
        /// <returns>code de lettrage</returns>
        public static string DernierCodeLettrageCompte(string codeLettrage)
        {
            // Only a code of exactly three characters is returned unchanged; null, empty or any
            // other length gives an empty string, never a trimmed or padded code. For example,
            // "AB" and "ABCD" both give "".
            if (!string.IsNullOrEmpty(codeLettrage) && codeLettrage.Length == 3)
            { 
                return codeLettrage;
            }

            return string.Empty;
        }

        /// <summary>
        /// Donne la correspondance du type de journal avec le preffixte d'intégration
        /// </summary>
        /// <param name="type">type du journal</param>
        /// <param name="classeJournal">classe du journal</param>
        /// <returns>correspondance du type en chaine de caractère</returns>
        public static string DonnerCorrespondanceTypeJournal(TypeJournal type, ClasseEcriture classeJournal)
        {
            // Stays empty for any journal type not listed below, so callers must accept an empty
            // code.
            string typeCorrespondance = string.Empty;
            
            // The analytic class wins over the journal type: any analytic entry yields "ly" even
            // when its journal type would map to another code.
            if(classeJournal == ClasseEcriture.Analytique)
            {
                typeCorrespondance = "ly";
            }
            else
            {
                // Several journal types share a code, so the mapping cannot be reversed: Achat and
                // AchatAutoliquidation both give "ac", OperationCouranteTreso and
                // AchatOperationTreso give "tr", OperationCourante and VenteOperationTreso give
                // "od".
                switch (type)
                {
                    case TypeJournal.Achat:
                        typeCorrespondance = "ac";
                        break;
                    case TypeJournal.Vente:
                        typeCorrespondance = "ve";
                        break;
                    case TypeJournal.AchatImmobilisation:
                        typeCorrespondance = "an";
                        break;
                    case TypeJournal.VenteImmobilisation:
                        typeCorrespondance = "ex";
                        break;
                    case TypeJournal.OperationCourante:
                        typeCorrespondance = "od";
                        break;
                    case TypeJournal.Situation:
                        typeCorrespondance = "st";
                        break;
                    case TypeJournal.OperationCouranteTreso:
                        typeCorrespondance = "tr";
                        break;
                    case TypeJournal.Simulation:
                        typeCorrespondance = "si";
                        break;
                    case TypeJournal.AchatOperationTreso:
                        typeCorrespondance = "tr";
                        break;
                    case TypeJournal.VenteOperationTreso:
                        typeCorrespondance = "od";
                        break;
                    case TypeJournal.Analytique:
                        typeCorrespondance = "ly";
                        break;
                    case TypeJournal.AchatAutoliquidation:
                        typeCorrespondance = "ac";
                        break;
                }
            }

            return typeCorrespondance;
        }

        /// <summary>
        /// Donne la correspondance de la classe avec le preffixte d'intégration
        /// </summary>
        /// <param name="classe">classe de l'écriture</param>
        /// <returns>correspondance de la classe en chaine de caractère</returns>
        public static string DonnerCorrespondanceClasseJournal(ClasseEcriture classe)
        {
            // Empty for any class other than the four listed.
            string classeCorrespondance = string.Empty;

            switch (classe)
            {
                case ClasseEcriture.Fiscale:
                    classeCorrespondance = "fi";
                    break;
                case ClasseEcriture.Analytique:
                    classeCorrespondance = "ly";
                    break;
                case ClasseEcriture.Mixte:
                    classeCorrespondance = "mi";
                    break;
                case ClasseEcriture.Gestion:
                    classeCorrespondance = "ge";
                    break;
            }

            return classeCorrespondance;
        }

        /// <summary>
        /// Donne la correspondance du type d'extourne avec le preffixte d'intégration
        /// </summary>
        /// <param name="type">type de l'extourne</param>
        /// <returns>correspondance du type d'extourne en chaine de caractère</returns>
        public static string DonnerCorrespondanceTypeExtourne(TypeExtourne type)
        {
            // Empty for any reversal type other than the three listed.
            string typeCorrespondance = string.Empty;

            switch (type)
            {
                case TypeExtourne.PremierJourPeriode:
                    typeCorrespondance = "1e";
                    break;
                case TypeExtourne.DernierJourPeriode:
                    typeCorrespondance = "2e";
                    break;
                case TypeExtourne.DateSaisie:
                    typeCorrespondance = "de";
                    break;
            }

            return typeCorrespondance;
        }

        /// <summary>
        /// Convertit le type de CodeTVA
        /// </summary>
        public static string ConvertirTypeCodeTVA(TypeCodeTVA typeCodeTVA)
        {
            // The codes "ac" and "ve" match the journal-type codes for purchase and sale journals.
            switch(typeCodeTVA)
            {
                case TypeCodeTVA.Achats:
                    return "ac";
                case TypeCodeTVA.Ventes:
                    return "ve";
                case TypeCodeTVA.Importation:
                    return "im";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Eclate le statut de l'écriture en plusieurs statuts
        /// </summary>
        /// <param name="tousMvtVerrouilles">indique si tous les mouvements sont verrouillés</param>
        /// <param name="estModifiable">indique si l'écriture est modifiable</param>
        /// <param name="estDansDeclTVA">indique si l'écriture est dans une déclaration de TVA</param>
        /// <param name="dateValidation">date de validation</param>
        public static int EstEcriNonModifiable(bool tousMvtVerrouilles, bool estModifiable, bool estDansDeclTVA, DateTime? dateValidation)
        {
            // Status codes: 0-5 for an entry with no validation date, 6-8 once a validation date
            // is set; only null versus non-null matters, never the date value itself.
            int statut;

            // A validated entry ignores tousMvtVerrouilles, so two validated entries that differ
            // only in locked movements get the same code.
            if (dateValidation != null)
            {
                statut = EstEcriValideeNonModifiable(estModifiable, estDansDeclTVA);    
            }
            else
            {
                statut = EstEcriNonValideeNonModifiable(tousMvtVerrouilles, estModifiable, estDansDeclTVA);
            }

            return statut;
        }

        /// <summary>
        /// Retourne le code du statut d'une écriture non validée non modifiable
        /// </summary>
        /// <param name="tousMvtVerrouilles">indique si tous les mouvements sont verrouillés</param>
        /// <param name="estModifiable">indique si l'écriture est modifiable</param>
        /// <param name="estDansDeclTVA">indique si l'écriture est dans une déclaration de TVA</param>
        private static int EstEcriNonValideeNonModifiable(bool tousMvtVerrouilles, bool estModifiable, bool estDansDeclTVA)
        {
            int statut;

            // When the entry is not modifiable, estDansDeclTVA is ignored: the result is 4 if
            // every movement is locked, else 1.
            if (estModifiable == false)
            {
                if (tousMvtVerrouilles == true)
                {
                    statut = 4;
                }
                else
                {
                    statut = 1;
                }
            }
            else
            {
                // For a modifiable entry the code is built from both flags: locked and in a VAT
                // return gives 5, locked only 3, in a VAT return only 2, neither 0.
                if (tousMvtVerrouilles == true)
                {
                    if(estDansDeclTVA)
                    {
                        statut = 5;
                    }
                    else
                    {
                        statut = 3;
                    }
                }
                else
                {
                    if(estDansDeclTVA)
                    {
                        statut = 2;
                    }
                    else
                    {
                        statut = 0;
                    }
                }
            }
            return statut;
        }

        /// <summary>
        /// Retourne le statut d'une écriture validée non modifiable
        /// </summary>
        /// <param name="estModifiable">indique si l'écriture est modifiable</param>
        /// <param name="estDansDeclTVA">indique si l'écriture est dans une déclaration de TVA</param>
        /// <returns>code du statut</returns>
        private static int EstEcriValideeNonModifiable(bool estModifiable, bool estDansDeclTVA)
        {
            int statut;

            // Not modifiable gives 7 whatever estDansDeclTVA is; modifiable gives 8 when in a VAT
            // return, else 6.
            if (estModifiable == false)
            {
                statut = 7;
            }
            else
            {
                if(estDansDeclTVA)
                {
                    statut = 8;
                }
                else
                {
                    statut = 6;
                }
            }
            return statut;
        }
    }
}
