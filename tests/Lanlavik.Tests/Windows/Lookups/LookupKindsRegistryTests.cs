/*
 * Checks the lookup-kind registry named by the library's assembly attribute. The first test checks
 * that the registry file is compiled into the resources, that each entry's key matches its Id, and
 * that the types it names resolve. The second test scans source and view files for lookup
 * identifiers and requires an entry for each one. Both tests locate the repository root through
 * Racine and the registry path through CheminRegistre.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Lanlavik.Windows.Lookups.Internal.LookupKinds;
using Xunit;

namespace Lanlavik.Tests.Windows.Lookups
{
    public class LookupKindsRegistryTests
    {
        private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        // Identifiants que le code nomme sans que leurs valeurs existent dans l'arbre (README).
        private static readonly string[] SansEntree = { "CO.TransfPS.RemonterDocuments", "CO.TransfPS.SauvegardeDocuments" };

        /// <summary>
        /// Walks up from the test output folder until it finds the folder holding Lanlavik.sln; if
        /// none does, Parent becomes null and the next check throws a NullReferenceException.
        /// </summary>
        private static string Racine()
        {
            var dossier = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dossier.FullName, "Lanlavik.sln")))
            {
                dossier = dossier.Parent;
            }
            return dossier.FullName;
        }

        private static string CheminRegistre()
        {
            var attributs = typeof(InitializerLookupAttribute).Assembly.GetCustomAttributes(typeof(InitializerLookupAttribute), false);
            // Assert.Single fails unless exactly one attribute is present; its path is relative to
            // the repository root and serves as both file path and resource key.
            return ((InitializerLookupAttribute)Assert.Single(attributs)).RessourcePath;
        }

        // Le démarrage enregistre le dictionnaire que nomme l'attribut de la bibliothèque : la page compilée
        // est dans ses ressources, chaque entrée a pour clé son identifiant et désigne des types qui existent,
        // avec ce que son type de lookup demande (module, énumération, contrôle ou descripteur).
        [Fact]
        public void Registre_EstUnePageDeLaBibliothequeDontLesEntreesDesignentDesTypesExistants()
        {
            var assembly = typeof(InitializerLookupAttribute).Assembly;
            string chemin = CheminRegistre();
            using (var ressources = new ResourceReader(assembly.GetManifestResourceStream("Lanlavik.g.resources")))
            {
                // Compiled pages sit in g.resources under lowercase keys ending in .baml, so
                // "Lookups/Kinds.xaml" is looked up as "lookups/kinds.baml".
                string cle = Path.ChangeExtension(chemin, ".baml").ToLowerInvariant();
                Assert.Contains(cle, ressources.Cast<DictionaryEntry>().Select(e => (string)e.Key));
            }

            XElement racine = XDocument.Load(Path.Combine(Racine(), chemin)).Root;
            // Turns "{x:Type l:Foo}" into a full type name: prefix l resolves through the root's
            // xmlns declarations, so xmlns:l="clr-namespace:A.B" gives "A.B.Foo".
            Func<string, string> nom = valeur =>
            {
                Match m = Regex.Match(valeur, @"^\{x:Type (\w+):(\w+)\}$");
                return racine.GetNamespaceOfPrefix(m.Groups[1].Value).NamespaceName.Substring("clr-namespace:".Length) + "." + m.Groups[2].Value;
            };
            Func<string, bool> existe = valeur =>
            {
                try
                {
                    return assembly.GetType(nom(valeur), false) != null;
                }
                catch (FileNotFoundException)
                {
                    // Le type est là ; l'assemblage WPF dont il dérive ne l'est pas sous Mono.
                    return true;
                }
            };
            var entrees = racine.Elements().ToList();
            Assert.NotEmpty(entrees);
            foreach (XElement entree in entrees)
            {
                string id = (string)entree.Attribute(Xaml + "Key");
                Assert.Equal(id, (string)entree.Attribute("Id"));
                var module = (string)entree.Attribute("ModuleType");
                switch (entree.Name.LocalName)
                {
                    case "EnumLookupKind":
                        // With a ModuleType, only that module is checked; otherwise GetType with
                        // throwOnError true throws on a missing EnumType, and the type must be an
                        // enum.
                        Assert.True(module != null ? existe(module) : assembly.GetType(nom((string)entree.Attribute("EnumType")), true).IsEnum, id);
                        break;
                    case "ExternalLookupKind":
                        Assert.True(existe(module), id);
                        break;
                    case "UILookupKind":
                        var controle = (string)entree.Attribute("UserControlType");
                        // A UI kind needs its module, plus either an existing UserControlType or
                        // at least one child element.
                        Assert.True(existe(module) && (controle != null ? existe(controle) : entree.Elements().Any()), id);
                        break;
                    default:
                        // Any other element kind fails the test, naming the entry and its element.
                        throw new InvalidOperationException(id + " : " + entree.Name.LocalName);
                }
            }
        }

        // Chaque identifiant que le code passe au registre (GetKind, KindId, LookupKind, LookupAction, constantes
        // KIND..., propriétés LookupKind...) et chaque Kind="ID" ou LookupKind="ID" d'une vue a son entrée.
        [Fact]
        public void ChaqueIdentifiantNommeParLeCodeOuParUneVue_ASonEntree()
        {
            string racine = Racine();
            var cles = new HashSet<string>(XDocument.Load(Path.Combine(racine, CheminRegistre())).Root.Elements()
                .Select(e => (string)e.Attribute(Xaml + "Key")));
            // Captures the quoted literal after GetKind(, KindId =, LookupKind =, LookupAction(,
            // KIND... =, or a LookupKind... getter returning it, even past // comment lines; an
            // "id=" prefix is dropped and capture stops at a quote or semicolon, so
            // LookupAction("id=CO.Bar;x") yields CO.Bar.
            var code = new Regex(@"(?:GetKind\(|KindId\s*=\s*|LookupKind\s*=\s*|LookupAction\(|KIND\w*\s*=\s*|LookupKind\w*\s*\{(?:\s*//[^\n]*)*\s*get\s*\{\s*return\s+)""(?:id=)?([^"";]+)");
            // Needs whitespace before Kind or LookupKind; values containing "{" (bindings or
            // markup extensions) are skipped.
            var vue = new Regex(@"\s(?:Lookup)?Kind=""([^""{]+)""");
            var nommes = new SortedSet<string>();
            foreach (string fichier in Directory.EnumerateFiles(racine, "*.*", SearchOption.AllDirectories)
                .Where(f => Regex.IsMatch(Path.GetFileName(f), @"^[^.].*\.(cs|xaml)$") && f.Substring(racine.Length).StartsWith(Path.DirectorySeparatorChar + "0")))
            {
                Regex motif = fichier.EndsWith(".cs") ? code : vue;
                foreach (Match m in motif.Matches(File.ReadAllText(fichier)))
                {
                    nommes.Add(m.Groups[1].Value);
                }
            }
            // A floor of more than 100 makes the test fail if the patterns stop matching anything.
            Assert.True(nommes.Count > 100);
            // Fails on any named identifier that lacks a key and is not listed in SansEntree.
            Assert.DoesNotContain(nommes, id => !cles.Contains(id) && !SansEntree.Contains(id));
        }
    }
}
