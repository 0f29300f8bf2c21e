/*
 * Overwrites each element in place with a value computed from its index and returns the same
 * array.
 */
using System;

namespace MyApp.Extensions
{
    public static class ArrayExtension
    {
        public static T[] Fill<T>(this T[] array, Func<int, T> valueCreator)
        {
            for (var i = 0; i < array.Length; i++)
            {
                array[i] = valueCreator(i);
            }
            return array;
        }
    }
}
