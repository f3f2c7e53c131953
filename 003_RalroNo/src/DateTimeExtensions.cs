/*
 * Packs a DateTime into a long whose decimal digits read year, month, day, hour, minute, dropping
 * seconds and smaller units, so larger values are later times.
 */
using System;

public static class DateTimeExtensions
{
    /// <summary>
    /// Преобразуем в длинный тип большей точности
    /// </summary>
    public static long ConvertToLong(this DateTime d)
    {
        // Each field gets two decimal digits above the next one; the L suffix makes the sum use
        // 64-bit arithmetic, because year times 10^8 overflows int.
        return    d.Year *100000000L +        // 9
                d.Month *1000000 +           // 7
                d.Day * 10000 +              // 5
                d.Hour * 100 +               // 3 
                d.Minute;                    // 1
    }



}
