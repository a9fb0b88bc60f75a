/*
 * Routes named commands from native code to SQL Server database services: create, attach, detach,
 * bring online or offline, rename, delete, shrink, migrate and copy databases. CallFromNativeWorld
 * compares e.Command case-insensitively against a chain of names. It reads e.Arguments as a plain
 * string, a semicolon-separated list or a serialized object, calls a service obtained through
 * ServiceProviderHelper, and answers through e.Result or e.BusinessResult. File copies start a
 * server-side transfer keyed by a new Guid, poll every two seconds until it ends, stream the file,
 * then remove the temporary server copy. The nested pilot and data provider run schema migration
 * to 13.00.000 when version 12.99 is requested.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Lanlavik.ComponentModel;
using Lanlavik.IO;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.Rules;
using System.Globalization;
using Lanlavik.CFGIP.Common.Sauvegarde;
using Lanlavik.Data;
using Lanlavik.GC.GestCom;
using System.Threading;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Data.SqlClient;
using Lanlavik.CFGIP.Common.MigrationBase;
using Lanlavik.CFGIP.Common.StreamingSQL;
using Lanlavik.Runtime.InteropServices.Serialization;

using Lanlavik.Data.Backup;
using Lanlavik.Progiciel.Backup;
using Lanlavik.Executable;
using Lanlavik.Progiciel.Data.Backup;

namespace Lanlavik.CFGIP.Common.Interop


{
    /// <summary>
    /// Native-callable object whose only entry point here is CallFromNativeWorld; all file and path
    /// helpers are static and share no state with the instance.
    /// </summary>
    public class BaseSQLInterop : NativeObjectBase
    {
        /// <summary>
        /// Context handed to the version-13 migration pilot; TraiterMoulinetteV13Tempo stores
        /// whatever it receives here, and no other code in this class assigns it.
        /// </summary>
        private IObjectProvider _contexte;

        /// <summary>
        /// Walks the if/else chain until a command name matches, so a command that matches no
        /// branch leaves e untouched. Branches follow one of two reply styles: most write only the
        /// first violation's message into e.Result and stop, while the later ones return the whole
        /// BusinessResult in e.BusinessResult and let the caller inspect it. A successful call in
        /// the first style leaves e.Result unset unless the branch has a value to return.
        /// </summary>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            if (string.Equals(e.Command, "CreationBaseSQL", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = null;

                ParamCreationBaseInterop parametres = null;
                // The arguments are a SOAP-serialized ParamCreationBaseInterop; if deserialization
                // yields null, the whole branch is skipped and the caller gets no result and no
                // error.
                SoapFormater.DeserializeString(e.Arguments, out parametres);

                if (parametres != null)
                {
                    //Recupere le repertoire de la base si on est en multiinstance
                    string repertoireBase = RetournerCheminBaseGC(parametres.DataBaseName, out br);

                    // RetournerCheminBaseGC always creates br, so IsSuccess is safe to read here.
                    // For a name without a .GCW extension br is an empty success and the directory
                    // stays null.
                    if (!br.IsSuccess) //Si on a une erreur, on ne continue pas
                    {
                        e.Result = br.Violations[0].Message;
                        return;
                    }


                    // The Cloud fallback runs only when no directory came from the .GCW lookup. On
                    // a shared server the directory is derived from the database path: for
                    // "D:\Clients\X\Dossier.mdf", GetFileName gives "Dossier.mdf" and Replace
                    // leaves "D:\Clients\X\". Replace removes every occurrence of the file name in
                    // the path, not only the trailing one.
                    if (string.IsNullOrEmpty(repertoireBase) && ServiceProvider.Instance.CurrentConfigurationType == Lanlavik.ServiceModel.Configuration.ConfigurationType.Cloud)
                    {
                        // A failed dedicated-server check aborts creation with its first message;
                        // on a dedicated server the directory is left null.
                        BusinessResult<bool> estServeurDedie = ServiceProviderHelper<ISQLHelpersService>.Instance.InstanceEnCoursEstUnServeurSQLDedie();
                        if (!estServeurDedie.IsSuccess)//Si on a une erreur, on ne continue pas
                        {
                            e.Result = estServeurDedie.Violations[0].Message;
                            return;
                        }

                        if (!estServeurDedie.Value) //Si ce n'est pas un serveur dédié
                        {
                            //on retire le nom de la base pour ne garder que le chemin du répertoire
                            repertoireBase = parametres.DataBaseName.Replace(Path.GetFileName(parametres.DataBaseName), "");
                            // The stripped directory is passed through
                            // CommonRules.LireFichierCorrespondanceRepertoire and its return value
                            // replaces it before creation.
                            repertoireBase = CommonRules.LireFichierCorrespondanceRepertoire(repertoireBase);
                        }
                    }

                    // The directory handed over may still be null, outside Cloud or on a dedicated
                    // server; br is overwritten by this call, so earlier success does not mask a
                    // creation failure.
                    ServiceProviderHelper<ICreationBase>.Instance.CreationBaseSQL(parametres.DataBaseName, parametres.Application, parametres.ScriptSQL,
                        repertoireBase, parametres.UseReferenceScript, out br);

                    if (!br.IsSuccess) //Si on a une erreur, on ne continue pas
                    {
                        e.Result = br.Violations[0].Message;
                        return;
                    }

                }







            }
            else if (string.Equals(e.Command, "OnLine", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = null;
                // The raw argument string is passed unchanged to the service as the base
                // identifier.
                ServiceProviderHelper<ISauvegardeService>.Instance.BaseOnLine(e.Arguments, out br);

                if (!br.IsSuccess) //Si on a une erreur, on ne continue pas
                {
                    e.Result = br.Violations[0].Message;
                    return;
                }
            }
            else if (string.Equals(e.Command, "OffLine", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = null;

                // The arguments carry a serialized ParametreBaseOffLineInterop whose two flags let
                // the caller skip the index management and file shrink steps of taking the base
                // offline.
                ParametreBaseOffLineInterop parmametres = SerializeHelper.Deserialize<ParametreBaseOffLineInterop>(e.Arguments);

                ServiceProviderHelper<ISauvegardeService>.Instance.BaseOffLineWithManageIndexOption(parmametres.BaseName, parmametres.IgnorerManageIndex, parmametres.IgnorerShrinkFile, out br);

                if (!br.IsSuccess)
                {
                    e.Result = br.Violations[0].Message;
                    return;
                }
            }
            else if (string.Equals(e.Command, "ManageIndex", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = null;
                // The service receives the logical name derived from the arguments by
                // DonneNomLogique, not the raw string; br is passed by reference starting as null.
                ServiceProviderHelper<ISqlManagementService>.Instance.ManageIndex(RoutineBDDRules.DonneNomLogique(e.Arguments), ref br);

                if (!br.IsSuccess)
                {
                    e.Result = br.Violations[0].Message;
                    return;
                }
            }
            else if (string.Equals(e.Command, "AttacheBase",
                StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = null;

                // Same directory resolution as creation, but without the Cloud fallback, so a
                // non-.GCW name attaches with a null directory.
                string repertoireBase = RetournerCheminBaseGC(e.Arguments, out br);
                if (!br.IsSuccess) //Si on a une erreur, on ne continue pas
                {
                    e.Result = br.Violations[0].Message;
                    return;
                }

                ServiceProviderHelper<ISauvegardeService>.Instance.AttacheBase(e.Arguments, repertoireBase, out br);

                if (!br.IsSuccess)
                {
                    e.Result = br.Violations[0].Message;
                    return;
                }
            }
            else if (string.Equals(e.Command,
                "DetacheBase", StringComparison.OrdinalIgnoreCase))
            {
                // The service broker is disabled before detaching, and the detach runs only if
                // that succeeds; Merge folds the detach result into br so a failure in either step
                // surfaces through the first violation.
                BusinessResult br = new ObjectContext(this).InstanceFor<IPiloteSauvegarde>(PiloteSauvegardeHelper.DefaultDescription).DesactiverServiceBroker(RoutineBDDRules.DonneNomLogique(e.Arguments));
                if (br.IsSuccess)
                {
                    BusinessResult br2 = null;
                    ServiceProviderHelper<ISauvegardeService>.Instance.DetacheBase(e.Arguments, out br2);
                    br.Merge(br2);
                }

                if (!br.IsSuccess)
                {
                    e.Result = br.Violations[0].Message;
                    return;
                }
            }
            else if (string.Equals(e.Command,
                "BaseExiste",
                StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = null;

                // The OUI/NON answer is written first and then overwritten by the error message
                // when the check fails, so on failure the caller receives the message instead of a
                // yes/no.
                bool baseExiste = ServiceProviderHelper<ISauvegardeService>.Instance.BaseExiste(e.Arguments, out br);

                if (baseExiste)
                {
                    e.Result = "OUI";
                }
                else
                {
                    e.Result = "NON";
                }

                if (!br.IsSuccess)
                {
                    e.Result = br.Violations[0].Message;
                    return;
                }
            }
            else if (string.Equals(e.Command, "SupprimeBase", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br;
                // Existence is checked first so that deleting a missing base is not an error: in
                // that case nothing is deleted and e.Result stays unset.
                bool baseExiste = ServiceProviderHelper<ISauvegardeService>.Instance.BaseExiste(e.Arguments,
                                                                                                out br);

                if (!br.IsSuccess)
                {
                    e.Result = br.Violations[0].Message;
                    return;
                }

                if (baseExiste)
                {
                    ServiceProviderHelper<ISauvegardeService>.Instance.SupprimeBase(e.Arguments, out br);

                    if (!br.IsSuccess)
                    {
                        e.Result = br.Violations[0].Message;
                        return;
                    }
                }
            }
            else if (string.Equals(e.Command, "BaseShrinkFile",
                StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = null;
                ServiceProviderHelper<ISauvegardeService>.Instance.BaseShrinkFile(e.Arguments, out br);

                if (!br.IsSuccess)
                {
                    e.Result = br.Violations[0].Message;
                    return;
                }
            }
            else if (string.Equals(e.Command, "RenommerBaseSQL", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = null;

                // Arguments are "old;new" with an optional third field. For "A;B;O" CommeDefaut is
                // true; for "A;B" or "A;B;o" it is false, because the comparison with "O" is exact
                // and case-sensitive. At least two fields are required, since parms[1] is read
                // unconditionally.
                string[] parms = e.Arguments.Split(';');
                bool CommeDefaut = false;

                if (parms.Length > 2)
                {
                    CommeDefaut = parms[2] == "O";
                }


                ServiceProviderHelper<ISauvegardeService>.Instance.RenommerBase(parms[0], parms[1], CommeDefaut, out br);

                if (!br.IsSuccess)
                {
                    e.Result = br.Violations[0].Message;
                    return;
                }

            }
            else if (string.Equals(e.Command,
                                   "BaseOffLineZip",
                                   StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = null;

                ServiceProviderHelper<ISauvegardeService>.Instance.BaseOffLineZip(e.Arguments, out br);

                if (!br.IsSuccess)
                {
                    e.Result = br.Violations[0].Message;
                    return;
                }
            }
            else if (string.Equals(e.Command,
                "InstanceEnCourEstUneVersionSQL2008R2",
                StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = null;

                // Same reply pattern as BaseExiste: OUI or NON first, replaced by the first
                // violation message if the check reported an error.
                if (ServiceProviderHelper<ISauvegardeService>.Instance.InstanceEnCourEstUneVersionSQL2008R2(out br))
                {
                    e.Result = "OUI";
                }
                else
                {
                    e.Result = "NON";
                }

                if (!br.IsSuccess)
                {
                    e.Result = br.Violations[0].Message;
                    return;
                }
            }
            else if (string.Equals(e.Command, "InstanceEnCoursEstUnServeurSQLDedie", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult<bool> estServeurDedie = ServiceProviderHelper<ISQLHelpersService>.Instance.InstanceEnCoursEstUnServeurSQLDedie();
                // Unlike the other yes/no commands, errors are not turned into a message here:
                // Value is read regardless and the full result goes back in e.BusinessResult for
                // the caller to check.
                e.Result = estServeurDedie.Value ? "OUI" : "NON";
                e.BusinessResult = estServeurDedie;
            }
            else if (string.Equals(e.Command,
                "MoulinetteBaseSQL",
                StringComparison.OrdinalIgnoreCase))
            {
                // Arguments are "application;version" with the version as seven digits split
                // 2-2-3. For "1299200" this gives Major 12, Minor 99, Build 200. The version field
                // must be at least seven characters long for the Substring calls.
                string[] parms = e.Arguments.Split(';');

                Version version =
                    new Version(
                        Convert.ToInt32(parms[1].Substring(0, 2),
                                        CultureInfo.InvariantCulture),
                        Convert.ToInt32(parms[1].Substring(2, 2),
                                        CultureInfo.InvariantCulture),
                        Convert.ToInt32(parms[1].Substring(4, 3),
                                        CultureInfo.InvariantCulture));

                BusinessResult br = null;

                var application = EnumHelper.GetValueOfEnum<Application>(parms[0]);
                switch (application)
                {
                    case Application.Tortalia:       
                    case Application.CFGIP:
                    case Application.CalreLix:
                        // Equals on the boxed ints compares values. For these three applications a
                        // 12.99.x request runs the in-process version-13 pilot, and br is a fresh
                        // success that does not reflect the pilot's outcome. Any other version is
                        // handed to the migration service.
                        if (Equals(version.Major,12) && Equals(version.Minor, 99))
                        {
                            br = new BusinessResult();
                            TraiterMoulinetteV13Tempo(application, this._contexte);
                        }
                        else
                        {
                            ServiceProviderHelper<IMoulinetteService>.Instance.ExecuteMoulinette(null, application, version, true, out br, false);
                        }
                        break;
                    default:
                        // Applications outside the three handled above always go through the
                        // migration service, whatever the version.
                        ServiceProviderHelper<IMoulinetteService>.Instance.ExecuteMoulinette(null, application, version, true, out br, false);
                        break;
                }

                e.BusinessResult = br;
            }
            else if (string.Equals(e.Command,
                "CreerBaseValdico",
                StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = null;

                // Same directory resolution and Cloud fallback as CreationBaseSQL, but here the
                // error from path resolution is checked only after the Cloud step. That step can
                // therefore run before a resolution error is reported.
                string repertoireBase = RetournerCheminBaseGC(e.Arguments, out br);

                if (string.IsNullOrEmpty(repertoireBase) && ServiceProvider.Instance.CurrentConfigurationType == Lanlavik.ServiceModel.Configuration.ConfigurationType.Cloud)
                {
                    BusinessResult<bool> estServeurDedie = ServiceProviderHelper<ISQLHelpersService>.Instance.InstanceEnCoursEstUnServeurSQLDedie();
                    if (!estServeurDedie.IsSuccess)//Si on a une erreur, on ne continue pas
                    {
                        e.Result = estServeurDedie.Violations[0].Message;
                        return;
                    }

                    if (!estServeurDedie.Value) //Si ce n'est pas un serveur dédié
                    {
                        //on retire le nom de la base pour ne garder que le chemin du répertoire
                        repertoireBase = e.Arguments.ToString().Replace(Path.GetFileName(e.Arguments.ToString()), "");
                        repertoireBase = CommonRules.LireFichierCorrespondanceRepertoire(repertoireBase);
                    }
                }

                if (!br.IsSuccess) //Si on a une erreur, on ne continue pas
                {
                    e.Result = br.Violations[0].Message;
                    return;
                }

                // e.Result receives whatever the creation service returns, and its BusinessResult
                // is passed back whole rather than turned into a message.
                e.Result = ServiceProviderHelper<ICreationBase>.Instance.CreationBaseValdico(e.Arguments, repertoireBase, out br);

                e.BusinessResult = br;
            }
            else if (string.Equals(e.Command, "MoulinerVALDICO1300",
                StringComparison.OrdinalIgnoreCase))
            {
                // Runs a fixed resource script name; the command takes no arguments.
                e.BusinessResult = ServiceProviderHelper<IMoulinetteService>.Instance.MoulinerVALDICO("CFGIP.Res.Unlocalized.Service.Moulinette._13._00.CFGIP.Moulinette_VALDICO_1300.sql");
            }
            else if (string.Equals(e.Command,
                "RecupereFichierBase",
                StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = new BusinessResult();
                BusinessResult brTemp;

                // Pulls four files from the SQL server into the local Base folder: the data and
                // log files of the base, then those of its Valdico companion, whose name is
                // derived from the base's backup name.
                var nomSauvegardeBase = RoutineBDDRules.DonneNomSauvegarde(e.Arguments);
                var nomSauvegardeValdico = RoutineBDDRules.DonneNomPhysiqueSauvegardeValDico(nomSauvegardeBase);

                // The Base folder is resolved relative to the argument path: "C:\Data\Dossier"
                // gives "C:\Data\Dossier\..\Base", which points to "C:\Data\Base".
                var repBase = Path.Combine(e.Arguments, @"..\Base");
                RecuperationEtSauvegardeFluxFichier(nomSauvegardeBase + ".mdf", repBase, out brTemp);
                // Every file is attempted even if an earlier one failed; Merge gathers all
                // violations into a single result.
                br.Merge(brTemp);
                RecuperationEtSauvegardeFluxFichier(nomSauvegardeBase + "_log.ldf", repBase, out brTemp);
                br.Merge(brTemp);

                RecuperationEtSauvegardeFluxFichier(nomSauvegardeValdico + ".mdf", repBase, out brTemp);
                br.Merge(brTemp);
                RecuperationEtSauvegardeFluxFichier(nomSauvegardeValdico + "_log.ldf", repBase, out brTemp);
                br.Merge(brTemp);

                e.BusinessResult = br;
            }
            else if (string.Equals(e.Command, "EnvoiFichierBase",
                StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = new BusinessResult();
                BusinessResult brTemp;

                var nomSauvegardeBase = RoutineBDDRules.DonneNomSauvegarde(e.Arguments);
                var nomSauvegardeValdico = RoutineBDDRules.DonneNomPhysiqueSauvegardeValDico(nomSauvegardeBase);

                // Mirror of RecupereFichierBase: the same four files are pushed from the local
                // Base folder to the server.
                var repBase = Path.Combine(e.Arguments, @"..\Base");
                RecuperationEtEnvoiFluxFichier(nomSauvegardeBase + ".mdf", repBase, out brTemp);
                br.Merge(brTemp);
                RecuperationEtEnvoiFluxFichier(nomSauvegardeBase + "_log.ldf", repBase, out brTemp);
                br.Merge(brTemp);

                var nomSauvegardeValCopie = nomSauvegardeValdico + ".mdf";
                // The Valdico pair is sent only if its data file exists locally, while the main
                // data and log files are always attempted.
                if (File.Exists(Path.Combine(repBase, nomSauvegardeValCopie)))
                {
                    RecuperationEtEnvoiFluxFichier(nomSauvegardeValCopie, repBase, out brTemp);
                    br.Merge(brTemp);
                    RecuperationEtEnvoiFluxFichier(nomSauvegardeValdico + "_log.ldf", repBase, out brTemp);
                    br.Merge(brTemp);
                }

                e.BusinessResult = br;
            }
            else if (string.Equals(e.Command,
                "RetournerCheminBaseGC",
                StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = null;

                // Exposes the path lookup directly: the result is null for any name without a .GCW
                // extension.
                e.Result = RetournerCheminBaseGC(e.Arguments, out br);


                e.BusinessResult = br;
            }
            else if (string.Equals(e.Command, "UpdateBaseSQLFixedGrowth", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = null;

                ServiceProviderHelper<IMoulinetteService>.Instance.UpgradeBaseSQLFixedGrowth(null, out br);

                e.BusinessResult = br;
            }
            else if (string.Equals(e.Command, "UpgradeBaseIWMaster",
                                   StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = null;

                ServiceProviderHelper<IMoulinetteService>.Instance.UpgradeBaseIWMaster(out br);

                e.BusinessResult = br;
            }
            else if (string.Equals(e.Command, "RecupereLoginMotDePasseInstall",
                StringComparison.OrdinalIgnoreCase))
            {
                // Returns the installation login and password as a SOAP-serialized
                // UtilisateurSimpleInterop in e.Result.
                e.Result = SoapFormater.Serialize(new UtilisateurSimpleInterop() { Login = SqlHelper.LoginInstall, MotdePasse = SqlHelper.PassWordInstall });
            }
            else if (string.Equals(e.Command,
                   "InstanceEnCoursEstUnSQLExpress",
                   StringComparison.OrdinalIgnoreCase))
            {

                // Same reply pattern as the dedicated-server check: OUI or NON plus the full
                // result, with errors not converted to a message.
                BusinessResult<bool> EstUnSQLEXpress = ServiceProviderHelper<ISQLHelpersService>.Instance.InstanceEnCoursEstUnSQLExpress();
                e.Result = EstUnSQLEXpress.Value ? "OUI" : "NON";
                e.BusinessResult = EstUnSQLEXpress;

            }
            else if (string.Equals(e.Command, "NettoyerBaseSql", StringComparison.OrdinalIgnoreCase)
                || string.Equals(e.Command, "NettoyerBaseSqlNomPhysique", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = null;

                // Both commands take "a;b". The first field is passed as-is; the second is passed
                // raw and also transformed, into a backup name for NettoyerBaseSql or a physical
                // name for the NomPhysique variant.
                string[] parms = e.Arguments.Split(';');
                if (string.Equals(e.Command, "NettoyerBaseSql", StringComparison.OrdinalIgnoreCase))
                {
                    ServiceProviderHelper<ISauvegardeService>.Instance.NettoyerBaseSql(parms[0], parms[1], RoutineBDDRules.DonneNomSauvegarde(parms[1]), out br);
                }
                else
                {
                    ServiceProviderHelper<ISauvegardeService>.Instance.NettoyerBaseSql(parms[0], parms[1], RoutineBDDRules.DonneNomPhysique(parms[1]), out br);
                }


                e.BusinessResult = br;
            }
            else if (string.Equals(e.Command, "RecupereSauvegardeConvergence", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = new BusinessResult();

                // Writes a local backup of the current backup context into the Base folder next to
                // the argument path. br is always an empty success, so any failure can only
                // surface as an exception from BackupManager.
                var repBase = Path.Combine(e.Arguments, @"..\Base\");

                var arg = new BackupArgs();
                var bc = Lanlavik.Progiciel.Windows.Application.Current.CurrentBackupContext;
                arg.LocalPath = repBase;
                arg.LocationKind = BackupLocationKind.Local;
                BackupManager.GenerateBackupDomain(bc, arg);

                e.BusinessResult = br;
            }
            else if(string.Equals(e.Command, "EnvoiSauvegardeConvergence", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = new BusinessResult();

                var repBase = Path.Combine(e.Arguments, @"..\Base\");
                // The backup file name is the argument's file name without extension:
                // "C:\Data\Dossier.gcw" gives "Dossier", with the folder
                // "C:\Data\Dossier.gcw\..\Base\".
                var name = Path.GetFileNameWithoutExtension(e.Arguments);

                var arg = new BackupArgs();
                var bc = Lanlavik.Progiciel.Windows.Application.Current.CurrentBackupContext;
                arg.BackupFileName = name;
                arg.LocalPath = repBase;
                arg.LocationKind = BackupLocationKind.Local;
                BackupManager.RestoreBackupDomain(bc, arg);

                e.BusinessResult = br;
            }
            else if (string.Equals(e.Command, "RecupererDataSource", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = new BusinessResult();
                string database = e.Arguments;
                string dataSource = "";
                // The resolved data source goes back in e.Result; it keeps the empty-string
                // initial value unless FindDataSource assigns it, and br is always a plain
                // success.
                ServiceProviderHelper<IDataSourceResolverService>.Instance.FindDataSource(database, out dataSource);
                e.Result = dataSource;
                e.BusinessResult = br;
            }
            else if (string.Equals(e.Command, "EstMultiInstanceSQLServer", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = new BusinessResult();
                // Reports OUI or NON with an always-successful result; any failure of the check
                // can only surface as an exception.
                e.Result = ServiceProviderHelper<IDataSourceResolverService>.Instance.IsMultiInstanceSQLServer() ? "OUI" : "NON";
                e.BusinessResult = br;
            }
        }


        /// <summary>
        /// Stores the context, then runs the version-13 pilot once. The using block disposes the
        /// pilot after Execute, including when Execute throws.
        /// </summary>
        private void TraiterMoulinetteV13Tempo(Application application, IObjectProvider contexte)
        {
            _contexte = contexte;

            using (var piloteMigrationBdd = new PiloteMigrationBddV13(application, contexte))
            {
                piloteMigrationBdd.Execute();
            }
        }



        #region Récupération fichier / Envoi fichier

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// RecuperationEtSauvegardeFluxFichier
        /// </summary>
        /// <param name="nomFichier">Nom du fichier</param>
        /// <param name="repertoireBaseLocale">chemin directoire du fichier</param>
        /// <param name="businessResult">business result</param>
        /// -----------------------------------------------------------------------------
        public static void RecuperationEtSauvegardeFluxFichier(string nomFichier, string repertoireBaseLocale, out BusinessResult businessResult)
        {
            // Server-to-local copy in four steps: ask the server to prepare the file under a fresh
            // Guid, poll until ready, stream it into the local folder, then delete the temporary
            // server copy. Every step's result is merged into businessResult.
            businessResult = new BusinessResult();

            Guid idSauvegarde = Guid.NewGuid();

            // One-way call: it only starts the server-side preparation, which is why the loop
            // below must poll for completion.
            ServiceProviderHelper<ISauvegardeOneWayService>.Instance.RecupereFichierSauvegardeDepuisServeurSql(nomFichier, idSauvegarde);

            bool bCopie = false;

            // The loop has no timeout and ends only when the check returns true or reports an
            // error. The first check is immediate, and the two-second sleep happens only after a
            // check that returned false.
            while (!bCopie)
            {
                BusinessResult brInterne;
                bCopie = ServiceProviderHelper<ISauvegardeService>.Instance.VerifieEtatTransfertFichierSauvegardeSurServeurSql(idSauvegarde, out brInterne);

                businessResult.Merge(brInterne);
                // Because results accumulate, any earlier violation ends the method here before
                // anything is streamed or deleted.
                if (!businessResult.IsSuccess)
                    return;
                Thread.Sleep(2000);
            }

            var RecuperationfichierStream = new ParameterReceiveFileStream()
            {
                FileName = nomFichier,
                IdSauvegarde = idSauvegarde
            };

            ResponseReceiveFileStream stream = ServiceProviderHelper<IFileSQLServerStreamingService>.Instance.RecupereFichier(RecuperationfichierStream);
            businessResult.Merge(stream.Br);

            // CreateDirectory creates any missing folders and does nothing if the folder already
            // exists.
            Directory.CreateDirectory(repertoireBaseLocale);

            // The target path is built with SecurePath.SecureCombine, and FileMode.Create
            // overwrites any existing local file of the same name.
            using (FileStream ostrm = new FileStream(SecurePath.SecureCombine(repertoireBaseLocale, RecuperationfichierStream.FileName), FileMode.Create, FileAccess.Write))
            {
                StreamHelper.CopyStream(stream.Stream, ostrm);
            }

            BusinessResult brSuppression;
            // The temporary server copy is identified by both the file name and the Guid used for
            // the transfer.
            ServiceProviderHelper<ISauvegardeService>.Instance.SupprimeBaseTemporaireSauvegarde(RecuperationfichierStream.FileName, idSauvegarde, out brSuppression);
            businessResult.Merge(brSuppression);

        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// RecuperationEtEnvoiFluxFichier
        /// </summary>
        /// <param name="nomFichier">Nom du fichier</param>
        /// <param name="repertoireBaseLocale">chemin directoire du fichier</param>
        /// <param name="businessResult">business result</param>
        /// -----------------------------------------------------------------------------
        public static void RecuperationEtEnvoiFluxFichier(string nomFichier, string repertoireBaseLocale, out BusinessResult businessResult)
        {
            // Local-to-server copy, in the reverse order of RecuperationEtSauvegardeFluxFichier:
            // upload the stream first, then ask the server to move it into place, poll until done,
            // and delete the temporary copy.
            var sendParameter = new ParameterSendFileStream();
            sendParameter.FileName = nomFichier;
            Guid idSauvegarde = Guid.NewGuid();

            // FileMode.Open requires the local file to exist and throws FileNotFoundException
            // otherwise; the stream is rewound to the start and closed once the upload call
            // returns.
            using (var fluxSql = new FileStream(Path.Combine(repertoireBaseLocale, sendParameter.FileName), FileMode.Open))
            {
                fluxSql.Seek(0, SeekOrigin.Begin);
                sendParameter.InStream = fluxSql;
                sendParameter.IdSauvegarde = idSauvegarde;

                ResponseSendFileStream stream = ServiceProviderHelper<IFileSQLServerStreamingService>.Instance.EnvoiFichier(sendParameter);
                // The upload's result becomes businessResult itself, not a merge, so it is the
                // base that later steps add to.
                businessResult = stream.Br;
            }
            // A failed upload stops here, before the server is asked to move a file that may not
            // have arrived.
            if (!businessResult.IsSuccess)
                return;

            // One-way call that starts the server-side placement under the same Guid used for the
            // upload.
            ServiceProviderHelper<ISauvegardeOneWayService>.Instance.TransfertFichierSauvegardeSurServeurSql(nomFichier, idSauvegarde);

            bool fini = false;
            // Same unbounded two-second polling as for retrieval; any violation ends the method
            // before the temporary copy is deleted.
            while (!fini)
            {
                BusinessResult br2;
                fini = ServiceProviderHelper<ISauvegardeService>.Instance.VerifieEtatTransfertFichierSauvegardeSurServeurSql(idSauvegarde, out br2);

                businessResult.Merge(br2);
                if (!businessResult.IsSuccess)
                    return;
                Thread.Sleep(2000);
            }

            BusinessResult br3;
            // Cleanup of the temporary server copy, reached only after the transfer reported
            // completion.
            ServiceProviderHelper<ISauvegardeService>.Instance.SupprimeBaseTemporaireSauvegarde(sendParameter.FileName, idSauvegarde, out br3);
            businessResult.Merge(br3);
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// RetournerCheminBaseGC
        /// </summary>
        /// <param name="cheminBase">Chemin de la base</param>
        /// <param name="br">Business Result</param>
        /// <returns>Le chemin de la base </returns>
        /// -----------------------------------------------------------------------------
        private static string RetournerCheminBaseGC(string cheminBase, out BusinessResult br)
        {
            // Only a path whose extension is .GCW, compared case-insensitively, triggers a lookup.
            // "C:\X\Dossier.gcw" asks the service for the physical folder, while
            // "C:\X\Dossier.mdf" returns null with an empty success. The service call takes no
            // argument, so the folder does not depend on the rest of cheminBase.
            br = new BusinessResult();

            string repertoireBase = null;
            if (System.IO.Path.GetExtension(cheminBase).Equals(".GCW", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult brlocal;
                repertoireBase = ServiceProviderHelper<IBaseDeDonneesService>.Instance.DonnerDossierPhysiqueBase(out brlocal);
                br.Merge(brlocal);
            }
            return repertoireBase;
        }

        #endregion

        /// <summary>
        /// Migration pilot that takes the schemas of one application to 13.00.000, using
        /// FournisseurDonneesMigrationCFGIPV13 for versions. The base is built with an empty Guid
        /// and false.
        /// </summary>
        private class PiloteMigrationBddV13 : PiloteClientMigrationBddBase
        {
            List<DescriptionSchemaPourMigration> _listeSchemaMigrationBdd;
            private Application _application;

            public PiloteMigrationBddV13(Application application, IObjectProvider contexte)
                : base(Guid.Empty, false)
            {
                _application = application;
                // DonnerListeSchema reads _application, so _application must be assigned before
                // this call or the list would come out empty.
                _listeSchemaMigrationBdd = DonnerListeSchema();
            }

            /// -----------------------------------------------------------------------------
            /// <summary>
            /// DonnerListeSchemaCompta liste schema compta
            /// </summary>
            /// <returns>list des schemas compta</returns>
            /// -----------------------------------------------------------------------------
            private IList<DescriptionSchemaPourMigration> DonnerListeSchemaCompta()
            {
                // Six entries, all targeting 13.00.000: the CFGIP schema followed by the five
                // Tortalia schemas. List order is kept in the final result.
                return new List<DescriptionSchemaPourMigration>()
                {                
                    new DescriptionSchemaPourMigration() { NomSchema="CFGIP",  Application = Application.CFGIP, VersionMajeureCible = new Version("13.00.000")}
                    ,new DescriptionSchemaPourMigration() { NomSchema="CO_COMMUN",  Application = Application.Tortalia, VersionMajeureCible = new Version("13.00.000")}
                    ,new DescriptionSchemaPourMigration() { NomSchema="CO",  Application = Application.Tortalia, VersionMajeureCible = new Version("13.00.000")}
                    ,new DescriptionSchemaPourMigration() { NomSchema="CO_PDX",  Application = Application.Tortalia, VersionMajeureCible = new Version("13.00.000")}
                    ,new DescriptionSchemaPourMigration() { NomSchema="CO_GEN_PDX",  Application = Application.Tortalia, VersionMajeureCible = new Version("13.00.000")}
                    ,new DescriptionSchemaPourMigration() { NomSchema="COPROFI",  Application = Application.Tortalia, VersionMajeureCible = new Version("13.00.000")}
                };
            }


            /// -----------------------------------------------------------------------------
            /// <summary>
            /// DonnerListeSchema liste des schemas
            /// </summary>
            /// <returns>list des schemas</returns>
            /// -----------------------------------------------------------------------------
            protected sealed override List<DescriptionSchemaPourMigration> DonnerListeSchema()
            {
                // Tortalia gets the six-entry list above. CFGIP gets only its own schema. CalreLix
                // gets the six entries plus GI, seven in all. Any other application gets an empty
                // list. The checks are independent ifs, but the application matches at most one.
                List<DescriptionSchemaPourMigration> listeOrdonnee = new List<DescriptionSchemaPourMigration>();

                if(_application == Application.Tortalia)
                {
                    listeOrdonnee.AddRange(DonnerListeSchemaCompta());
                }

                if(_application == Application.CFGIP)
                {
                    listeOrdonnee.Add(new DescriptionSchemaPourMigration() { NomSchema = "CFGIP", Application = Application.CFGIP, VersionMajeureCible = new Version("13.00.000") });
                }

                if(_application == Application.CalreLix)
                {
                    listeOrdonnee.AddRange(DonnerListeSchemaCompta());
                    listeOrdonnee.Add(new DescriptionSchemaPourMigration() { NomSchema = "GI", Application = Application.CalreLix, VersionMajeureCible = new Version("13.00.000") });
                }
                return listeOrdonnee;
            }

            protected override IFournisseurDonneesMigration DonnerFournisseurDonneesMigration()
            {
                // Version data for this pilot comes from the nested provider below, giving a
                // single target major version.
                return new FournisseurDonneesMigrationCFGIPV13();
            }
        } // class


        /// -----------------------------------------------------------------------------
        /// <summary>
        /// IFournisseurDonneesMigrationCFGIP
        /// </summary>
        /// -----------------------------------------------------------------------------
        private class FournisseurDonneesMigrationCFGIPV13 : IFournisseurDonneesMigration
        {

            /// -----------------------------------------------------------------------------
            /// <summary>
            /// DonneListeVersionsMajeures
            /// </summary>
            /// <returns>Iterative des version</returns>
            /// -----------------------------------------------------------------------------
            public IEnumerable<Version> DonneListeVersionsMajeures()
            {
                // Exactly one major version, 13.00.000, so migration has a single step.
                return new List<Version>(new[] { new Version("13.00.000") });
            }

            /// -----------------------------------------------------------------------------
            /// <summary>
            /// DonneVersionsActuellesSchemas
            /// </summary>
            /// <returns>specification</returns>
            /// -----------------------------------------------------------------------------
            public Dictionary<string, Version> DonneVersionsActuellesSchemas()
            {
                // Current schema versions come from the migration service, queried with an empty
                // string.
                return ServiceProviderHelper<IMigrationBddService>.Instance.DonneVersionSchemas(string.Empty);
            }

            /// -----------------------------------------------------------------------------
            /// <summary>
            /// DonnerVersion
            /// </summary>
            /// <param name="versionsCompta">Type de gestion des versions</param>
            /// <param name="property">Property </param>
            /// <returns> la version </returns>
            /// -----------------------------------------------------------------------------
            private Version DonnerVersion(Type versionsCompta, string property)
            {
                // Default of 12.99.200 used whenever the expected version cannot be read.
                var versionApprouvee = new Version("12.99.200");

                try
                {
                    // Reads a static property by reflection. When versionsCompta is null or the
                    // property does not exist, a NullReferenceException (a SystemException) is
                    // caught below and the default is kept. A value that is not a Version gives
                    // null through "as" and also keeps the default.
                    var version = versionsCompta.GetProperty(property).GetValue(null, null) as Version;
                    if (version != null)
                    {
                        versionApprouvee = version;
                    }
                }
                catch (SystemException)
                {
                    //Silencieux, on garde la version par défaut
                }
                catch (ApplicationException)
                {
                    //Silencieux, on garde la version par défaut
                }
                return versionApprouvee;
            }

            /// -----------------------------------------------------------------------------
            /// <summary>
            /// DonneVersionAttendue
            /// </summary>
            /// <param name="versionMajeure">Version</param>
            /// <param name="schema">Schema</param>
            /// <param name="application">Enumeration app</param>
            /// <returns>la version</returns>
            /// -----------------------------------------------------------------------------
            public Version DonneVersionAttendue(Version versionMajeure, string schema, Application application)
            {
                // Expected version per schema and application: 0.0 for unknown combinations, a
                // compiled value for CFGIP, and a reflected value for the other two applications.
                Version versionApprouvee;
                Type versionsApp = null;

                //Si application compta on recupere la classe de gestion des versions pour la compta
                if (application == Application.Tortalia || application == Application.CalreLix)
                {
                    // The type is looked up with throwOnError false, so a missing type leaves
                    // versionsApp null and DonnerVersion falls back to 12.99.200. Assembly.Load
                    // itself is not guarded and can still throw if the assembly cannot be found.
                    var type = Data.EnumHelper.GetDataValue(application);
                    versionsApp = Assembly.Load(type + ".Res.Unlocalized").GetType(type + ".Res.Unlocalized.Moulinette.VersionsMigrationBddV1300", throwOnError: false);
                }

                switch (application) //Gere les schémas CFGIP pour les diffférentes applications
                {
                    case Application.Tortalia:
                        // Each Tortalia schema reads the property named after it plus
                        // "VersionAttendue"; CO_PDX, for example, reads CO_PDXVersionAttendue.
                        switch (schema)
                        {
                            case "CO_COMMUN":
                                versionApprouvee = DonnerVersion(versionsApp, "CO_COMMUNVersionAttendue");
                                break;
                            case "CO":
                                versionApprouvee = DonnerVersion(versionsApp, "COVersionAttendue");
                                break;
                            case "CO_PDX":
                                versionApprouvee = DonnerVersion(versionsApp, "CO_PDXVersionAttendue");
                                break;
                            case "CO_GEN_PDX":
                                versionApprouvee = DonnerVersion(versionsApp, "CO_GEN_PDXVersionAttendue");
                                break;
                            case "COPROFI":
                                versionApprouvee = DonnerVersion(versionsApp, "COPROFIVersionAttendue");
                                break;
                            default:
                                // Any other schema name under Tortalia, including CFGIP, gets new
                                // Version(), which is 0.0.
                                versionApprouvee = new Version();
                                break;
                        }
                        break;
                    case Application.CFGIP:
                        // CFGIP uses a compiled-in value directly, with no reflection and no
                        // fallback.
                        versionApprouvee = Lanlavik.CFGIP.Moulinette.VersionsMigrationBddV1300.CFGIPVersionAttendue;
                        break;
                    case Application.CalreLix:
                        // Every CalreLix schema, including those shared with Tortalia, reads the
                        // same GIVersionAttendue property.
                        versionApprouvee = DonnerVersion(versionsApp, "GIVersionAttendue");              
                        break;
                    default:
                        // Applications other than the three above get 0.0.
                        versionApprouvee = new Version();
                        break;
                }

                return versionApprouvee;
            }
        }
    } // class
}
