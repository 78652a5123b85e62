/*
 * Holds a token string with its issue and expiry times. It can be created empty and filled through
 * setters, or set fully by the three-argument constructor, which does not check that expiry
 * follows issue.
 */
using System;

namespace AlveRen.GarveDor.Services.Dtos.Aggregates.Users
{
    public class AuthenticationToken
    {
        public AuthenticationToken() { }
        public AuthenticationToken(string token, DateTime tokenIssuedTime, DateTime tokenExpireTime)
        {
            Token = token;
            IssuedDateTime = tokenIssuedTime;
            ExpireDateTime = tokenExpireTime;
        }

        public string Token { get; set; }
        public DateTime IssuedDateTime { get; set; }
        public DateTime ExpireDateTime { get; set; }
    }
}
