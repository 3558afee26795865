namespace System.Linq
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Contains all <see cref="System.Collections.Generic.IEnumerable{TSource}"/> extensions
    /// </summary>
    public static class IEnumerableExtension
    {
        /// <summary>
        /// Determines the index of element with the specified element in the <para>enumeration</para>
        /// </summary>
        /// <typeparam name="T">The specified type</typeparam>
        /// <param name="enumeration">The list</param>
        /// <param name="element">The elment which should be located</param>
        /// <returns>Returns the index of the element or -1 if element is not contained within the enumeration</returns>
        public static int IndexOf<T>(this IEnumerable<T> enumeration, T element)
        {
            // Linear scan that returns the index of the first match; { 3, 5, 5 }.IndexOf(5) is 1.
            // Null items and elements compare as the default comparer does.
            var index = 0;
            foreach (var item in enumeration)
            {
                if (EqualityComparer<T>.Default.Equals(item, element))
                {
                    return index;
                }

                index++;
            }

            return -1;
        }

        /// <summary>
        /// Execute an action for every item in the enumeration
        /// </summary>
        /// <typeparam name="T">The item type</typeparam>
        /// <param name="enumeration">The enumeration</param>
        /// <param name="action">The action to execute</param>
        public static void ForEach<T>(this IEnumerable<T> enumeration, Action<T> action)
        {
            // Runs at once rather than lazily. An exception from action stops the loop. On a
            // List<T> the instance method List<T>.ForEach is chosen over this extension.
            foreach (var item in enumeration)
            {
                action(item);
            }
        }
    }
}
