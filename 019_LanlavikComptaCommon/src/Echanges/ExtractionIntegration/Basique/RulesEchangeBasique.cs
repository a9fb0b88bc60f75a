/*
 * Static rules for basic exchanges. They decide whether a domain has access to an exchange, and
 * into which domain and perimeter one of its parameters goes. They also validate, write and read
 * the exchange files, and provide small helpers for container rows and report labels.
 * EstRemonteeEchangePossible rewrites the ParametrageDroitsEchangeBasique it receives in one
 * branch; the other access checks only read it. Archive validation is staged, and each stage runs
 * only if the previous one passed: the outer file must be a zip, must contain the signature entry,
 * must hold a data entry that is itself a zip, and must hold a parameters entry that deserialises
 * and, when requested, carries the expected identifier.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Compta.Common.Serialization;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.IO;
using Ionic.Zip;
using Lanlavik.CFGIP.Common.Rules;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    public static class RulesEchangeBasique
    {
        #region Public Methods

        /// <summary>
        /// The result starts as allowed. A null parametrage, or one with none of the flags tested
        /// below, lets every domain through.
        /// </summary>
        public static bool EstRemonteeEchangePossible(ParametrageDroitsEchangeBasique parametrageDroit, int domaineIdDemandeur, bool estMachineEmploye)
        {
            bool estAccesAutorise = true;

            if (parametrageDroit != null)
            {
                // Dans un contexte de RemoteLive par un employé, tortalia workstation
                if (estMachineEmploye &&
                    CommandLineHelper.GetBooleanFlag(CstLigneCommandeTechnique.POSTESL, false) &&
                    parametrageDroit.DomaineSourceEchange != DomaineRules.ObtenirDomaineLanlavik())
                {
                    // Reached on an employee machine with the POSTESL command-line flag set, when
                    // the exchange's source domain differs from the fixed domain DomaineRules
                    // returns. The caller's object is modified in place: EstTransfertPropriete is
                    // switched on toward the requester, the authorised-domain mode is switched
                    // off, and access stays true.
                    parametrageDroit.EstTransfertPropriete = true;
                    parametrageDroit.DomaineCibleTransfertPropriete = domaineIdDemandeur;
                    parametrageDroit.EstRemonteePourDomainesAutorises = false;
                }
                else if (parametrageDroit.DomaineSourceEchange == domaineIdDemandeur)
                {
                    // The source domain itself always gets access, whichever of the first two
                    // branches applies.
                    estAccesAutorise = true;
                }
                else if (parametrageDroit.EstTransfertPropriete)
                {
                    // Worked example: source 3, transfer target 4. Requester 4 gets true;
                    // requester 9 gets false.
                    estAccesAutorise = parametrageDroit.DomaineCibleTransfertPropriete == domaineIdDemandeur;
                }
                else if (parametrageDroit.EstRemonteePourDomainesAutorises)
                {
                    // A null or empty list of authorised domains refuses every requester in this
                    // mode.
                    estAccesAutorise = !EnumerableHelper.IsNullOrEmpty(parametrageDroit.DomainesAutorises)
                        && parametrageDroit.DomainesAutorises.Contains(domaineIdDemandeur);
                }
            }

            return estAccesAutorise;
        }

        /// <summary>
        /// Tries five cases in order and returns the first match, or null when none applies.
        /// Earlier cases win, so a parameter from the current domain stays there even if a
        /// perimeter right would also match.
        /// </summary>
        public static RetourEstRemonteeParametrePossible EstRemonteeParametrePossible(ParametrageDroitsEchangeBasique parametrageDroit, int domaineIdCourant, int domaineIdParametre, Guid perimetreIdCourant, Guid perimetreIdParametreCible, Guid perimetreIdParametreSource, List<DroitPerimetre> droitsPerimetresDomaineCourant)
        {
            RetourEstRemonteeParametrePossible parametrageResultat = null;

            if (domaineIdParametre == domaineIdCourant)
            {
                parametrageResultat = new RetourEstRemonteeParametrePossible()
                {
                    DomaineIdCible = domaineIdCourant,
                    PerimetreIdCible = perimetreIdCourant
                };
            }

            // Example: a parameter from domain 5, with parametrage source 5, EstTransfertPropriete
            // set and target 7, and current domain 7. The parameter goes to domain 7 under the
            // current perimeter.
            if (parametrageResultat == null && parametrageDroit != null
                && parametrageDroit.EstTransfertPropriete
                && domaineIdParametre == parametrageDroit.DomaineSourceEchange
                && parametrageDroit.DomaineCibleTransfertPropriete == domaineIdCourant)
            {
                parametrageResultat = new RetourEstRemonteeParametrePossible()
                {
                    DomaineIdCible = domaineIdCourant,
                    PerimetreIdCible = perimetreIdCourant
                };
            }

            // A right held by the current perimeter on the target perimeter sends the parameter to
            // the common domain without asking for a new perimeter right.
            if (parametrageResultat == null && PossedeDroitPerimetre(droitsPerimetresDomaineCourant, perimetreIdCourant, perimetreIdParametreCible))
            {
                parametrageResultat = new RetourEstRemonteeParametrePossible()
                {
                    DomaineIdCible = DomaineRules.ObtenirDomaineCommun(),
                    PerimetreIdCible = perimetreIdParametreCible
                };
            }

            // Authorised-domain case: the parameter must come from the exchange's source domain.
            // It goes to the common domain like the previous case, but also sets
            // CreationDroitPerimetre.
            if (parametrageResultat == null && parametrageDroit != null
                && parametrageDroit.EstRemonteePourDomainesAutorises
                && domaineIdParametre == parametrageDroit.DomaineSourceEchange
                && !EnumerableHelper.IsNullOrEmpty(parametrageDroit.DomainesAutorises)
                && parametrageDroit.DomainesAutorises.Contains(domaineIdCourant))
            {
                parametrageResultat = new RetourEstRemonteeParametrePossible()
                {
                    DomaineIdCible = DomaineRules.ObtenirDomaineCommun(),
                    PerimetreIdCible = perimetreIdParametreCible,
                    CreationDroitPerimetre = true
                };
            }

            // Applies only when the current domain is the exchange's source domain and
            // PerimetresSource is non-null. It then searches DroitsPerimetre for any right on the
            // source perimeter, whatever that right's prestataire perimeter is.
            if (parametrageResultat == null && parametrageDroit != null && parametrageDroit.PerimetresSource != null
                && domaineIdCourant == parametrageDroit.DomaineSourceEchange)
            {
                if (PossedeDroitPerimetre(parametrageDroit.DroitsPerimetre, null, perimetreIdParametreSource))
                {
                    parametrageResultat = new RetourEstRemonteeParametrePossible()
                    {
                        DomaineIdCible = DomaineRules.ObtenirDomaineCommun(),
                        PerimetreIdCible = perimetreIdParametreCible,
                        CreationDroitPerimetre = true
                    };
                }
            }
            return parametrageResultat;
        }

        /// <summary>
        /// A null or empty list gives false. A null perimetreIdCourant skips the
        /// PrestatairePerimetreId test, so only ParametragePerimetreId has to match. Both
        /// comparisons go through GuidHelper.IsEqual.
        /// </summary>
        private static bool PossedeDroitPerimetre(List<DroitPerimetre> droitsPerimetresDomaineCourant, Guid? perimetreIdCourant, Guid perimetreIdParametre)
        {
            return EnumerableHelper.IsNotNullOrEmpty(droitsPerimetresDomaineCourant)
                && droitsPerimetresDomaineCourant.Any(droit => (!perimetreIdCourant.HasValue || GuidHelper.IsEqual(droit.PrestatairePerimetreId, perimetreIdCourant))
                    && GuidHelper.IsEqual(droit.ParametragePerimetreId, perimetreIdParametre));
        }

        /// <summary>
        /// Validates the archive structure without checking the exchange identifier.
        /// </summary>
        public static bool EstFichierEchangeValide(string cheminFichierAChecker)
        {
            return EstFichierEchangeValide(cheminFichierAChecker, null);
        }

        public static bool EstFichierEchangeValide(string cheminFichierAChecker, string identifiantEchange)
        {
            bool estValide = false;

            // A missing file, or one that DotNetZip does not recognise as a zip, is invalid
            // without being opened.
            if (File.Exists(cheminFichierAChecker) && ZipFile.IsZipFile(cheminFichierAChecker, true))
            {
                using (IFileSetReader archiveReader = FileSetHelper.CreateFileSetReader(cheminFichierAChecker))
                {
                    // The signature entry is tested first; later checks are skipped once any check
                    // fails.
                    estValide = archiveReader.ContainsFile(CstEchangeBasique.FichierSignature);

                    if (estValide)
                    {
                        estValide = PossedeFichierDonneesValide(archiveReader);
                    }

                    if (estValide)
                    {
                        estValide = PossedeFichierParametrageValide(archiveReader, identifiantEchange);
                    }
                }
            }

            return estValide;
        }

        private static bool PossedeFichierDonneesValide(IFileSetReader archiveReader)
        {
            bool estValide = false;

            if (archiveReader.ContainsFile(CstEchangeBasique.FichierDataTransfer))
            {
                // Lecture dans stream
                using (MemoryStream memStreamDataTransfer = new MemoryStream())
                {
                    // The inner data entry is copied to memory and rewound, so the zip test sees
                    // the entry from its first byte.
                    archiveReader.GetFileStream(CstEchangeBasique.FichierDataTransfer, memStreamDataTransfer);
                    memStreamDataTransfer.Position = 0;
                    estValide = ZipFile.IsZipFile(memStreamDataTransfer, true);
                }
            }

            return estValide;
        }

        private static bool PossedeFichierParametrageValide(IFileSetReader archiveReader, string identifiantEchange)
        {
            bool estValide = false;

            if (archiveReader.ContainsFile(CstEchangeBasique.FichierParametresTransfert))
            {
                using (MemoryStream memStreamParametre = new MemoryStream())
                {
                    archiveReader.GetFileStream(CstEchangeBasique.FichierParametresTransfert, memStreamParametre);
                    memStreamParametre.Position = 0;
                    StreamReader readerParametreEchange = new StreamReader(memStreamParametre);
                    // The whole entry text is deserialised; a null result leaves the file invalid.
                    ParametresEchangeBasique parametresEchange = SerializeHelper.Deserialize<ParametresEchangeBasique>(readerParametreEchange.ReadToEnd());

                    if (parametresEchange != null)
                    {
                        // With no identifier to match, any deserialisable parameters are accepted.
                        // Otherwise the comparison is ordinal and case-sensitive, so "ABC" does
                        // not match "abc".
                        if (string.IsNullOrEmpty(identifiantEchange))
                        {
                            estValide = true;
                        }
                        else
                        {
                            estValide = identifiantEchange.Equals(parametresEchange.IdentifiantEchange, StringComparison.Ordinal);
                        }
                    }
                }
            }

            return estValide;
        }

        /// <summary>
        /// Writes UTF-8 text under the fixed parameters file name in the target directory,
        /// replacing any existing file. LireFichierParametresEchange reads the same name back with
        /// the same encoding.
        /// </summary>
        public static void EcrireFichierParametresEchange(ParametresEchangeBasique parametresEchange, string repertoireCible)
        {
            string contenuFichierParametresTransfert = SerializeHelper.Serialize(parametresEchange);
            File.WriteAllText(Path.Combine(repertoireCible, CstEchangeBasique.FichierParametresTransfert),
                contenuFichierParametresTransfert, Encoding.UTF8);
        }

        /// <summary>
        /// A missing file yields a new default instance rather than null.
        /// </summary>
        public static ParametresEchangeBasique LireFichierParametresEchange(string repertoireSource, bool estTortaliaLive, int domaineId)
        {
            ParametresEchangeBasique detailEchangeDebut = new ParametresEchangeBasique();

            string cheminFichierParametresEchange = Path.Combine(repertoireSource, CstEchangeBasique.FichierParametresTransfert);

            if (File.Exists(cheminFichierParametresEchange))
            {
                detailEchangeDebut = SerializeHelper.Deserialize<ParametresEchangeBasique>(File.ReadAllText(cheminFichierParametresEchange, Encoding.UTF8));
            }

            // With the live flag set, the rights are forced to EstTransfertPropriete targeting
            // domaineId, whatever the file contained.
            if (estTortaliaLive)
            {
                detailEchangeDebut.GestionDroits.DomaineCibleTransfertPropriete = domaineId;
                detailEchangeDebut.GestionDroits.EstTransfertPropriete = true;
            }

            return detailEchangeDebut;
        }

        #region Méthode d'archivage
        /// <summary>
        /// Returns the named entry's text, or null when the archive is missing, is not a zip, or
        /// lacks that entry.
        /// </summary>
        public static string LireFichierArchiveBasique(string cheminFichierArchive, string nomFichierRecherche)
        {
            string contenuFichier = null;

            if (File.Exists(cheminFichierArchive) && ZipFile.IsZipFile(cheminFichierArchive, true))
            {
                using (IFileSetReader archiveReader = FileSetHelper.CreateFileSetReader(cheminFichierArchive))
                {
                    if (archiveReader.ContainsFile(nomFichierRecherche))
                    {
                        using (MemoryStream memStreamParametre = new MemoryStream())
                        {
                            archiveReader.GetFileStream(nomFichierRecherche, memStreamParametre);
                            memStreamParametre.Position = 0;
                            // StreamReader's default decoding applies: UTF-8 unless a byte order
                            // mark indicates otherwise.
                            StreamReader readerParametreEchange = new StreamReader(memStreamParametre);
                            contenuFichier = readerParametreEchange.ReadToEnd();
                        }
                    }
                }
            }

            return contenuFichier;
        }
        #endregion Méthode d'archivage

        #endregion

        #region Utils

        /// <summary>
        /// The column is read as a nullable short. Null gives default(TEnum). A stored value such
        /// as 2 is widened to int and passed to EnumHelper.GetValueOfEnum.
        /// </summary>
        public static TEnum RecupererEnumDepuisConteneur<TEnum>(IDataTransferContainerRow row, string nomColonne)
        {
            short? valeurEnum = row.Field<short?>(nomColonne);

            return valeurEnum.HasValue ? EnumHelper.GetValueOfEnum<TEnum>(Convert.ToInt32(valeurEnum, CultureInfo.CurrentCulture)) : default(TEnum);
        }

        /// <summary>
        /// When MasquerCheminFichierDansRapport is set, only the upper-cased extension is shown, so
        /// export.zip appears as ".ZIP" and a path without an extension gives an empty string.
        /// Otherwise the full path is returned unchanged.
        /// </summary>
        public static string DonnerNomReferenceFichierTraiterPourRapport(DefinitionEchangeBasique definitionEchange)
        {
            return definitionEchange.MasquerCheminFichierDansRapport
                ? Path.GetExtension(definitionEchange.CheminFichierEchange).ToUpper(CultureInfo.InvariantCulture)
                : definitionEchange.CheminFichierEchange;
        }
        #endregion Utils
    }
}
