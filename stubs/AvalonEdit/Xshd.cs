// Stand-in for AvalonEdit (the WPF text editor component that the suite ships under the name
// Lanlavik.AvalonEdit; no package registry serves it): the XSHD syntax definition files. The loader
// reads the XML (named colours; a rule set of spans, keyword lists and regular-expression rules) into
// the XSHD object model, which callers may change, and turns it into a highlighting definition.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;
using System.Xml;
using System.Xml.Linq;

namespace Lanlavik.AvalonEdit.Highlighting.Xshd
{
    /// <summary>
    /// Element of an XSHD definition.
    /// </summary>
    public abstract class XshdElement
    {
    }

    /// <summary>
    /// Reference to a named element (a colour, a rule set) of a definition.
    /// </summary>
    public struct XshdReference<T> where T : XshdElement
    {
        public XshdReference(string referencedDefinition, string referencedElement)
            : this()
        {
            ReferencedDefinition = referencedDefinition;
            ReferencedElement = referencedElement;
        }

        public string ReferencedDefinition { get; private set; }

        public string ReferencedElement { get; private set; }
    }

    /// <summary>
    /// Named colour.
    /// </summary>
    public class XshdColor : XshdElement
    {
        public string Name { get; set; }

        public Color? Foreground { get; set; }

        public Color? Background { get; set; }

        public FontWeight? FontWeight { get; set; }

        public FontStyle? FontStyle { get; set; }
    }

    /// <summary>
    /// List of words in one colour.
    /// </summary>
    public class XshdKeywords : XshdElement
    {
        public XshdKeywords()
        {
            Words = new List<string>();
        }

        public XshdReference<XshdColor> ColorReference { get; set; }

        public List<string> Words { get; private set; }
    }

    /// <summary>
    /// Regular expression in one colour.
    /// </summary>
    public class XshdRule : XshdElement
    {
        public XshdReference<XshdColor> ColorReference { get; set; }

        public string Regex { get; set; }
    }

    /// <summary>
    /// Span from a start to an end expression.
    /// </summary>
    public class XshdSpan : XshdElement
    {
        public XshdReference<XshdColor> SpanColorReference { get; set; }

        public string BeginRegex { get; set; }

        public string EndRegex { get; set; }

        public bool Multiline { get; set; }
    }

    /// <summary>
    /// Rule set: its spans, keyword lists and rules in order.
    /// </summary>
    public class XshdRuleSet : XshdElement
    {
        public XshdRuleSet()
        {
            Elements = new List<XshdElement>();
        }

        public string Name { get; set; }

        public bool? IgnoreCase { get; set; }

        public IList<XshdElement> Elements { get; private set; }
    }

    /// <summary>
    /// XSHD syntax definition.
    /// </summary>
    public class XshdSyntaxDefinition
    {
        public XshdSyntaxDefinition()
        {
            Elements = new List<XshdElement>();
            Extensions = new List<string>();
        }

        public string Name { get; set; }

        public IList<string> Extensions { get; private set; }

        public IList<XshdElement> Elements { get; private set; }
    }

    /// <summary>
    /// Reads XSHD definitions.
    /// </summary>
    public static class HighlightingLoader
    {
        public static IHighlightingDefinition Load(XmlReader reader, HighlightingManager resolver)
        {
            return Load(LoadXshd(reader), resolver);
        }

        /// <summary>
        /// XSHD object model of the XML.
        /// </summary>
        public static XshdSyntaxDefinition LoadXshd(XmlReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }
            // Unlike AvalonEdit, which checks the XML against its XSHD schema and also reads the
            // older format, this stub parses any root, keeps only Color and RuleSet children by
            // local name, and skips other elements without error.
            XElement root = XElement.Load(reader);
            XshdSyntaxDefinition definition = new XshdSyntaxDefinition { Name = (string)root.Attribute("name") };
            string extensions = (string)root.Attribute("extensions");
            if (!string.IsNullOrEmpty(extensions))
            {
                foreach (string extension in extensions.Split(';'))
                {
                    definition.Extensions.Add(extension);
                }
            }
            foreach (XElement element in root.Elements())
            {
                switch (element.Name.LocalName)
                {
                    case "Color":
                        definition.Elements.Add(ReadColor(element));
                        break;
                    case "RuleSet":
                        definition.Elements.Add(ReadRuleSet(element));
                        break;
                }
            }
            return definition;
        }

