/*
 * Represents an operation's outcome as either a Success, which can carry an Entity through
 * Success<T>, or a Failure holding one or more reason strings; ResultKind lets callers branch
 * without type tests.
 */
using System.Collections.Generic;

namespace Obratia.Glimpse.Core
{
    public abstract class CommandResult
    {
        public abstract ResultKind ResultKind { get; }
    }

    public class Success : CommandResult
    {
        public override ResultKind ResultKind => ResultKind.Success;
        /// <summary>
        /// Shared success with no value, so callers need not allocate one each time.
        /// </summary>
        public static readonly Success Instance = new Success();
        /// <summary>
        /// The generic type is inferred from the argument, so Success.From(5) yields a
        /// Success&lt;int&gt;.
        /// </summary>
        public static Success<T> From<T>(T t) => new Success<T>(t);
    }

    public class Success<TEntity> : Success
    {
        public TEntity Entity { get; }

        public Success(TEntity entity)
        {
            Entity = entity;
        }

        /// <summary>
        /// Leaves Entity at default(TEntity), such as null or 0.
        /// </summary>
        public Success()
        {
        }
    }

    public class Failure : CommandResult
    {
        public override ResultKind ResultKind => ResultKind.Failure;
        public IReadOnlyCollection<string> Reason { get; }

        public Failure(string reason)
        {
            // Wraps the single reason in a one-element array so it is read like the multi-reason
            // case.
            Reason = new string[] { reason };
        }
        public Failure(IReadOnlyCollection<string> reasons)
        {
            Reason = reasons;
        }

    }

    public static class FailureExt
    {
        /// <summary>
        /// Joins the reasons with newlines; reasons "a" and "b" give "a\nb".
        /// </summary>
        public static string ReasonConcatenated(this Failure failure) => string.Join('\n', failure.Reason);
    }


}
