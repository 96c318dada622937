/*
 * Runs caption paragraphs of a TTML document through a fixed list of rules, then adds missing-time
 * errors on a final check and an error when a paragraph's timing overlaps another. The public
 * entry points resolve ids to wrappers and choose what to check: one paragraph, a list, every
 * paragraph, or a list plus its overlapping neighbours. Each choice is passed to ValidateSingle,
 * which returns one ValidationErrors per paragraph. The overlap test either scans
 * ttml.ParagraphWrappers linearly or asks an OverlapIndex. Batch methods build that index once,
 * past LinearScanLimit paragraphs, or always in ValidateAll, and share it across calls.
 */
using System.Collections.Generic;
using System.Linq;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Profanity;
using Obratia.Stanza.Validation.Rules;

namespace Obratia.Stanza.Validation
{
    public static class TtmlValidation
    {
        /// <summary>
        /// Batch size above which an overlap index or an id dictionary is built instead of repeated
        /// linear scans; at 16 or fewer items the scans are used.
        /// </summary>
        private const int LinearScanLimit = 16;

        /// <summary>
        /// Every paragraph passes through these rules in this order, so its errors come out in this
        /// order. Each rule returns one error or null, and a new rule must fit the Validate
        /// delegate.
        /// </summary>
        private static readonly List<Validate> Rules =
            new List<Validate>
            {
                LineCount.Validate,
                LineLength.Validate,
                Duration.Validate,
                ReadingSpeed.Validate,
                CharacterSet.Validate,
                ProfanityWords.Validate
            };

        public static ValidationErrors ValidateSingle(ParagraphId id, TtmlWrapper ttml, CaptionsConfiguration configuration)
        {
            // First throws when no paragraph has this id. This overload uses the defaults: no
            // final check, overlaps reported, and a linear overlap scan.
            var ttmlParagraph = ttml.ParagraphWrappers.First(p => p.Id == id);
            return ValidateSingle(ttmlParagraph, ttml, configuration);
        }

        public static ValidationErrors ValidateSingle(PElementWrapper ttmlParagraph, TtmlWrapper ttml, CaptionsConfiguration configuration, bool finalCheck = false, bool allowOverlaps = false, OverlapIndex? overlapIndex = null)
        {
            var validationErrors = new ValidationErrors(ttmlParagraph.Id);
            var textLines = TtmlHelper.ExtractTextLines(ttmlParagraph.XElement);
            var duration = TtmlHelper.GetDuration(ttmlParagraph.XElement);
            // One context holds the extracted lines, the duration and the profanity filter chosen
            // by the document's program id, and every rule shares it.
            var context = new ValidationContext(textLines, duration, ttml, ProfanityFilterRegistry.For(ttml?.ProgramId));
            foreach (var validation in Rules)
            {
                var validationError = validation(context, ttmlParagraph.XElement, configuration);
                if (validationError != null)
                    validationErrors.Errors.Add(validationError);
            }

            if (finalCheck)
            {
                // At most one timing error is added: the combined message when both bounds are
                // missing, otherwise the message for whichever single bound is missing.
                if (!(ttmlParagraph.Begin.HasValue || ttmlParagraph.End.HasValue))
                {
                    validationErrors.Errors.Add(new ValidationError(ValidationErrorLevel.Error, "Begin and end time not set.", ValidationErrorType.Caption));
                }
                else if (!ttmlParagraph.Begin.HasValue)
                {
                    validationErrors.Errors.Add(new ValidationError(ValidationErrorLevel.Error, "Begin time not set.", ValidationErrorType.Caption));
                }
                else if (!ttmlParagraph.End.HasValue)
                {
                    validationErrors.Errors.Add(new ValidationError(ValidationErrorLevel.Error, "End time not set.", ValidationErrorType.Caption));
                }
            }

            // With allowOverlaps true, no overlap error is ever produced.
            if (allowOverlaps == false)
            {
                // A null index falls back to the linear scan.
                var overlap = overlapIndex != null ? overlapIndex.HasOverlap(ttmlParagraph) : CheckOverlappingButNotEqual(ttmlParagraph, ttml.ParagraphWrappers);
                if (overlap == true)
                    validationErrors.Errors.Add(new ValidationError(ValidationErrorLevel.Error, "Caption time overlaps another row.", ValidationErrorType.Caption));
            }

            return validationErrors;
        }

        public static bool CheckOverlappingButNotEqual(PElementWrapper paragraph, IEnumerable<PElementWrapper> allParagraphs)
        {
            // Stops at the first paragraph that OverlapIndex.Overlap reports, so the result says
            // nothing about how many overlaps exist.
            foreach (var checkParagraph in allParagraphs)
            {
                if (OverlapIndex.Overlap(paragraph, checkParagraph))
                {
                    return true;
                }
            }

            return false;
        }

        public static List<PElementWrapper> GetOverlappingButNotEqual(PElementWrapper paragraph, IEnumerable<PElementWrapper> allParagraphs)
        {
            var overlaps = new List<PElementWrapper>();
            // Same test as above, but it collects every match in the order of allParagraphs.
            foreach (var checkParagraph in allParagraphs)
            {
                if (OverlapIndex.Overlap(paragraph, checkParagraph))
                {
                    overlaps.Add(checkParagraph);
                }
            }

            return overlaps;
        }

        public static IEnumerable<PElementWrapper> GetOverlaps(IEnumerable<ParagraphId> ids, TtmlWrapper ttml)
        {
            var result = new List<PElementWrapper>();
            foreach (var id in ids)
            {
                // Results are concatenated without removing duplicates, so a paragraph that
                // overlaps two requested ids is returned twice.
                result.AddRange(GetOverlaps(id, ttml));
            }

            return result;
        }