        /// <summary>
        /// Highlighting definition of the XSHD object model; its main rule set is the one without a name.
        /// </summary>
        public static IHighlightingDefinition Load(XshdSyntaxDefinition syntaxDefinition, HighlightingManager resolver)
        {
            if (syntaxDefinition == null)
            {
                throw new ArgumentNullException("syntaxDefinition");
            }
            HighlightingDefinition definition = new HighlightingDefinition(syntaxDefinition.Name);
            foreach (XshdColor color in syntaxDefinition.Elements.OfType<XshdColor>())
            {
                definition.AddColor(new HighlightingColor { Name = color.Name, Foreground = color.Foreground.HasValue ? new SimpleHighlightingBrush(color.Foreground.Value) : null, Background = color.Background, FontWeight = color.FontWeight, FontStyle = color.FontStyle });
            }
            // Only this main rule set becomes highlighting here, and other named rule sets are
            // dropped; AvalonEdit builds every rule set of the definition.
            XshdRuleSet main = syntaxDefinition.Elements.OfType<XshdRuleSet>().FirstOrDefault(r => string.IsNullOrEmpty(r.Name))
                ?? syntaxDefinition.Elements.OfType<XshdRuleSet>().FirstOrDefault();
            if (main != null)
            {
                RegexOptions options = RegexOptions.CultureInvariant | (main.IgnoreCase == true ? RegexOptions.IgnoreCase : RegexOptions.None);
                foreach (XshdElement element in main.Elements)
                {
                    XshdSpan span = element as XshdSpan;
                    XshdKeywords keywords = element as XshdKeywords;
                    XshdRule rule = element as XshdRule;
                    if (span != null)
                    {
                        definition.MainRuleSet.Spans.Add(new HighlightingSpan
                        {
                            StartExpression = new Regex(span.BeginRegex, options),
                            EndExpression = span.Multiline && !string.IsNullOrEmpty(span.EndRegex) ? new Regex(span.EndRegex, options) : (string.IsNullOrEmpty(span.EndRegex) ? null : new Regex(span.EndRegex + "|$", options)),
                            SpanColor = GetColor(definition, resolver, span.SpanColorReference)
                        });
                    }
                    else if (keywords != null && keywords.Words.Count > 0)
                    {
                        // Longest words first, so a word is not cut by one of its prefixes.
                        string words = string.Join("|", keywords.Words.OrderByDescending(w => w.Length).Select(Regex.Escape));
                        // Here \b is put around every word list, whereas AvalonEdit leaves it off
                        // beside a word that starts or ends with a non-word character; so in this
                        // stub a keyword such as "#if" cannot match after a space.
                        definition.MainRuleSet.Rules.Add(new HighlightingRule
                        {
                            Regex = new Regex(@"\b(?>" + words + @")\b", options),
                            Color = GetColor(definition, resolver, keywords.ColorReference)
                        });
                    }
                    else if (rule != null)
                    {
                        definition.MainRuleSet.Rules.Add(new HighlightingRule
                        {
                            Regex = new Regex(rule.Regex, options),
                            Color = GetColor(definition, resolver, rule.ColorReference)
                        });
                    }
                }
            }
            return definition;
        }

        private static HighlightingColor GetColor(HighlightingDefinition definition, HighlightingManager resolver, XshdReference<XshdColor> reference)
        {
            if (string.IsNullOrEmpty(reference.ReferencedDefinition) || resolver == null)
            {
                return definition.GetNamedColor(reference.ReferencedElement);
            }
            // A definition that the resolver does not know gives a null colour here, where
            // AvalonEdit's loader throws.
            IHighlightingDefinition other = resolver.GetDefinition(reference.ReferencedDefinition);
            return other != null ? other.GetNamedColor(reference.ReferencedElement) : null;
        }

