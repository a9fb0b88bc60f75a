/*
 * Starts the GI.Application executable from the Client folder under the directory returned by
 * ApplicationHelper.ObtenirRepertoireeExeGcGi. Its command line is built from the current
 * ClientContext and the requested OptionCalreLix. For charge entry, the folder code and the
 * connection duration in minutes always go on the command line. When a GI.Application process was
 * already running before the launch, they are also written to a named memory-mapped file by
 * OuvreSaisieChargeAvecInfos. DonneDureeConnexion needs
 * EntreeComptaUIContext.DefaultContext.DateHeureConnexion to be set.
 */
using Lanlavik.CFGIP.Common.Interop;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Security;
using Lanlavik.Security.Cryptography;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Runtime.Versioning;
using System.Text;
using Lanlavik.CFGIP.Common.Startup;

namespace Lanlavik.Compta.Common
{
    public static class PilotageCalreLixHelper
    {
        private const string SAISIECLIENTS_ARGUMENT = "SAISIECLIENTS";

        private const string SAISIECLIENTS_COMPTABILITE_ARGUMENT = "SAISIECLIENTS_COMPTABILITE";

        private const string SAISIECLIENTS_TVA_ARGUMENT = "SAISIECLIENTS_TVA";

        /// <summary>
        /// These switches begin and end with spaces so they can be appended directly between other
        /// arguments.
        /// </summary>
        private const string LANCEMENT_GI_SANS_FENETRE_NOUVEAUTES = " /GI.EntreeApplicationLigneCommande.AfficheInfosPostMoulinette=False ";

        private const string LANCEMENT_GI_SAISIE_CHARGES = " /GI.EntreeApplicationLigneCommande.SaisieCharges=True ";

        private const string LANCEMENT_GI_SAISIE_CHARGES_ARGUMENT = "GI.EntreeApplicationLigneCommande.InfoSaisieCharge";

