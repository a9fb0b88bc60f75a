// Stand-in for AvalonEdit (the WPF text editor component that the suite ships under the name
// Lanlavik.AvalonEdit; no package registry serves it): syntax highlighting. A definition holds named
// colours and a main rule set (spans, which may run over several lines, and rules given by regular
// expressions); the document highlighter applies it to a line and gives the coloured sections, which
// the editor's callers read (the stand-in does not paint them).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;
using Lanlavik.AvalonEdit.Document;
using Lanlavik.AvalonEdit.Rendering;

namespace Lanlavik.AvalonEdit.Highlighting
{
    /// <summary>
    /// Named colour of a highlighting definition.
    /// </summary>
    public class HighlightingColor
    {
        public string Name { get; set; }

        public HighlightingBrush Foreground { get; set; }

        public Color? Background { get; set; }

        public FontWeight? FontWeight { get; set; }

        public FontStyle? FontStyle { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Brush of a highlighting colour.
    /// </summary>
    public abstract class HighlightingBrush
    {
        /// <summary>
        /// Brush to paint with; the context may be null outside a rendering pass.
        /// </summary>
        public abstract Brush GetBrush(ITextRunConstructionContext context);

        /// <summary>
        /// Colour of the brush, null when it has no single colour.
        /// </summary>
        public virtual Color? GetColor(ITextRunConstructionContext context)
        {
            SolidColorBrush solid = GetBrush(context) as SolidColorBrush;
            return solid != null ? (Color?)solid.Color : null;
        }
    }

    /// <summary>
    /// Brush of one colour.
    /// </summary>
    public sealed class SimpleHighlightingBrush : HighlightingBrush
    {
        private readonly SolidColorBrush _brush;

        public SimpleHighlightingBrush(Color color)
        {
            _brush = new SolidColorBrush(color);
            _brush.Freeze();
        }

        public override Brush GetBrush(ITextRunConstructionContext context)
        {
            return _brush;
        }

        public override string ToString()
        {
            return _brush.ToString();
        }
    }

    /// <summary>
    /// Rule: text matched by a regular expression takes a colour.
    /// </summary>
    public class HighlightingRule
    {
        public Regex Regex { get; set; }

        public HighlightingColor Color { get; set; }
    }

    /// <summary>
    /// Span: from a start expression to an end expression (possibly on a later line), in one colour.
    /// </summary>
    public class HighlightingSpan
    {
        public Regex StartExpression { get; set; }

        /// <summary>
        /// End of the span; null ends it with its line.
        /// </summary>
        public Regex EndExpression { get; set; }

        public HighlightingColor SpanColor { get; set; }
    }

    /// <summary>
    /// Set of spans and rules.
    /// </summary>
    public class HighlightingRuleSet
    {
        public HighlightingRuleSet()
        {
            Spans = new List<HighlightingSpan>();
            Rules = new List<HighlightingRule>();
        }

        public string Name { get; set; }

        public IList<HighlightingSpan> Spans { get; private set; }

        public IList<HighlightingRule> Rules { get; private set; }
    }

    /// <summary>
    /// Highlighting definition of a language.
    /// </summary>
    public interface IHighlightingDefinition
    {
        string Name { get; }

        HighlightingRuleSet MainRuleSet { get; }

        IEnumerable<HighlightingColor> NamedHighlightingColors { get; }

        HighlightingColor GetNamedColor(string name);
    }

    internal sealed class HighlightingDefinition : IHighlightingDefinition
    {
        private readonly Dictionary<string, HighlightingColor> _colors = new Dictionary<string, HighlightingColor>(StringComparer.OrdinalIgnoreCase);

        public HighlightingDefinition(string name)
        {
            Name = name;
            MainRuleSet = new HighlightingRuleSet();
        }

        public string Name { get; private set; }

        public HighlightingRuleSet MainRuleSet { get; private set; }

        public IEnumerable<HighlightingColor> NamedHighlightingColors
        {
            get { return _colors.Values; }
        }

        public HighlightingColor GetNamedColor(string name)
        {
            HighlightingColor color;
            return name != null && _colors.TryGetValue(name, out color) ? color : null;
        }

        internal void AddColor(HighlightingColor color)
        {
            _colors[color.Name] = color;
        }
    }

    /// <summary>
    /// Registry of the highlighting definitions by name.
    /// </summary>
    public class HighlightingManager
    {
        private static readonly HighlightingManager _instance = new HighlightingManager();
        private readonly Dictionary<string, IHighlightingDefinition> _definitions = new Dictionary<string, IHighlightingDefinition>(StringComparer.OrdinalIgnoreCase);

        public static HighlightingManager Instance
        {
            get { return _instance; }
        }

        public IHighlightingDefinition GetDefinition(string name)
        {
            IHighlightingDefinition definition;
            return name != null && _definitions.TryGetValue(name, out definition) ? definition : null;
        }

        public void RegisterHighlighting(string name, string[] extensions, IHighlightingDefinition highlighting)
        {
            if (highlighting == null)
            {
                throw new ArgumentNullException("highlighting");
            }
            _definitions[name ?? highlighting.Name] = highlighting;
        }
    }

    /// <summary>
    /// Coloured section of a line.
    /// </summary>
    public class HighlightedSection : ISegment
    {
        public int Offset { get; set; }

        public int Length { get; set; }

        public int EndOffset
        {
            get { return Offset + Length; }
        }

        public HighlightingColor Color { get; set; }
    }

    /// <summary>
    /// Line with its coloured sections.
    /// </summary>
    public class HighlightedLine
    {
        public HighlightedLine(TextDocument document, DocumentLine documentLine)
        {
            Document = document;
            DocumentLine = documentLine;
            Sections = new List<HighlightedSection>();
        }

        public TextDocument Document { get; private set; }

        public DocumentLine DocumentLine { get; private set; }

        public IList<HighlightedSection> Sections { get; private set; }
    }

    /// <summary>
    /// Highlighter of a document.
    /// </summary>
    public interface IHighlighter
    {
        TextDocument Document { get; }

        HighlightedLine HighlightLine(int lineNumber);
    }

    /// <summary>
    /// Applies a highlighting definition to the lines of a document.
    /// </summary>
    public class DocumentHighlighter : IHighlighter
    {
        private readonly IHighlightingDefinition _definition;

        public DocumentHighlighter(TextDocument document, IHighlightingDefinition definition)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }
            Document = document;
            _definition = definition;
        }

