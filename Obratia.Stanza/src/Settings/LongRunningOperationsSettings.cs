/*
 * Holds one setting for long-running operations, DeleteAfter, which defaults to three days.
 */
using System;

namespace Obratia.Stanza.Settings
{
  public class LongRunningOperationsSettings
  {
    public static LongRunningOperationsSettings Default()
    {
      return new LongRunningOperationsSettings();
    }

    public TimeSpan DeleteAfter { get; set; } = TimeSpan.FromDays(3);
  }
}
