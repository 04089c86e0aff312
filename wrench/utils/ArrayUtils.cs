/*
 * Copies generic lists of ints and doubles into new arrays of the same element type.
 */
using System.Collections.Generic;

namespace wrench.utils
{
    public class ArrayUtils
    {
        public static int[] List2intArray(List<int> list)
        {
            // ToArray copies the elements, so later changes to the list don't affect the returned
            // array.
            return list.ToArray();
        }

        public static double[] ArrayList2doubleArray(List<double> list)
        {
            return list.ToArray();
        }
    }
}