        /// <summary>
        /// Only a reference by name is read; colour attributes written directly on a Span, Keywords
        /// or Rule are ignored, though AvalonEdit accepts them as an inline colour.
        /// </summary>
        private static XshdReference<XshdColor> ReadColorReference(XElement element, string attributeName)
        {
            string value = (string)element.Attribute(attributeName);
            if (string.IsNullOrEmpty(value))
            {
                return new XshdReference<XshdColor>();
            }
            int slash = value.LastIndexOf('/');
            return slash < 0 ? new XshdReference<XshdColor>(null, value) : new XshdReference<XshdColor>(value.Substring(0, slash), value.Substring(slash + 1));
        }

        private static XshdColor ReadColor(XElement element)
        {
            XshdColor color = new XshdColor { Name = (string)element.Attribute("name") };
            string foreground = (string)element.Attribute("foreground");
            string background = (string)element.Attribute("background");
            string fontWeight = (string)element.Attribute("fontWeight");
            string fontStyle = (string)element.Attribute("fontStyle");
            if (!string.IsNullOrEmpty(foreground))
            {
                color.Foreground = (Color)ColorConverter.ConvertFromString(foreground);
            }
            if (!string.IsNullOrEmpty(background))
            {
                color.Background = (Color)ColorConverter.ConvertFromString(background);
            }
            if (!string.IsNullOrEmpty(fontWeight))
            {
                color.FontWeight = (FontWeight)new FontWeightConverter().ConvertFromInvariantString(fontWeight);
            }
            if (!string.IsNullOrEmpty(fontStyle))
            {
                color.FontStyle = (FontStyle)new FontStyleConverter().ConvertFromInvariantString(fontStyle);
            }
            return color;
        }

        private static XshdRuleSet ReadRuleSet(XElement element)
        {
            XshdRuleSet ruleSet = new XshdRuleSet { Name = (string)element.Attribute("name") };
            string ignoreCase = (string)element.Attribute("ignoreCase");
            if (!string.IsNullOrEmpty(ignoreCase))
            {
                ruleSet.IgnoreCase = bool.Parse(ignoreCase);
            }
            foreach (XElement child in element.Elements())
            {
                switch (child.Name.LocalName)
                {
                    // Only the begin and end expressions, the colour and multiline are read; a
                    // span's nested rule set and its begin and end colours, which AvalonEdit
                    // reads, are ignored.
                    case "Span":
                        XElement begin = child.Elements().FirstOrDefault(e => e.Name.LocalName == "Begin");
                        XElement end = child.Elements().FirstOrDefault(e => e.Name.LocalName == "End");
                        string multiline = (string)child.Attribute("multiline");
                        XshdSpan span = new XshdSpan
                        {
                            SpanColorReference = ReadColorReference(child, "color"),
                            BeginRegex = begin != null ? begin.Value : (string)child.Attribute("begin"),
                            EndRegex = end != null ? end.Value : (string)child.Attribute("end"),
                        };
                        span.Multiline = string.IsNullOrEmpty(multiline) ? false : bool.Parse(multiline);
                        ruleSet.Elements.Add(span);
                        break;
                    case "Keywords":
                        XshdKeywords keywords = new XshdKeywords { ColorReference = ReadColorReference(child, "color") };
                        keywords.Words.AddRange(child.Elements().Where(e => e.Name.LocalName == "Word").Select(e => e.Value));
                        ruleSet.Elements.Add(keywords);
                        break;
                    case "Rule":
                        ruleSet.Elements.Add(new XshdRule { ColorReference = ReadColorReference(child, "color"), Regex = child.Value });
                        break;
                }
            }
            return ruleSet;
        }
    }
}
