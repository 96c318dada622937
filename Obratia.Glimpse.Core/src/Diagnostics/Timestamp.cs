using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Obratia.Glimpse.Core.Diagnostics
{
    /// <summary>
    /// Represents an immutable timestamp returned by <see cref="Stopwatch.GetTimestamp()"/>.
    /// </summary>
    public readonly struct Timestamp : IEquatable<Timestamp>, IComparable<Timestamp>
    {
        /// <summary>
        /// Raw Stopwatch ticks, not TimeSpan ticks. Equality, ordering and hashing use them
        /// directly. VolatileRead and VolatileWrite reinterpret the struct as this single long, so
        /// it must stay the only field.
        /// </summary>
        private readonly long _ticks;

        /// <summary>
        /// Only Current produces non-default values. default(Timestamp) holds tick 0.
        /// </summary>
        private Timestamp(long ticks) => _ticks = ticks;

        /// <summary>
        /// Crates new instance of <see cref="Timestamp"/> at the current time.
        /// </summary>
        public static Timestamp Current => new Timestamp(Stopwatch.GetTimestamp());

        /// <summary>
        /// Converts Stopwatch ticks to 100 ns TimeSpan ticks in double arithmetic. For example,
        /// with Frequency 1,000,000,000, a count of 5,000 becomes 50 ticks. With Frequency
        /// 10,000,000 the ratio is 1:1.
        /// </summary>
        private static long ToTicks(double duration) => (long)(TimeSpan.TicksPerSecond * duration / Stopwatch.Frequency);

        /// <summary>
        /// Gets a value representing an absolute <see cref="TimeSpan"/> offset from the moment of <see cref="Stopwatch"/> initialization.
        /// </summary>
        public TimeSpan Value => new TimeSpan(ToTicks(_ticks));

        /// <summary>
        /// Gets a value representing a <see cref="TimeSpan"/> for the period from the moment this instance of <see cref="Timestamp"/> was created to the current moment.
        /// </summary>
        public TimeSpan Elapsed => new TimeSpan(ToTicks(Math.Max(0, Stopwatch.GetTimestamp() - _ticks)));

        /// <summary>
        /// Performs an implicit conversion of <see cref="Timestamp"/> to <see cref="TimeSpan"/>.
        /// </summary>
        public static implicit operator TimeSpan(Timestamp stamp) => stamp.Value;

        /// <inheritdoc/>
        public bool Equals(Timestamp other) => _ticks == other._ticks;

        /// <inheritdoc/>
        public int CompareTo(Timestamp other) => _ticks.CompareTo(other._ticks);

        /// <inheritdoc/>
        public override bool Equals(object other) => other is Timestamp stamp && Equals(stamp);

        /// <inheritdoc/>
        public override int GetHashCode() => _ticks.GetHashCode();

        /// <inheritdoc/>
        public override string ToString() => Value.ToString();

        /// <summary>
        /// Determines whether two specified <see cref="Timestamp"/> values are equal.
        /// </summary>
        public static bool operator ==(Timestamp first, Timestamp second) => first._ticks == second._ticks;

        /// <summary>
        /// Determines whether two specified <see cref="Timestamp"/> values are not equal.
        /// </summary>
        public static bool operator !=(Timestamp first, Timestamp second) => first._ticks != second._ticks;

        /// <summary>
        /// Determines whether one specified <see cref="Timestamp"/> is greater than other.
        /// </summary>
        public static bool operator >(Timestamp first, Timestamp second) => first._ticks > second._ticks;

        /// <summary>
        /// Determines whether one specified <see cref="Timestamp"/> is less than other.
        /// </summary>
        public static bool operator <(Timestamp first, Timestamp second) => first._ticks < second._ticks;

        /// <summary>
        /// Determines whether one specified <see cref="Timestamp"/> is greater than or equal to other.
        /// </summary>
        public static bool operator >=(Timestamp first, Timestamp second) => first._ticks >= second._ticks;

        /// <summary>
        /// Determines whether one specified <see cref="Timestamp"/> is less than or equal to other.
        /// </summary>
        public static bool operator <=(Timestamp first, Timestamp second) => first._ticks <= second._ticks;

        /// <summary>
        /// Reads a value from memory location with volatile semantics.
        /// </summary>
        public static Timestamp VolatileRead(ref Timestamp location) => new Timestamp(Volatile.Read(ref Unsafe.As<Timestamp, long>(ref location)));

        /// <summary>
        /// Writes a value to memory location with volatile semantics.
        /// </summary>
        public static void VolatileWrite(ref Timestamp location, Timestamp newValue) => Volatile.Write(ref Unsafe.As<Timestamp, long>(ref location), newValue._ticks);
    }
}
