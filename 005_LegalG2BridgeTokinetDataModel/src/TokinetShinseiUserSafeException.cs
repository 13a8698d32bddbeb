/*
 * Declares an exception type that adds no members beyond the base Exception.
 */
namespace Legal.G2Bridge.Tokinet.DataModel {
    using System;

    public class TokinetShinseiUserSafeException : Exception {
        public TokinetShinseiUserSafeException(string message) : base(message) { }

        /// <summary>
        /// Passes the cause to the base class, where it is kept as InnerException.
        /// </summary>
        public TokinetShinseiUserSafeException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
