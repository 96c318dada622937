namespace Obratia.Llm.Router;

/// <summary>
/// The GPU memory the router has booked for its instances: per instance, the MiB it holds on each
/// device. Booking an instance again replaces its earlier booking. The scheduler calls it under its
/// own lock.
/// </summary>
public sealed class GpuReservationLedger
{
    private readonly Dictionary<string, IReadOnlyDictionary<int, int>> _byInstance = [];

    public void Reserve(string instanceId, IReadOnlyDictionary<int, int> mibByGpu) => _byInstance[instanceId] = mibByGpu;

    public void Release(string instanceId) => _byInstance.Remove(instanceId);

    /// <summary>The booked MiB per GPU index, summed over all instances.</summary>
    public IReadOnlyDictionary<int, int> ReservedByGpu()
    {
        var sum = new Dictionary<int, int>();
        foreach (var booking in _byInstance.Values)
        {
            foreach (var (gpu, mib) in booking)
            {
                sum[gpu] = sum.GetValueOrDefault(gpu) + mib;
            }
        }
        return sum;
    }
}
