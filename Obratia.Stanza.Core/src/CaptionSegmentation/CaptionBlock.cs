/*
 * Models caption output as a block of lines, each line being a run of atoms, and derives text,
 * width, timing and speaker from the atoms each time they are read rather than storing them.
 * CaptionBlock gets its values from its lines, and each line uses the shared AtomText helpers, so
 * line text and line width follow the same separator rule.
 */
namespace Obratia.Stanza.CaptionSegmentation
{
    using System.Collections.Generic;
    using System.Linq;

    public sealed class CaptionLine
    {
        public CaptionLine(IReadOnlyList<Atom> atoms, int firstAtomIndex = 0)
        {
            this.Atoms = atoms;
            this.FirstAtomIndex = firstAtomIndex;
        }

        public IReadOnlyList<Atom> Atoms { get; }

        public int FirstAtomIndex { get; }

        public string Text => AtomText.Join(this.Atoms);

        public int Width => AtomText.Width(this.Atoms);

        /// <summary>
        /// Timing skips atoms without a value: StartTime is the first non-null start and EndTime
        /// the last non-null end. Both are null when no atom has a value.
        /// </summary>
        public float? StartTime => this.Atoms.Select(a => a.StartTime).FirstOrDefault(t => t.HasValue);

        public float? EndTime => this.Atoms.Reverse().Select(a => a.EndTime).FirstOrDefault(t => t.HasValue);

        /// <summary>
        /// The speaker comes from the first atom with a non-empty speaker, so null and empty
        /// strings both count as absent.
        /// </summary>
        public string? Speaker => this.Atoms.Select(a => a.Speaker).FirstOrDefault(s => !string.IsNullOrEmpty(s));

        public override string ToString() => this.Text;
    }

    public sealed class CaptionBlock
    {
        public CaptionBlock(IReadOnlyList<CaptionLine> lines)
        {
            this.Lines = lines;
        }

        public IReadOnlyList<CaptionLine> Lines { get; }

        public IEnumerable<Atom> Atoms => this.Lines.SelectMany(l => l.Atoms);

        public string Text => string.Join("\n", this.Lines.Select(l => l.Text));

        public float? StartTime => this.Lines.Select(l => l.StartTime).FirstOrDefault(t => t.HasValue);

        public float? EndTime => this.Lines.Reverse().Select(l => l.EndTime).FirstOrDefault(t => t.HasValue);

        /// <summary>
        /// There is one entry per line, in line order, with null where a line has no speaker. The
        /// list is rebuilt on every read.
        /// </summary>
        public IReadOnlyList<string?> LineSpeakers => this.Lines.Select(l => l.Speaker).ToList();

        public override string ToString() => this.Text;
    }

    internal static class AtomText
    {
        public static string Join(IReadOnlyList<Atom> atoms)
        {
            if (atoms.Count == 0)
            {
                return string.Empty;
            }

            // Each atom's separator goes after it; the last atom's is never emitted, so the text
            // never ends with a separator.
            var builder = new System.Text.StringBuilder(atoms[0].Text);
            for (var i = 1; i < atoms.Count; i++)
            {
                builder.Append(atoms[i - 1].Separator).Append(atoms[i].Text);
            }

            return builder.ToString();
        }

        public static int Width(IReadOnlyList<Atom> atoms)
        {
            if (atoms.Count == 0)
            {
                return 0;
            }

            // Width counts separators the same way Join does: none after the last atom,
            // WidthWithSeparator for the rest, so Width matches the joined text.
            var total = atoms[atoms.Count - 1].Width;
            // For atoms A, B and C, the total is C.Width + A.WidthWithSeparator +
            // B.WidthWithSeparator.
            for (var i = 1; i < atoms.Count; i++)
            {
                total += atoms[i - 1].WidthWithSeparator;
            }

            return total;
        }
    }
}
