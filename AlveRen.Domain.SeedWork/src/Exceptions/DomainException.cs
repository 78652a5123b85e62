using System;

#nullable enable

namespace AlveRen.Domain.SeedWork.Exceptions
{
    /// <summary>
    ///     The exception that is thrown when the domain is in wrong state.
    /// </summary>
    public class DomainException : Exception
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="DomainException"/> class.
        /// </summary>
        public DomainException() : base()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="DomainException"/> class.
        /// </summary>
        /// <param name="message">A message explaning the reason of event.</param>
        /// <remarks>
        ///     The content of the <paramref name="message"/> parameter should be understood by end-user.
        /// </remarks>
        public DomainException(string message) : base(message)
        {
        }

        #endregion Constructors
    }
}
