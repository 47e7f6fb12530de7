using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Linq;

namespace TelneVo.Library
{
    public static class ArrayExtension
    {
        /// <summary>
        /// Create the deep-cloned instance from a source array
        /// </summary>
        public static T[] DeepClone<T>(this T[] arr)
        {
            // The round trip through a binary stream copies the whole object graph, not just the
            // array, so every element type must be serializable or Serialize throws.
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter { Context = new StreamingContext(StreamingContextStates.Clone) };
                formatter.Serialize(ms, arr); // Serialize the described array
                // Rewind so Deserialize reads from the start of what was just written.
                ms.Position = 0;

                return (T[])formatter.Deserialize(ms); // Deserialize it into the target array
            }
        }

        /// <summary>
        /// Fill the target value to the entire array
        /// </summary>
        public static void Fill<T>(this T[] arr, T value)
            { for (int i = 0; i < arr.Length; i++) arr[i] = value; }

        /// <summary>
        /// The row index is used as given. Columns are offset by the lower bound of dimension 1,
        /// and the result length equals that dimension's length.
        /// </summary>
        public static T[] CopyRow<T>(this T[,] arr, int row)
        {
            var index = arr.GetLowerBound(1);
            var result = new T[arr.GetLength(1)];
            for (var i = 0; i < result.Length; i++)
                result[i] = arr[row, i + index];
            return result;
        }

    }
}
