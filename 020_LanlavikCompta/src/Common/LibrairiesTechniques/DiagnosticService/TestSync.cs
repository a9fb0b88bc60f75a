/*
 * Blocks a load-test client until enough clients have reached a rendezvous described in
 * tests.config. ReadConfigAndCreateFile parses the file through ReadConfiguration, ReadTests and
 * ReadSynchroRdv, fills a missing Id with the user name, then drops an empty marker file named
 * after that Id in the shared folder. The wait methods then poll that folder every 100 ms until
 * its file count reaches the release threshold or the timeout passes. The forcing variant can top
 * up the folder with dummy files, so clients still counting that folder see the threshold reached.
 * The XML helpers read forward only, and each child callback must consume its element.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Diagnostics;
using System.Globalization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.DiagnosticService
{
    /// <summary>
    /// Classe permettant de synchroniser les clients lors du lancement d'un test de charge. On synchronise sur un RDV Setting
    /// </summary>
    public static class TestSync
    {
        /// <summary>
        /// Root of the parsed configuration; SynchroRdv stays null when the file is missing, its
        /// root is not tests, or no element is named after the config id.
        /// </summary>
        private class Tests
        {
            public SynchroRdv SynchroRdv {get; set;}
        }

        private class SynchroRdv
        {
            public SynchroRdv()
            {
                // With no timeout element, the wait loops can only end once the threshold is
                // reached, since Elapsed never reaches MaxValue.
                Timeout = TimeSpan.MaxValue;
            }

            public string Id { get; set; }

            public int ReleaseThreshold { get; set; }

            /// <summary>
            /// Cette variable lit et convertit la valeur, en secondes, du Timeout en TimeSpan.
            /// </summary>
            public TimeSpan Timeout { get; set; }
            /// <summary>
            ///  Dossier Synchro 
            /// </summary>
            public string SharedFolder { get; set; }

            /// <summary>
            /// Forcer l'ouverture des RDVs au bout du Timeout (cree des fichiers vides dans le dossier partage)
            /// </summary>
            public int ForceRelease { get; set; }
        }

        /// <summary>
        /// Attendre les autres
        /// </summary>
        /// <param name="configid">Identifiant de synchronisation.</param>
        public static void WaitForOtherClients(string configid)
        {
            Tests config = ReadConfigAndCreateFile(configid);

            // An empty Tests from a missing or unmatched config makes the wait return at once; the
            // Id test seldom fires because UseUserName has already filled Id.
            if (config.SynchroRdv == null || config.SynchroRdv.Id.IsNullOrEmpty())
                return;
            //Redemarre la mesure de l'interval de temps 
            Stopwatch stopWatch = Stopwatch.StartNew();

            while (stopWatch.Elapsed < config?.SynchroRdv?.Timeout)
            {
                // Every file in the folder counts, this client's own marker included; e.g.
                // threshold 5 with 4 other markers plus ours releases immediately.
                if (Directory.EnumerateFiles(config.SynchroRdv.SharedFolder).Count() >= config.SynchroRdv.ReleaseThreshold)
                {
                   return;
                }

                Thread.Sleep(100);
            }
            //Stop attendre max
        }

        /// <summary>
        /// Attendre les autres mais sortir si Timeout est depassé pour creer les fichiers vides. (cree des fichiers vides dans le dossier partage)
        /// </summary>
        /// <param name="configid">Identifiant de synchronisation.</param>
        public static void WaitForOtherClientsWithForce(string configid)
        {
            Tests config = ReadConfigAndCreateFile(configid);

            if (config.SynchroRdv == null || config.SynchroRdv.Id.IsNullOrEmpty())
                return;
            // Records whether the loop ended on the threshold rather than on the timeout, since
            // only the timeout path may force files.
            bool isReleaseThresholdReached = false; 
            //Redemarre la mesure de l'interval de temps 
            Stopwatch stopWatch = Stopwatch.StartNew();

            while (stopWatch.Elapsed < config?.SynchroRdv?.Timeout)
            {
                if (Directory.EnumerateFiles(config.SynchroRdv.SharedFolder).Count() >= config.SynchroRdv.ReleaseThreshold)
                {
                    isReleaseThresholdReached = true;
                    break;
                }
                Thread.Sleep(100);
            }
            //Stop attendre max
            if ( config?.SynchroRdv?.ForceRelease == 1 && (!isReleaseThresholdReached))
            {
                CreateAdditionalFiles(config.SynchroRdv);
            }
        }

        private static void CreateAdditionalFiles(SynchroRdv synchroRdv)
        {
            // Creates only the shortfall: threshold 10 with 7 files present gives 3 files named
            // Id_0, Id_1, Id_2; a count at or above the threshold gives zero or less and the loop
            // does nothing.
            int filesToCreate = synchroRdv.ReleaseThreshold - Directory.EnumerateFiles(synchroRdv.SharedFolder).Count();
            for (int i = 0; i < filesToCreate; i++)
            {
                using (File.Create(Path.Combine(synchroRdv.SharedFolder, synchroRdv.Id + "_" + i.ToString(CultureInfo.InvariantCulture)))) { }
            }
        }

        private static Tests ReadConfigAndCreateFile(string configId)
        {
            string configFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tests.config");
            if (!File.Exists(configFile))
                return new Tests();

            Tests configuration = ReadConfiguration(configFile, configId);
            if (configuration == null)
                return new Tests();

            // Runs before the marker is created so the marker gets a non-empty name when the
            // config left id blank.
            UseUserName(configuration);

            if (configuration.SynchroRdv != null)
            {
                // This empty file is the client's arrival marker; it is what every waiting client
                // counts in the shared folder.
                using (File.Create(Path.Combine(configuration.SynchroRdv.SharedFolder, configuration.SynchroRdv.Id))) { }
            }

            return configuration;
        }

        private static Tests ReadConfiguration(string file, string configid)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            settings.IgnoreComments = true;
            using (var r = XmlReader.Create(file, settings))
            {
                // Steps over an optional XML declaration so the next node is the root; any root
                // other than tests yields null.
                r.Read();
                if (r.NodeType == XmlNodeType.XmlDeclaration)
                    r.Read();

                // tests
                if (r.NodeType == XmlNodeType.Element && r.Name.Equals("tests"))
                {
                    return ReadTests(r, configid);
                }
            }
            return null;
        }

        private static void UseUserName(Tests config)
        {
            if (config != null)
            {
                if (config.SynchroRdv != null)
                {
                    // auto initialize for the next step
                    if (string.IsNullOrEmpty(config.SynchroRdv.Id))
                        config.SynchroRdv.Id = Environment.UserName;
                }

            }
        }


        private static Tests ReadTests(XmlReader r, string configid)
        {
            var res = new Tests();

            ReadChildren(r, () =>
            {
                // Only the element whose local name equals configid, compared case-sensitively, is
                // parsed; the others are skipped, so one file can hold rendezvous for several ids.
                if (r.LocalName.Equals(configid))
                {
                    res.SynchroRdv = ReadSynchroRdv(r);
                }
                else
                {
                    SkipElement(r);
                }
            });

            return res;
        }

        private static SynchroRdv ReadSynchroRdv(XmlReader r)
        {
            var res = new SynchroRdv();

            ReadChildren(r, () =>
            {
                if (r.LocalName.Equals("id"))
                {
                    res.Id = r.ReadElementContentAsString();
                }
                else if (r.LocalName.Equals("release_threshold"))
                {
                    res.ReleaseThreshold = r.ReadElementContentAsInt();
                }
                else if (r.LocalName.Equals("shared_folder"))
                {
                    res.SharedFolder = r.ReadElementContentAsString();
                }
                else if (r.LocalName.Equals("timeout"))
                {
                    // The timeout element holds whole seconds, e.g. 30 becomes a 30-second
                    // TimeSpan.
                    res.Timeout = TimeSpan.FromSeconds(r.ReadElementContentAsInt());
                }
                else if (r.LocalName.Equals("force_release"))
                {
                    // Only the value 1 enables forcing in WaitForOtherClientsWithForce; any other
                    // value leaves the folder untouched.
                    res.ForceRelease = r.ReadElementContentAsInt();
                }
                else
                {
                    SkipElement(r);
                }
            });



            return res;
        }

        /// <summary>
        /// Expects the reader on the parent element or one of its attributes and leaves it after
        /// the parent's end tag. Each callback must move past the current element, by a
        /// ReadElementContentAs call or SkipElement, or the loop never advances.
        /// </summary>
        public static void ReadChildren(XmlReader r, Action child)
        {
            if (r.NodeType == XmlNodeType.Attribute) r.MoveToElement();
            var isEmpty = r.IsEmptyElement;
            r.ReadStartElement();
            // An empty element such as <x/> has no end tag, so returning here avoids a
            // ReadEndElement that would fail or consume the next node.
            if (isEmpty) return;
            while (r.NodeType != XmlNodeType.EndElement)
            {
                if (r.NodeType == XmlNodeType.Element)
                {
                    child();
                }
                else
                {
                    r.Skip();
                }
            }
            r.ReadEndElement();
        }

        /// <summary>
        /// Same walk as ReadChildren, but text nodes also go to the callback, which must then
        /// consume them itself.
        /// </summary>
        public static void ReadChildren2(XmlReader r, Action child)
        {
            if (r.NodeType == XmlNodeType.Attribute) r.MoveToElement();
            var isEmpty = r.IsEmptyElement;
            r.ReadStartElement();
            if (isEmpty) return;
            while (r.NodeType != XmlNodeType.EndElement)
            {
                if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Text)
                {
                    child();
                }
                else
                {
                    r.Skip();
                }
            }
            r.ReadEndElement();
        }

        public static void SkipElement(XmlReader r)
        {
            // Recursion through nested elements consumes an unknown element whole, whatever its
            // depth.
            ReadChildren(r, () => SkipElement(r));
        }
    }
}
