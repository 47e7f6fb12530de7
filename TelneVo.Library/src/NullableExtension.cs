namespace TelneVo.Library
{
    /// <summary>
    /// Defines the helper methods supporting <see cref="ValueType"/>.
    /// </summary>
    public static class NullableExtension
    {
        #region Public Static Methods

        /// <summary>
        /// Casts to type of <typeparamref name="T"/>, if <paramref name="t"/> is null then returns <paramref name="defaultValue"/>.
        /// </summary>
        /// <typeparam name="T">The specified type.</typeparam>
        /// <param name="t">The specified nullable instance.</param>
        /// <param name="defaultValue">The specified value.</param>
        /// <returns>An instance of <typeparamref name="T"/>.</returns>
        public static T SafeCast<T>(this T? t, T defaultValue = default(T)) where T : struct
        {
            // An empty nullable gives defaultValue. If none is passed, that is default(T), for
            // example 0 for int.
            if (!t.HasValue)
            {
                return defaultValue;
            }

            return t.Value;
        }

        #endregion
    }
}
