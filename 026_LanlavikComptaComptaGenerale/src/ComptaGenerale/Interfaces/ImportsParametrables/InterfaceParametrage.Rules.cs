/*
 * Holds rules for parameterised import interfaces: duplicating an interface into a given domain
 * and scope, building the flag value that requests all of an interface's content, and checking the
 * size of a help file. Duplication deep-copies the source, then walks each child list. Every
 * element gets the target domain, the copy's id as its interface id, and a fresh id of its own, so
 * the copy and its children do not reuse the source's keys.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Contient les Rules associées à l'entité
    /// </summary>
    public static class InterfaceParametrageRules
    {
        /// <summary>
        /// Duplique l'interface de paramétrage
        /// </summary>
        /// <param name="domaineId">Domaine id</param>
        /// <param name="perimetreId">Domaine id</param>
        /// <param name="interfaceParametrage">Interface de paramétrage</param>
        /// <returns>Retourne l'interface de paramétrage dupliqué</returns>
        public static InterfaceParametrage DupliquerInterfaceParametrage(int domaineId, Guid perimetreId,
            InterfaceParametrage interfaceParametrage)
        {
            // Because this is a deep copy, the edits below touch only the copy. The original is
            // still read afterwards, for its label and its id.
            var interfaceP = Lanlavik.Data.CloneableManager.DeepCopy(interfaceParametrage);
            interfaceP.DomaineId = domaineId;
            interfaceP.PerimetreId = perimetreId;
            // The new id must be set before the child loops, because every correspondence, segment
            // and column copies it into its InterfaceId.
            interfaceP.Id = Guid.NewGuid();

            // The copy suffix is read in the current UI culture and added to the end of the source
            // label.
            string libelle = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.ImportsParametrablesErreur.ExtensionLibelleCopie"
                                                                       ,System.Globalization.CultureInfo.CurrentUICulture);

            // The source label is cut so that label plus suffix fits within 50 characters. For
            // example, with a 7-character suffix the source label is cut to 43 characters before
            // the suffix is appended.
            interfaceP.Libelle = interfaceParametrage.Libelle.Tronquer(50 - libelle.Length) + libelle;


            // The activity, account, auxiliary account, journal and VAT correspondence lists are
            // each handled the same way: target domain, the copy's interface id, and a new id. A
            // null or empty list is left as it is.
            if (!interfaceP.ListeCorrespondanceActivite.IsNullOrEmpty())
            {
                foreach (var correspondance in interfaceP.ListeCorrespondanceActivite)
                {
                    correspondance.DomaineId = domaineId;
                    correspondance.InterfaceId = interfaceP.Id;
                    correspondance.Id = Guid.NewGuid();
                }
            }

            if (!interfaceP.ListeCorrespondanceCompte.IsNullOrEmpty())
            {
                foreach (var correspondance in interfaceP.ListeCorrespondanceCompte)
                {
                    correspondance.DomaineId = domaineId;
                    correspondance.InterfaceId = interfaceP.Id;
                    correspondance.Id = Guid.NewGuid();
                }
            }

            if (!interfaceP.ListeCorrespondanceCptAuxilaire.IsNullOrEmpty())
            {
                foreach (var correspondance in interfaceP.ListeCorrespondanceCptAuxilaire)
                {
                    correspondance.DomaineId = domaineId;
                    correspondance.InterfaceId = interfaceP.Id;
                    correspondance.Id = Guid.NewGuid();
                }
            }

            if (!interfaceP.ListeCorrespondanceJnl.IsNullOrEmpty())
            {
                foreach (var correspondance in interfaceP.ListeCorrespondanceJnl)
                {
                    correspondance.DomaineId = domaineId;
                    correspondance.InterfaceId = interfaceP.Id;
                    correspondance.Id = Guid.NewGuid();
                }
            }

            if (!interfaceP.ListeCorrespondanceTVA.IsNullOrEmpty())
            {
                foreach (var correspondance in interfaceP.ListeCorrespondanceTVA)
                {
                    correspondance.DomaineId = domaineId;
                    correspondance.InterfaceId = interfaceP.Id;
                    correspondance.Id = Guid.NewGuid();
                }
            }


            // The lines ignored by radical and the line separators are re-keyed in the same way as
            // the correspondences.
            if (!interfaceP.ListeIgnorerLigneSelonRadical.IsNullOrEmpty())
            {
                foreach (var ignoreLigne in interfaceP.ListeIgnorerLigneSelonRadical)
                {
                    ignoreLigne.DomaineId = domaineId;
                    ignoreLigne.InterfaceId = interfaceP.Id;
                    ignoreLigne.Id = Guid.NewGuid();
                }
            }

            if (!interfaceP.ListeSeparateurLigne.IsNullOrEmpty())
            {
                foreach (var separateurLigne in interfaceP.ListeSeparateurLigne)
                {
                    separateurLigne.DomaineId = domaineId;
                    separateurLigne.InterfaceId = interfaceP.Id;
                    separateurLigne.Id = Guid.NewGuid();
                }
            }

            if (!interfaceP.ListeSegment.IsNullOrEmpty())
            {
                foreach (var segment in interfaceP.ListeSegment)
                {
                    segment.DomaineId = domaineId;
                    segment.InterfaceId = interfaceP.Id;
                    // A segment whose id equals the source interface id takes the copy's id, so
                    // that link is kept; every other segment gets a new id. This must run before
                    // the column loops, which copy segment.Id into each column's SegmentId.
                    segment.Id = interfaceParametrage.Id.Equals(segment.Id)
                        ? interfaceP.Id
                        : Guid.NewGuid();
                    // A null or empty column list is replaced by an empty list, so the copy's
                    // ListeColonne and ListeColonneFin are never null afterwards. Otherwise each
                    // column is moved to the target domain, interface and segment and given a new
                    // id.
                    if (Lanlavik.Data.EnumerableHelper.IsNullOrEmpty(segment.ListeColonne))
                    {
                        segment.ListeColonne = new List<Colonne>();
                    }
                    else
                    {
                        foreach (var colonne in segment.ListeColonne)
                        {
                            colonne.DomaineId = domaineId;
                            colonne.InterfaceId = interfaceP.Id;
                            colonne.SegmentId = segment.Id;
                            colonne.Id = Guid.NewGuid();
                        }
                    }

                    if (Lanlavik.Data.EnumerableHelper.IsNullOrEmpty(segment.ListeColonneFin))
                    {
                        segment.ListeColonneFin = new List<ColonneFin>();
                    }
                    else
                    {
                        foreach (var colonneFin in segment.ListeColonneFin)
                        {
                            colonneFin.DomaineId = domaineId;
                            colonneFin.InterfaceId = interfaceP.Id;
                            colonneFin.SegmentId = segment.Id;
                            colonneFin.Id = Guid.NewGuid();
                        }
                    }
                }
            }

            return interfaceP;
        }

        /// <summary>
        /// Donne un niveau complet de contenu de l'interface de paramétrage.
        /// </summary>
        /// <returns>Un niveau complet de contenu de l'interface de paramétrage</returns>
        public static NiveauContenuInterfaceParametrage DonnerNiveauComplet()
        {
            // Starting from Aucun and OR-ing in every content flag produces one combined value
            // that covers every part of the interface, from file type and segments to the
            // correspondence lists and the option flags.
            NiveauContenuInterfaceParametrage result = NiveauContenuInterfaceParametrage.Aucun;
            result |= NiveauContenuInterfaceParametrage.ImportDEcriture |
                      NiveauContenuInterfaceParametrage.PrefixeFichier |
                      NiveauContenuInterfaceParametrage.Separateur |
                      NiveauContenuInterfaceParametrage.TypeDeFichier |
                      NiveauContenuInterfaceParametrage.ListeSegment |
                      NiveauContenuInterfaceParametrage.OptionsGenerales |
                      NiveauContenuInterfaceParametrage.ListeIgnorerLigneSelonRadical |
                      NiveauContenuInterfaceParametrage.ListeSeparateursLigne |
                      NiveauContenuInterfaceParametrage.ListeCorrespondanceCompte |
                      NiveauContenuInterfaceParametrage.ListeCorrespondanceCptAuxiliaire |
                      NiveauContenuInterfaceParametrage.ListeCorrespondanceJnl |
                      NiveauContenuInterfaceParametrage.ListeCorrespondanceTva |
                      NiveauContenuInterfaceParametrage.ListeCorrespondanceActivite |
                      NiveauContenuInterfaceParametrage.MiseEnCorrespondanceDebitCredit |
                      NiveauContenuInterfaceParametrage.GeneratationAutomatiqueLibelle |
                      NiveauContenuInterfaceParametrage.ExecutionMacro |
                      NiveauContenuInterfaceParametrage.VerificationCoherencePieces |
                      NiveauContenuInterfaceParametrage.VerifierCoherencePiecesAvecMessageEnCasErreur |
                      NiveauContenuInterfaceParametrage.EnregistrementMouvementNis;
            return result;
        }

        /// <summary>
        /// Vérifie la taille du fichier d'aide
        /// </summary>
        /// <param name="localisationFichier">La localisation du fichier d'aide</param>
        /// <returns>Retourne les erreurs rencontrées lors du contrôle</returns>
        public static BusinessResult VerifierTailleFichierAideEtPreTraitement(string localisationFichier)
        {
            var result = new BusinessResult();
            // The limit is 10 × 1024 × 1024 = 10,485,760 bytes.
            long tailleFichier = 10 * 1024 * 1024;
            var fichier = new FileInfo(localisationFichier);
            // A file that does not exist passes without error. Only an existing file strictly
            // larger than the limit adds the error, so a file of exactly 10,485,760 bytes is
            // accepted. A null path makes the FileInfo constructor throw.
            if (fichier.Exists && fichier.Length > tailleFichier)
            {
                result.AddError(BusinessErrorKinds.IORef.ThrownError,
                    "ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.ImportsParametrablesErreur.VerifierTailleFichierAideEtPreTraitement");
            }

            // A result with no errors means the file passed the size check.
            return result;
        }
    }
}
