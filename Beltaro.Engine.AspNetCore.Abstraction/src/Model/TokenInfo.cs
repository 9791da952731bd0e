/*
 * Carries a token string with its Expiracao time; only Token is required at initialization.
 */
using System;

namespace Beltaro.Engine.AspNetCore.Abstraction.Model
{
    public class TokenInfo
    {
        public required string Token { get; set; }
        public DateTime Expiracao { get; set; }
    }
}
