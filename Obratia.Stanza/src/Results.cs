/*
 * Defines a result hierarchy for operations. Each subclass reports a ResultType value that callers
 * can switch on. Failure and its subclasses carry one or more reason strings, and Locked carries
 * its own reason. SuccessWithPayload adds an entity and NotFound adds an id, while the singleton
 * instances serve outcomes that carry no data.
 */
using System.Collections.Generic;

// Namespace contains short names on purpose.
namespace Obratia.Stanza;

public abstract class Result
{
    public abstract ResultType ResultType { get; }
}

// Success results

public class Success : Result
{
    public static readonly Success Instance = new();

    public override ResultType ResultType => ResultType.Success;
}

public class Failure : Result
{
    public override ResultType ResultType => ResultType.Failure;
    public IReadOnlyCollection<string> Reason { get; }

    public Failure(string reason)
    {
        Reason = new List<string>() { reason }.AsReadOnly();
    }

    /// <summary>
    /// Stores the given collection reference without copying it.
    /// </summary>
    public Failure(IReadOnlyCollection<string> reasons)
    {
        Reason = reasons;
    }
}

public class NotAuthorized : Result
{
    public static readonly NotAuthorized Instance = new();

    public override ResultType ResultType => ResultType.Forbidden;
}

public class Locked : Result
{
    public static readonly Locked Instance = new("This program is read-only until the transcription running on it finishes.");

    public override ResultType ResultType => ResultType.Locked;
    public string Reason { get; }

    public Locked(string reason = "This program is read-only until the transcription running on it finishes.")
    {
        Reason = reason;
    }
}

/// <summary>
/// Still reports ResultType.Success through its base class. The parameterless constructor leaves
/// Entity at its default value.
/// </summary>
public class SuccessWithPayload<TEntity> : Success
{
    // Carry a payload if query was successful

    public TEntity Entity { get; }

    public SuccessWithPayload(TEntity entity)
    {
        Entity = entity;
    }

    public SuccessWithPayload() { }
}

public class NotFound<TEntity> : Failure
{
    public override ResultType ResultType => ResultType.NotFound;
    public string EntityId { get; }
    /// <summary>
    /// Builds its single reason from the type name; for a type named Program and id "7" the reason
    /// reads "Program with Id = 7 not found".
    /// </summary>
    public NotFound(string entityId) : base(typeof(TEntity).Name + " with Id = " + entityId + " not found")
    {
        EntityId = entityId;
    }
}

public class InvalidCommand : Failure
{
    public override ResultType ResultType => ResultType.InvalidCommand;

    public InvalidCommand(string reason) : base(reason) { }
}
