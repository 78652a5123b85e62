/*
 * Three DomainException subtypes for authentication, authorization and internal errors; only the
 * authentication one carries a structured AuthenticationErrors code, while the other two carry at
 * most a message.
 */
using AlveRen.Domain.SeedWork.Exceptions;
using AlveRen.GarveDor.Domain.Aggregates.Users;

namespace AlveRen.GarveDor.Domain.Exceptions
{
    public class AuthenticationException : DomainException
    {
        /// <summary>
        /// Set only through the constructors, so the code cannot change after the exception is
        /// built.
        /// </summary>
        public AuthenticationErrors ErrorCode { get; private set; }

        public AuthenticationException(AuthenticationErrors errorCode)
        {
            ErrorCode = errorCode;
        }

        public AuthenticationException(AuthenticationErrors errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }
    }

    public class AuthorizationException : DomainException
    {
        public AuthorizationException()
            : base()
        { }

        public AuthorizationException(string message)
            : base(message)
        { }
    }

    public class InternalServerErrorException : DomainException
    {
        public InternalServerErrorException()
            : base()
        { }

        public InternalServerErrorException(string message)
            : base(message)
        { }
    }
}
