#nullable enable

namespace AlveRen.Domain.SeedWork.Exceptions
{

    /// <summary>
    ///     The exception that is thrown when an entity is requested but is not existed in the storage.
    /// </summary>
    public class EntityNotFoundException : DomainException
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="EntityNotFoundException"/> class.
        /// </summary>
        public EntityNotFoundException() : base()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="EntityNotFoundException"/> class.
        /// </summary>
        /// <param name="message">A message explanation the reasont of an event.</param>
        /// <remarks>
        ///     The content of the <paramref name="message"/> parameter should be understood by end-user.
        /// </remarks>
        public EntityNotFoundException(string message) : base(message)
        {
        }

        #endregion Constructors
    }
}
