/*
 * Supplies the current UTC time, read live from the system clock until SetDateTime pins every
 * later read to one fixed value.
 */
using System;
using Intel.DSA.CommonCore.Interfaces;

namespace Intel.DSA.CommonCore.Controllers.Computer;

public class Time : ITime
{
    public void SetDateTime(DateTime utcNow)
    {
        this._currentUtcTime = () => utcNow;
    }

    public DateTime UtcNow => this._currentUtcTime.Invoke();

    private Func<DateTime> _currentUtcTime = () => DateTime.UtcNow;
}