        public TextDocument Document { get; private set; }

        /// <summary>
        /// Sections of the 1-based line: the lines before it are read to know whether a span is still open.
        /// </summary>
        public HighlightedLine HighlightLine(int lineNumber)
        {
            HighlightingSpan openSpan = null;
            HighlightedLine result = null;
            for (int number = 1; number <= lineNumber; number++)
            {
                DocumentLine line = Document.GetLineByNumber(number);
                result = new HighlightedLine(Document, line);
                openSpan = HighlightLineText(Document.GetText(line), line.Offset, openSpan, number == lineNumber ? result.Sections : null);
            }
            return result;
        }

        /// <summary>
        /// Colours one line; gives the span still open at its end.
        /// </summary>
        private HighlightingSpan HighlightLineText(string text, int lineOffset, HighlightingSpan openSpan, IList<HighlightedSection> sections)
        {
            HighlightingRuleSet ruleSet = _definition.MainRuleSet;
            int position = 0;
            while (position <= text.Length)
            {
                if (openSpan != null)
                {
                    Match end = openSpan.EndExpression != null ? openSpan.EndExpression.Match(text, position) : null;
                    int spanEnd = end != null && end.Success ? end.Index + end.Length : text.Length;
                    AddSection(sections, lineOffset + position, spanEnd - position, openSpan.SpanColor);
                    position = spanEnd;
                    if (end == null || !end.Success)
                    {
                        return openSpan.EndExpression != null ? openSpan : null;
                    }
                    openSpan = null;
                    continue;
                }

                // The first match from the position wins; at the same index spans come before rules.
                Match best = null;
                HighlightingSpan bestSpan = null;
                HighlightingRule bestRule = null;
                foreach (HighlightingSpan span in ruleSet.Spans)
                {
                    Match m = span.StartExpression.Match(text, position);
                    if (m.Success && m.Length > 0 && (best == null || m.Index < best.Index))
                    {
                        best = m;
                        bestSpan = span;
                    }
                }
                foreach (HighlightingRule rule in ruleSet.Rules)
                {
                    Match m = rule.Regex.Match(text, position);
                    if (m.Success && m.Length > 0 && (best == null || m.Index < best.Index))
                    {
                        best = m;
                        bestSpan = null;
                        bestRule = rule;
                    }
                }
                if (best == null)
                {
                    break;
                }
                if (bestSpan != null)
                {
                    AddSection(sections, lineOffset + best.Index, best.Length, bestSpan.SpanColor);
                    position = best.Index + best.Length;
                    openSpan = bestSpan;
                    if (position >= text.Length && bestSpan.EndExpression == null)
                    {
                        return null;
                    }
                }
                else
                {
                    AddSection(sections, lineOffset + best.Index, best.Length, bestRule.Color);
                    position = best.Index + best.Length;
                }
            }
            return openSpan != null && openSpan.EndExpression != null ? openSpan : null;
        }

        private static void AddSection(IList<HighlightedSection> sections, int offset, int length, HighlightingColor color)
        {
            if (sections == null || length <= 0 || color == null)
            {
                return;
            }
            HighlightedSection last = sections.LastOrDefault();
            // The pieces of one span found step by step make a single section.
            if (last != null && last.Color == color && last.EndOffset == offset)
            {
                last.Length += length;
                return;
            }
            sections.Add(new HighlightedSection { Offset = offset, Length = length, Color = color });
        }
    }
}
