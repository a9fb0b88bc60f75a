/*
 * Gathers client audit data and either writes it to a text file or sends it to the audit web
 * service, and separately tells whether a dossier uses treasury forecasts. AuditerApplication
 * first initialises the common base in the native layer and only then loads the Audite list and
 * queries forecast counts through AuditeurClientInteropServiceSender. The first Audite of the list
 * is completed as the domain entry, and the following ones as dossier entries, all walked with one
 * shared enumerator. Each failure is traced and ends the audit without raising an exception.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.IO;
using Lanlavik.Net;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Constantes;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Interop;
using Lanlavik.Compta.Common.Enumerations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient
{
    /// <summary>
    ///Manager permettant de gérer l'auditeur client 
    /// </summary>
    public class AuditeurClientManager : IAuditeurClientManager
    {
        #region Metier
        /// <summary>
        /// Permet de commencer l'audit de l'application
        /// On va récupérer toutes les informations souhaitées sur le client.
        /// On envoie ensuite ces données sur les WebServices pour qu'elles soient traitées. 
        /// On n'attend pas de réponse.
        /// </summary>
        /// <param name="isDebugMode">Indique si on est en mode debug</param>
        public static void AuditerApplication(bool isDebugMode)
        {
            // Si la machine est une machine employé et que l'on n'est pas en mode Debug, ou si l'on est en licence secondaire,
            // on ne fait pas l'audit.
            if ((!ApplicationHelper.TryIsEmployeeMachine() || isDebugMode) && !ClientContext.Current.InstalledLicence.IsSecondaryLicence)
            {
                // The common base path must be initialised on the native side before any forecast
                // audit call; if this fails, nothing is loaded or sent.
                AuditeurClientInteropServiceSender sender = new AuditeurClientInteropServiceSender();
                if (sender.InitialiserbaseCommune(ConstruireCheminBaseCommune()).IsSuccess)
                {
                    // The flag passed is true outside prestataire mode, so the service is asked
                    // for data according to the operating mode.
                    BusinessResult<List<Audite>> resultat = ServiceProviderHelper<IAuditeurClientService>.Instance.ChargerDonneesAuditeur(!EstPrestataire());
                    if (resultat.IsSuccess)
                    {
                        // The enumerator is kept in a variable because it is shared: the first
                        // element is handled here and the rest by CompleterAuditeDossier.
                        List<Audite>.Enumerator _mainAute = resultat.Value.GetEnumerator();

                        // An empty list skips the domain step; the dossier step then finds nothing
                        // to walk, and an empty list is still written or sent.
                        if (_mainAute.MoveNext())
                        {
                            Audite audite = _mainAute.Current;

                            if (!CompleterAuditeDomaine(ref audite))
                            {
                                Trace.WriteLine("Auditeur Client - Erreur lors de l'appel Interop récupérant les infos Domaine.", TraceLevel.Error);
                                return;
                            }
                        }

                        // In prestataire mode only the domain entry is completed. The enumerator
                        // is passed by ref because List<T>.Enumerator is a struct; a copy would
                        // restart nothing but would leave the caller's position unchanged, so the
                        // ref makes the walk resume at the second element.
                        if (!EstPrestataire() && !CompleterAuditeDossier(ref _mainAute))
                        {
                            Trace.WriteLine("Auditeur Client - Erreur lors de l'appel Interop récupérant les infos Dossier.", TraceLevel.Error);
                            return;
                        }

                        if (isDebugMode)
                        {
                            // In debug mode the output goes next to the common base, in the same
                            // folder built by ConstruireCheminBaseCommune, instead of going to the
                            // web service.
                            string outputFilePath = Path.Combine(ConstruireCheminBaseCommune(), "_Audit.txt");

                            if (!AuditerVersFichier(resultat.Value, outputFilePath))
                            {
                                Trace.WriteLine("Auditeur Client - Impossible d'écrire dans le fichier " + outputFilePath, TraceLevel.Error);
                                return;
                            }
                        }
                        else
                        {
                            // Without a connection the data is dropped and only a trace is
                            // written; there is no retry.
                            if (InternetConnection.CheckInternetConnection(true))
                            {
                                BusinessResult resultEnvoi = ServiceProviderHelper<IAuditeurClientService>.Instance.EnvoyerDonneesAuditeur(resultat.Value);
                                if (!resultEnvoi.IsSuccess)
                                {
                                    Trace.WriteLine(resultEnvoi.GetAllViolationMessages(), TraceLevel.Error);
                                    return;
                                }
                            }
                            else
                            {
                                Trace.WriteLine("Auditeur Client - Impossible de communiquer avec le WebService.", TraceLevel.Error);
                                return;
                            }
                        }
                    }
                    else
                    {
                        Trace.WriteLine("Auditeur Client - Impossible de charger les données de la base SQL via AuditeurClientService.", TraceLevel.Error);
                        return;
                    }
                }
                else
                {
                    Trace.WriteLine("Auditeur Client - Erreur lors de l'appel Interop initialisation.", TraceLevel.Error);
                }
            }
        }

        /// <summary>
        /// Permet de savoir si des prévisions de trésorerie sont utilisées à l' aide de l' audit Client 
        /// </summary>
        /// <param name="codeDossier">code du dossier</param>
        /// <returns>Vrai s'il y a au moins une prévision sur le dossier</returns>
        public BusinessResult<bool> EstPrevisionTresorerieUtilisee(string codeDossier)
        {
            // The result starts at false so every early return or failed audit yields false, with
            // any violations merged in.
            BusinessResult<bool> resultat = new BusinessResult<bool> { Value = false };
            // This sender is disposed after initialisation. Only the initialisation result is kept, and any failure
            // returns false together with the violations.
            using (AuditeurClientInteropServiceSender senderInit = new AuditeurClientInteropServiceSender())
            {
                // This path uses ApplicationHelper.ConstruireCheminBaseCommune, not the private
                // builder of this class.
                resultat.Merge(senderInit.InitialiserbaseCommune(ApplicationHelper.ConstruireCheminBaseCommune()));
            }
            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            using (AuditeurClientInteropServiceSender sender = new AuditeurClientInteropServiceSender())
            {
                BusinessResult<AuditClientInterop> auditResultat = sender.AuditerPrevisionsDossier(codeDossier);
                resultat.Merge(auditResultat);
                // resultat also holds the initialisation violations, but it can only reach here if
                // initialisation succeeded, so this tests the audit call itself.
                if (resultat.IsSuccess)
                {
                    // A null Value makes the lifted comparison false, so a missing payload reads
                    // as no forecast; for example 3 forecasts gives true, 0 gives false.
                    if (auditResultat.Value?.NombrePrevisionsTresorerie > 0)
                    {
                        resultat.Value = true;
                    }
                }
            }
            return resultat;
        }

        #endregion

        /// <summary>
        /// Sets the version and adds the licence qualification to the domain entry; in prestataire
        /// mode it also adds domain budget and treasury forecast counts, and returns false when
        /// that interop audit fails or returns no payload. The qualifications are rebuilt into a
        /// new array rather than changed in place.
        /// </summary>
        private static bool CompleterAuditeDomaine(ref Audite audite)
        {
            bool resultat = true;
            // The version recorded is that of the assembly holding this code.
            audite.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            List<Qualification> lstQualifs = new List<Qualification>(audite.Qualifs);
            lstQualifs.Add(QualifEstLicencePrincipale());

            if (EstPrestataire())
            {
                using (AuditeurClientInteropServiceSender sender = new AuditeurClientInteropServiceSender())
                {
                    BusinessResult<AuditClientInterop> resultAudit = sender.AuditerPrevisionsPrest();

                    if (resultAudit.IsSuccess && resultAudit.Value != null)
                    {
                        lstQualifs.Add(new Qualification()
                        {
                            Code = CstAuditerClient.CstNbPrevisionsBudgetairesDomaine,
                            Valeur = resultAudit.Value.NombrePrevisionsBudgetaires.ToString(CultureInfo.InvariantCulture)
                        });
                        lstQualifs.Add(new Qualification()
                        {
                            Code = CstAuditerClient.CstNbPrevisionsTresoDomaine,
                            Valeur = resultAudit.Value.NombrePrevisionsTresorerie.ToString(CultureInfo.InvariantCulture)
                        });
                    }
                    else
                    {
                        resultat = false;
                    }
                }
            }

            // The array is replaced even when the prestataire audit fails, so the licence
            // qualification is kept on the entry.
            audite.Qualifs = lstQualifs.ToArray();
            return resultat;
        }

        /// <summary>
        /// Walks the remaining entries with one sender and adds the licence qualification and
        /// per-dossier forecast counts to each; it stops after the first failed audit and returns
        /// false.
        /// </summary>
        private static bool CompleterAuditeDossier(ref List<Audite>.Enumerator lstAudite)
        {
            bool resultat = true;
            using (AuditeurClientInteropServiceSender sender = new AuditeurClientInteropServiceSender())
            {
                Audite audite;
                // One list is reused for every entry; ToArray at the end of each pass copies it,
                // so clearing it for the next entry does not affect earlier entries.
                List<Qualification> lstQualifs = new List<Qualification>();
                // lance l'appel d'audit sur les dossiers un par un.
                while (lstAudite.MoveNext() && resultat)
                {
                    audite = lstAudite.Current;
                    audite.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                    lstQualifs.Clear();
                    lstQualifs.AddRange(audite.Qualifs);
                    lstQualifs.Add(QualifEstLicencePrincipale());

                    // The dossier code is read from the first original qualification, so each
                    // dossier entry must come from the service with at least one qualification,
                    // the first one holding that code.
                    BusinessResult<AuditClientInterop> resultAudit = sender.AuditerPrevisionsDossier(audite.Qualifs[0].Valeur);

                    if (resultAudit.IsSuccess && resultAudit.Value != null)
                    {
                        lstQualifs.Add(new Qualification()
                        {
                            Code = CstAuditerClient.CstNbPrevisionsBudgetairesDossier,
                            Valeur = resultAudit.Value.NombrePrevisionsBudgetaires.ToString(CultureInfo.InvariantCulture)
                        });
                        lstQualifs.Add(new Qualification()
                        {
                            Code = CstAuditerClient.CstNbPrevisionsTresoDossier,
                            Valeur = resultAudit.Value.NombrePrevisionsTresorerie.ToString(CultureInfo.InvariantCulture)
                        });
                    }
                    else
                    {
                        // MoveNext is evaluated before this flag in the loop condition, so after a
                        // failure one more element is advanced over but not processed.
                        resultat = false;

                    }

                    // A failing entry still receives the licence qualification, only without
                    // forecast counts.
                    audite.Qualifs = lstQualifs.ToArray();
                }
            }
            return resultat;
        }

        /// <summary>
        /// Only called from the AuditerApplication flow, which already requires a non-secondary
        /// licence, so there the value is "Oui" unless the licence state changes during the audit.
        /// </summary>
        private static Qualification QualifEstLicencePrincipale()
        {
            Qualification qualif = new Qualification()
            {
                Code = CstAuditerClient.CstEstLicencePrincipale
            };

            // Si la base est en licence secondaire on le note dans l'audit
            if (!ClientContext.Current.InstalledLicence.IsSecondaryLicence)
            {
                qualif.Valeur = "Oui";
            }
            else
            {
                qualif.Valeur = "Non";
            }
            return qualif;
        }

        /// <summary>
        /// Writes one block per entry: fixed fields, then one "Code : Valeur" line per
        /// qualification, then a blank line, a separator and a blank line. Any existing file is
        /// overwritten.
        /// </summary>
        private static bool AuditerVersFichier(List<Audite> listeAudite, string fichier)
        {
            bool resultat = true;
            List<string> lstAudite = new List<string>();

            foreach (Audite audite in listeAudite)
            {
                lstAudite.Add("Identifiant client : " + audite.IdClient);
                lstAudite.Add("Version : " + audite.Version);
                lstAudite.Add("Protection : " + audite.Protection.ToString());
                lstAudite.Add("Produit : " + audite.Produit);
                lstAudite.Add("Domaine : " + audite.Domaine);
                foreach (Qualification qualif in audite.Qualifs)
                {
                    lstAudite.Add(qualif.Code + " : " + qualif.Valeur);
                }
                lstAudite.Add("");
                lstAudite.Add(" ------------------------------- ");
                lstAudite.Add("");
            }
            // Only IOException turns into a false result; other exceptions raised by the write
            // reach the caller.
            try
            {
                File.WriteAllLines(fichier, lstAudite);
            }
            catch (IOException)
            {
                resultat = false;
            }
            return resultat;
        }

        /// <summary>
        /// The common base name wraps the database file name with a prefix and a "W" suffix and is
        /// placed in the database folder. For example, with a database at D:\Data\ABC, outside
        /// prestataire mode and without an individual GC base the result is D:\Data\CABCW,
        /// otherwise D:\Data\BABCW.
        /// </summary>
        private static string ConstruireCheminBaseCommune()
        {
            string nomBaseCommune = Path.GetFileName(ClientContext.Current.DataBaseName);
            if (!EstPrestataire() && !ApplicationGCHelper.EstIndivBaseGC())
            {
                nomBaseCommune = "C" + nomBaseCommune + "W";
            }
            else
            {
                nomBaseCommune = "B" + nomBaseCommune + "W";
            }

            return Path.Combine(Path.GetDirectoryName(ClientContext.Current.DataBaseName), nomBaseCommune);
        }

        /// <summary>
        /// Prestataire mode changes the loaded data, the domain audit, whether dossiers are audited
        /// and the common base prefix.
        /// </summary>
        private static bool EstPrestataire()
        {
            return ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire;
        }
    }
}
