// Stand-in for the UnbiasedTime asset-store plugin (not its code): the device's local time.
using System;

public class UnbiasedTime
{
    public static readonly UnbiasedTime Instance = new UnbiasedTime();

    public DateTime Now() => DateTime.Now;
}
