/*
 * Packs a date and time, to the minute, into the digits yyyyMMddHHmm of a long.
 */
using System;

public static class DateTimeExtensions
{
    public static long ConvertToLong(this DateTime d)
    {
        return d.Year * 100000000L + d.Month * 1000000L + d.Day * 10000L + d.Hour * 100L + d.Minute;
    }
}
