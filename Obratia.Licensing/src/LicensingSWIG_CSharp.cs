/*
 * Declares the integer codes the licensing layer reports. Failures are grouped by family: license
 * loading uses the -1000 range, activation the -2000 range and server calls the -3000 range, so
 * these ranges never overlap, and each of these three enums uses zero for Success.
 */
namespace Obratia.Licensing {
public enum ActivationResult {
  Success = 0,
  ServerNotReachable = -2000,
  OfflineActivationError = -2001,
  UnableToAuthorize = -2002,
  AuthorizeCancelled = -2003,
  InvalidLicenseState = -2004,
  /// <summary>
  /// The name 011 uses for a key the activation refuses (another version of this enum).
  /// </summary>
  InvalidKey = UnableToAuthorize,
}

/// <summary>
/// Only Enabled is positive, zero means not found, and every negative value is a failure.
/// </summary>
public enum EntitlementState {
  Enabled = 1,
  NotFound = 0,
  RequiresRefresh = -1,
  Expired = -2,
  LicenseInvalid = -3,
}

public enum EntityType {
  LicenseKey = 0,
}

/// <summary>
/// Unknown is zero, so a default or unset LicenseState reads as Unknown.
/// </summary>
public enum LicenseState {
  Unknown = 0,
  Valid = 1,
  MachineIDMismatch = 2,
  Corrupt = 3,
  BlackListed = 4,
  FailedTrustVerification = 5,
  RefreshIntervalExpired = 6,
  Deactivated = 7,
  RequiresUpdate = 8,
}

public enum LoadLicenseReturns {
  Success = 0,
  LicenseNotFound = -1000,
  DifferentMachineID = -1001,
}

public enum LoggingLevel {
  Standard = 0,
  Verbose = 1,
}

public enum ServerResult {
  Success = 0,
  EntityNotFound = -3000,
  EntityDeactivated = -3001,
  ActivationLimitExceeded = -3002,
  EntityBlacklisted = -3003,
  HTTPTimeout = -3004,
  HTTPError = -3005,
  MachineIDMismatch = -3006,
  EntitySaleReturned = -3007,
  UnknownFailure = -3999,
}

public enum ValidateEntityResult {
  Valid = 0,
  ContainsUnexpectedCharacter = 1,
  TooFewCharacters = 2,
  TooManyCharacters = 3,
  FailedChecksum = 4,
  /// <summary>
  /// The names 011 uses for the same results (another version of this enum).
  /// </summary>
  UnexpectedCharacter = ContainsUnexpectedCharacter,
  /// <summary>
  /// These aliases share the values 2 and 3 with the longer names, so either name compares equal.
  /// </summary>
  TooShort = TooFewCharacters,
  TooLong = TooManyCharacters,
}

public enum XPathQuery {
  MachineText = 0,
  EndorsementPublicKeyText = 1,
  EndorsementValueText = 2,
  EntitlementPublicKeyText = 3,
  EntitlementValueText = 4,
  LicenseExpiration = 5,
}
}
