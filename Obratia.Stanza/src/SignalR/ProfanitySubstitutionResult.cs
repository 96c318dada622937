/*
 * Carries substitution and caption counts together as one immutable value.
 */
namespace Obratia.Stanza.SignalR;

public record ProfanitySubstitutionResult(int Substitutions, int Captions);