        public static IEnumerable<PElementWrapper> GetOverlaps(ParagraphId id, TtmlWrapper ttml)
        {
            var paragraph = ttml.ParagraphWrappers.First(p => p.Id == id);
            return GetOverlappingButNotEqual(paragraph, ttml.ParagraphWrappers);
        }

        public static IEnumerable<ValidationErrors> Validate(IEnumerable<PElementWrapper> wrappers, TtmlWrapper ttml, CaptionsConfiguration configuration)
        {
            // Up to LinearScanLimit paragraphs the overlap check scans linearly; beyond that an
            // overlap index is built once, when the count is reached.
            OverlapIndex? overlapIndex = null;
            var count = 0;
            foreach (var paragraph in wrappers)
            {
                // The short-circuit stops counting once the index exists. With 20 paragraphs, the
                // first 16 get a null index and scan linearly, the 17th builds the index, and the
                // 17th to 20th use it. As an iterator, nothing runs until the result is
                // enumerated.
                if (overlapIndex == null && ++count > LinearScanLimit)
                    overlapIndex = new OverlapIndex(ttml.ParagraphWrappers);

                yield return ValidateSingle(paragraph, ttml, configuration, false, false, overlapIndex);
            }
        }

        public static IEnumerable<ValidationErrors> Validate(IEnumerable<ParagraphId> ids, TtmlWrapper ttml, CaptionsConfiguration configuration)
        {
            return Validate(FindParagraphs(ids, ttml), ttml, configuration);
        }

        // The overlap index is built once and reused for every paragraph; it is skipped when overlaps are allowed.
        public static IEnumerable<ValidationErrors> ValidateAll(TtmlWrapper ttml, CaptionsConfiguration configuration, bool finalCheck = false, bool allowOverlaps = false)
        {
            // ToList runs every validation now instead of on enumeration.
            var overlapIndex = allowOverlaps ? null : new OverlapIndex(ttml.ParagraphWrappers);
            return ttml.ParagraphWrappers.Select(pw => ValidateSingle(pw, ttml, configuration, finalCheck, allowOverlaps, overlapIndex)).ToList();
        }

        public static IEnumerable<ValidationErrors> ValidateSimilar(PElementWrapper wrapper, TtmlWrapper ttml, CaptionsConfiguration configuration)
        {
            var overlaps = GetOverlappingButNotEqual(wrapper, ttml.ParagraphWrappers);
            // The given paragraph's own result comes last, after the results for its overlapping
            // paragraphs, which Validate produces lazily.
            return Validate(overlaps, ttml, configuration).Append(ValidateSingle(wrapper, ttml, configuration));
        }

        public static IEnumerable<ValidationErrors> ValidateSimilar(ParagraphId id, TtmlWrapper ttml, CaptionsConfiguration configuration)
        {
            var paragraph = ttml.ParagraphWrappers.First(pw => pw.Id == id);
            return ValidateSimilar(paragraph, ttml, configuration);
        }

        public static IEnumerable<ValidationErrors> ValidateSimilar(IEnumerable<PElementWrapper> wrappers, TtmlWrapper ttml, CaptionsConfiguration configuration)
        {
            var paragraphs = wrappers.ToList();
            // The threshold counts only the input paragraphs: 17 inputs build an index over the
            // whole document, while 16 use linear scans.
            var overlapIndex = paragraphs.Count > LinearScanLimit ? new OverlapIndex(ttml.ParagraphWrappers) : null;
            var output = new List<ValidationErrors>();
            foreach (var paragraph in paragraphs)
            {
                var overlaps = overlapIndex != null
                    ? overlapIndex.GetOverlapping(paragraph)
                    : GetOverlappingButNotEqual(paragraph, ttml.ParagraphWrappers);
                // A neighbour that overlaps several inputs is validated and added once per input,
                // so the output can contain repeated paragraphs.
                foreach (var overlap in overlaps)
                {
                    output.Add(ValidateSingle(overlap, ttml, configuration, false, false, overlapIndex));
                }

                output.Add(ValidateSingle(paragraph, ttml, configuration, false, false, overlapIndex));
            }

            return output;
        }

        public static IEnumerable<ValidationErrors> ValidateSimilar(IEnumerable<ParagraphId> ids, TtmlWrapper ttml, CaptionsConfiguration configuration)
        {
            return ValidateSimilar(FindParagraphs(ids, ttml), ttml, configuration);
        }

        private static IEnumerable<PElementWrapper> FindParagraphs(IEnumerable<ParagraphId> ids, TtmlWrapper ttml)
        {
            Dictionary<ParagraphId, PElementWrapper>? byId = null;
            var count = 0;
            foreach (var id in ids)
            {
                // Same lazy threshold as Validate: the id dictionary is built when the 17th id is
                // reached. TryAdd keeps the first paragraph for a repeated id, which matches what
                // First returns.
                if (byId == null && ++count > LinearScanLimit)
                {
                    byId = new Dictionary<ParagraphId, PElementWrapper>();
                    foreach (var paragraph in ttml.ParagraphWrappers)
                        byId.TryAdd(paragraph.Id, paragraph);
                }

                // An id missing from the dictionary falls back to First, which throws for an
                // unknown id.
                yield return byId != null && byId.TryGetValue(id, out var found)
                    ? found
                    : ttml.ParagraphWrappers.First(p => p.Id == id);
            }
        }
    }
}
