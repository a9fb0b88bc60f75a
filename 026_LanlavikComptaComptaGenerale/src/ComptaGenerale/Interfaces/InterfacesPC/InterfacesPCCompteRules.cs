/*
 * Converts the associated third parties of an account to and from the single text form stored in a
 * CSV field. Records are joined with '|' and fields within a record with ','. Before joining, each
 * value's own ',' and '|' are replaced by tokens, and they are restored after splitting. When
 * parsing, DeserialiserListeCompteTiersAssocie splits the text into records and hands each one to
 * ConstruireCompteTiersAssocie. That method calls DeserialiserCompteTiersAssocie, attaches the
 * account's identifiers and validates the result. Records that fail become warnings and do not
 * stop the other records.
 */
using Lanlavik.Compta.ComptaGenerale.Common;
using System;
using Lanlavik.Compta.Common;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
    /// <summary>
    /// Only static members, so callers never need an instance.
    /// </summary>
    public class InterfacesPCCompteRules
    {
        private const char separateur = ',';
        private const char separateurTiers = '|';
        /// <summary>
        /// Token that stands for a '|' inside a value. Neither token contains ',' or '|', so
        /// splitting never cuts through one.
        /// </summary>
        private const string separateurTiersEncode = "#pipe#";
        /// <summary>
        /// Token that stands for a ',' inside a value.
        /// </summary>
        private const string separateurValeurTiersEncode = "#virgule#";

        /// <summary>
        /// Protected, so the class can only be instantiated through a derived type.
        /// </summary>
        protected InterfacesPCCompteRules()
        {
        }

        /// <summary>
        /// A null input gives an empty string. Every call after the first for the same account must
        /// pass false, so the record is prefixed with '|'. For two third parties this gives
        /// "A,...|B,...", which DeserialiserListeCompteTiersAssocie splits back into two records.
        /// </summary>
        public static string ContruireChaineTiersAssocies(CompteTiersAssocie cptTiersAssocies, bool estPremierTierDuCompte)
        {
            if(cptTiersAssocies != null)
            {
                StringBuilder tiersAssocie = new StringBuilder();
                if(!estPremierTierDuCompte)
                {
                    tiersAssocie.Append(separateurTiers);
                }

                tiersAssocie.Append(EncoderValeurCompteTiersAssocie(cptTiersAssocies.Denomination));
                tiersAssocie.Append(separateur);
                // The SIRET written here is the Value returned by
                // CompteTiersAssocieRules.VerifierConstruireSiret, not a property read straight
                // from the object.
                tiersAssocie.Append(EncoderValeurCompteTiersAssocie(CompteTiersAssocieRules.VerifierConstruireSiret(cptTiersAssocies).Value));
                tiersAssocie.Append(separateur);
                tiersAssocie.Append(EncoderValeurCompteTiersAssocie(cptTiersAssocies.Siren));
                tiersAssocie.Append(separateur);
                tiersAssocie.Append(EncoderValeurCompteTiersAssocie(cptTiersAssocies.TvaIntraCommunautaire));
                tiersAssocie.Append(separateur);
                tiersAssocie.Append(EncoderValeurCompteTiersAssocie(cptTiersAssocies.CodePostal));
                tiersAssocie.Append(separateur);
                tiersAssocie.Append(EncoderValeurCompteTiersAssocie(cptTiersAssocies.Commune));

                return tiersAssocie.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// A null or empty value is returned unchanged. For example, "A,B|C" becomes
        /// "A#virgule#B#pipe#C".
        /// </summary>
        public static string EncoderValeurCompteTiersAssocie(string chaine)
        {
            if(chaine.IsNotNullOrEmpty())
            {                
                chaine = chaine.Replace(separateur.ToString(), separateurValeurTiersEncode);
                chaine = chaine.Replace(separateurTiers.ToString(), separateurTiersEncode);
            }            

            return chaine;
        }

        /// <summary>
        /// The result carries a value only when deserialisation succeeds with a value and
        /// CompteTiersAssocieRules.VerifierCompteTiersAssocie also succeeds. Violations from both
        /// steps are merged into the result.
        /// </summary>
        public static BusinessResult<CompteTiersAssocie> ConstruireCompteTiersAssocie(string compteTiersAssocieSerialise, Compte compte)
        {
            BusinessResult<CompteTiersAssocie> businessResult = new BusinessResult<CompteTiersAssocie>();

            BusinessResult<CompteTiersAssocie> businessResultDeserialiser = DeserialiserCompteTiersAssocie(compteTiersAssocieSerialise);
            businessResult.Merge(businessResultDeserialiser);

            if(businessResult.IsSuccess &&
               businessResultDeserialiser.Value != null)
            {
                CompteTiersAssocie compteTiersAssocie = businessResultDeserialiser.Value;
                // A new Guid is drawn on every call, so importing the same record twice yields two
                // different identifiers.
                compteTiersAssocie.Id = Guid.NewGuid();
                // Links the third party to the given account and copies its folder and fiscal-year
                // identifiers.
                compteTiersAssocie.CompteId = compte.Id;
                compteTiersAssocie.DossierId = compte.DossierId;
                compteTiersAssocie.ExerciceId = compte.ExerciceId;

                businessResult.Merge(CompteTiersAssocieRules.VerifierCompteTiersAssocie(compteTiersAssocie));

                if (businessResult.IsSuccess)
                {
                    businessResult.Value = compteTiersAssocie;
                }
            }

            return businessResult;
        }

        /// <summary>
        /// This is the reverse of EncoderValeurCompteTiersAssocie. Unlike the encoder, it turns an
        /// empty string into null, so empty fields come back as null. For example, "A#virgule#B"
        /// becomes "A,B".
        /// </summary>
        public static string DecoderValeurCompteTiersAssocie(string chaine)
        {
            if(chaine.IsNullOrEmpty())
            {
                return null;
            }            

            chaine = chaine.Replace(separateurValeurTiersEncode, separateur.ToString());
            chaine = chaine.Replace(separateurTiersEncode, separateurTiers.ToString());            

            return chaine;            
        }
        /// <summary>
        /// The returned list is never null: null or empty input gives an empty list.
        /// </summary>
        public static BusinessResult<List<CompteTiersAssocie>> DeserialiserListeCompteTiersAssocie(string listeTiersAssocieSerialiseConcatanee, Compte compte)
        {
            BusinessResult<List<CompteTiersAssocie>> businessResult = new BusinessResult<List<CompteTiersAssocie>>()
            {
                Value = new List<CompteTiersAssocie>()
            };

            if (listeTiersAssocieSerialiseConcatanee.IsNotNullOrEmpty())
            {
                string[] listeTiersAssocieSerialise = listeTiersAssocieSerialiseConcatanee.Split(separateurTiers);

                if (listeTiersAssocieSerialise.Any())
                {
                    foreach(string tiersAssocieSerialise in listeTiersAssocieSerialise)
                    {
                        BusinessResult<CompteTiersAssocie> businessResultDeCompteTiersAssocie = ConstruireCompteTiersAssocie(tiersAssocieSerialise, compte);

                        // A record with too few or too many fields, or one that fails validation,
                        // has no value, so it takes the warning branch.
                        if(businessResultDeCompteTiersAssocie.IsSuccessAndNotNull)
                        {
                            businessResult.Value.Add(businessResultDeCompteTiersAssocie.Value);
                        }
                        else
                        {
                            // The warning carries the account number, the first violation message
                            // (or an empty string), and the raw record text, and the loop then
                            // moves on to the next record.
                            businessResult.AddWarning(COBusinessErrorKinds.DonneeIncorrecte,
                                                      "ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPCErrors.CompteTiersAssocieNonValide",
                                                      compte.CompteInfosBase.Compte,
                                                      businessResultDeCompteTiersAssocie.Violations.FirstOrDefault()?.Message ?? string.Empty,
                                                      tiersAssocieSerialise);
                        }
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// The record must split into exactly six parts. With any other count, no value is set and
        /// the caller treats the record as invalid.
        /// </summary>
        private static BusinessResult<CompteTiersAssocie> DeserialiserCompteTiersAssocie(string compteTiersAssocieSerialise)
        {
            BusinessResult<CompteTiersAssocie> businessResult = new BusinessResult<CompteTiersAssocie>();
            // Splitting on ',' is reliable only because encoded values contain no ',' of their
            // own.
            string[] compteTiersAssocieTableau = compteTiersAssocieSerialise.Split(separateur);

            if (compteTiersAssocieTableau.Count() == 6)
            {
                // Stays null when the SIREN is empty or a check fails.
                string numeroClassement = null;
                string denomination = DecoderValeurCompteTiersAssocie(compteTiersAssocieTableau[0]);
                string siren = DecoderValeurCompteTiersAssocie(compteTiersAssocieTableau[1]);
                string siret = DecoderValeurCompteTiersAssocie(compteTiersAssocieTableau[2]);
                string tvaIntraCommunautaire = DecoderValeurCompteTiersAssocie(compteTiersAssocieTableau[3]);
                string codePostal = DecoderValeurCompteTiersAssocie(compteTiersAssocieTableau[4]);
                string commune = DecoderValeurCompteTiersAssocie(compteTiersAssocieTableau[5]);

                // The SIRET and SIREN must be consistent before anything else is derived from
                // them.
                businessResult.Merge(CompteTiersAssocieRules.VerifierCoherenceSiretSiren(siret, siren));

                if(businessResult.IsSuccess &&
                   siren.IsNotNullOrEmpty())
                {
                    // The internal classification number is derived from the SIREN and is only
                    // requested when a SIREN is present.
                    BusinessResult<string> businessResultObtenirNumeroInterneClassement = CompteTiersAssocieRules.ObtenirNumeroInterneClassement(siren);
                    businessResult.Merge(businessResultObtenirNumeroInterneClassement);
                    if(businessResult.IsSuccess)
                    {
                        numeroClassement = businessResultObtenirNumeroInterneClassement.Value;
                    }
                }

                // Any failed check in this method leaves the result without a value.
                if (businessResult.IsSuccess)
                {
                    businessResult.Value = new CompteTiersAssocie()
                    {
                        Denomination = denomination,
                        NumeroInterneClassement = numeroClassement,
                        Siren = siret,
                        TvaIntraCommunautaire = tvaIntraCommunautaire,
                        CodePostal = codePostal,
                        Commune = commune
                    };
                }
            }

            return businessResult;
        }
    }
}