        /// <summary>
        /// When the directory or the executable is missing, nothing is started and the returned
        /// result carries no error.
        /// </summary>
        public static BusinessResult LancementCalreLix(OptionCalreLix option, string codeDossier)
        {
            BusinessResult result = new();

            string repertoire = ApplicationHelper.ObtenirRepertoireeExeGcGi();

            if (!string.IsNullOrEmpty(repertoire) && Directory.Exists(repertoire))
            {
                string exeName = "GI.Application";

                if (Directory.Exists(Path.Combine(repertoire, "Client")) 
                    && File.Exists(Path.Combine(repertoire, @"Client\" + exeName + ".exe")))
                {
                    // Checked before the launch, so the process started below is not counted; it
                    // tells whether a GI instance was already open and needs the shared-memory
                    // handoff.
                    bool giExecute = Process.GetProcessesByName(exeName).Any();

                    ProcessStartInfo startInfo = new()
                    {
                        WorkingDirectory = Path.Combine(repertoire, "Client"),
                        FileName = Path.Combine(repertoire, @"Client\GI.Application.exe"),
                        Arguments = ObtenirArgumentsLancementCalreLix(option, codeDossier),
                        CreateNoWindow = true
                    };

                    BusinessResult lancementProcessResult = new();
                    // Anything StartProcess records in its own result is merged into the returned
                    // one.
                    Lanlavik.Windows.Data.CommandLineHelper.StartProcess(startInfo, lancementProcessResult);
                    result.Merge(lancementProcessResult);
                    if (option == OptionCalreLix.SaisieCharges &
                        giExecute)
                    {
                        OuvreSaisieChargeAvecInfos(codeDossier);
                    }
                }
            }
            return result;
        }
        /// <summary>
        ///     Ouvre la saisie des charges en passant les infos en mémoire
        /// </summary>
        private static void OuvreSaisieChargeAvecInfos(string client)
        {
            // cas GI déjà ouvert, il faut passer les infos en mémoire comme en AMD
            int dureeConnexion = DonneDureeConnexion();
            string infoSaisie = string.Format("{0};{1}", client, dureeConnexion);

            using (var mmFile = MemoryMappedFile.CreateNew("CALRELIX.SAISIECHARGES", infoSaisie.Length))
            {
                Stream mmStream = null;
                // The one-second wait stays inside the using block, so the mapping remains open
                // while the other process reads it. Disposing mmFile afterwards closes this
                // process's handle.
                try
                {
                    mmStream = mmFile.CreateViewStream();
                    using (var accesseurMemoire = new BinaryWriter(mmStream))
                    {
                        //On n'a plus besoin du stream
                        mmStream = null;
                        accesseurMemoire.Write(infoSaisie);
                    }

                    //Au cas où le GI met du temps à ouvrir l'etat
                    System.Threading.Thread.Sleep(1000);
                }
                finally
                {
                    // mmStream is still set only when creating the BinaryWriter failed. Once the
                    // writer exists it owns the stream and disposes it, which is why the reference
                    // is cleared first.
                    if (mmStream != null)
                    {
                        mmStream.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the whole minutes elapsed since the connection time, truncated, so 90.7 minutes
        /// gives 90. It throws when DateHeureConnexion was never set.
        /// </summary>
        private static int DonneDureeConnexion()
        {
            TimeSpan spanHeureConnexion = DateTime.Now - EntreeComptaUIContext.DefaultContext.DateHeureConnexion!.Value;

            return (int)spanHeureConnexion.TotalMinutes;
        }

        /// <summary>
        /// Authentication arguments (domain, data set label, login, encrypted password, access
        /// token) are added for every option except LancementExeSimple. The configuration type,
        /// data path, NOSPLASHSCREEN and DEBUG are added for all options.
        /// </summary>
        private static string ObtenirArgumentsLancementCalreLix(OptionCalreLix option, string codeDossier)
        {
            StringBuilder arguments = new();

            if (option != OptionCalreLix.LancementExeSimple)
            {
                arguments.Append(" /IP.Authentication.DomainId=");
                arguments.Append(ClientContext.Current.DomainId);
                arguments.Append(" /IP.Authentication.DataSetLabel=");
                // The label is quoted so that a label containing spaces stays a single argument.
                arguments.Append("\"").Append(ClientContext.Current.DataSetLabel).Append("\"");
                arguments.Append(" /IP.Authentication.Login=");
                arguments.Append(ClientContext.Current.AuthenticatedUser.Login);
            }

            arguments.Append(" /ConfigServiceType=" + ServiceProvider.Instance.CurrentConfigurationType);

            arguments.Append(" /PathData=" + new CFGIPEntreeAppliInteropService().DonnerPathDataCourant());

            // The password is added only when the client password is present and converts to a
            // non-empty string. It is passed encrypted through SymetricCryptography.EncryptString.
            if (option != OptionCalreLix.LancementExeSimple && ClientContext.Current.AuthenticatedUser.ClientPassword != null)
            {
                string motDePasse = SecureStringHelper.ConvertToString(ClientContext.Current.AuthenticatedUser.ClientPassword);
                if (!string.IsNullOrEmpty(motDePasse))
                {
                    arguments.Append(" /IP.Authentication.EncryptedPassword=");
                    arguments.Append(SymetricCryptography.EncryptString(motDePasse, "ObtenirArgumentsLancementCalreLix"));
                }
            }

            string accessToken = TokenHelper.GetAccessToken();
            if (option != OptionCalreLix.LancementExeSimple && !string.IsNullOrEmpty(accessToken))
            {
                arguments.Append(" /IP.Authentication.AccessToken=");
                arguments.Append(accessToken);
            }

            arguments.Append(" /NOSPLASHSCREEN ");
            arguments.Append(" /DEBUG ");

            // Aucune and LancementExeSimple add no option-specific arguments.
            switch (option)
            {
                case OptionCalreLix.SaisieClients:
                    AjouterArgument(codeDossier, SAISIECLIENTS_ARGUMENT, arguments);
                    arguments.Append(LANCEMENT_GI_SANS_FENETRE_NOUVEAUTES);
                    break;
                case OptionCalreLix.SaisieClientsTva:
                    AjouterArgument(codeDossier, SAISIECLIENTS_TVA_ARGUMENT, arguments);
                    arguments.Append(LANCEMENT_GI_SANS_FENETRE_NOUVEAUTES);
                    break;
                case OptionCalreLix.SaisieClientsComptabilite:
                    AjouterArgument(codeDossier, SAISIECLIENTS_COMPTABILITE_ARGUMENT, arguments);
                    arguments.Append(LANCEMENT_GI_SANS_FENETRE_NOUVEAUTES);
                    break;
                // This passes the same folder;minutes text that OuvreSaisieChargeAvecInfos writes
                // to shared memory.
                case OptionCalreLix.SaisieCharges:
                    arguments.Append(LANCEMENT_GI_SAISIE_CHARGES);
                    int dureeConnexion = DonneDureeConnexion();
                    string infoSaisie = string.Format("{0};{1}", codeDossier, dureeConnexion);
                    arguments.Append(" /" + LANCEMENT_GI_SAISIE_CHARGES_ARGUMENT + "=" + infoSaisie + " ");
                    arguments.Append(LANCEMENT_GI_SANS_FENETRE_NOUVEAUTES);
                    break;
                case OptionCalreLix.Aucune:
                    break;
            }

            return arguments.ToString();
        }

        /// <summary>
        /// With folder D01 and SAISIECLIENTS this appends /SAISIECLIENTS=D01; with an empty code it
        /// appends only the bare /SAISIECLIENTS switch.
        /// </summary>
        private static void AjouterArgument(string codeDossier, string argumentAAjouter, StringBuilder arguments)
        {
            if (!string.IsNullOrEmpty(codeDossier))
            {
                arguments.Append(" /" + argumentAAjouter + "=" + codeDossier + " ");
            }
            else
            {
                arguments.Append(" /" + argumentAAjouter + " ");
            }
        }
    }
}
