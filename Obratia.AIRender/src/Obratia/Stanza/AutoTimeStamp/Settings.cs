/*
 * Holds fixed tuning constants: insertion, deletion and substitution penalties, a gap-closure
 * limit, a substitution confidence penalty, and minimum duration and confidence.
 */
using System.Text.Json;

namespace Obratia.Stanza.AutoTimeStamp;
public class Settings
{
    public const float InsertionPenalty = 0.9f;
    public const float DeletionPenalty = 1.0f;
    public const float SubstitutionPenalty = 1.1f;

    public const float MaxGapClosure = 1.0f;

    public const float SubstitutionConfidencePenalty = 0.5f;

    public const float MinDuration = 0.2f;

    public const float MinConfidence = 0.7f;
}
