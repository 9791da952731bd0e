    /*
     * Checks a login command's user name and password against the user store and, on a match,
     * returns a JWT token and its expiry from the authentication service. The stored password for
     * the first user with that exact name is passed through Crypto.Desencripta and then compared
     * in fixed time with the submitted one. Any failure throws an Unauthorized AppException.
     */
    using Beltaro.Engine.AspNetCore.Abstraction.Authentication;
    using Beltaro.Engine.AspNetCore.Cryptography;
    using Beltaro.Engine.AspNetCore.Middleware.Error;
    using Beltaro.Engine.Infrastructure.Abstraction.Handler;
    using Beltaro.TeltaRen.Domain.Abstraction.Commands;
    using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
    using Beltaro.TeltaRen.Entity;
    using Beltaro.TeltaRen.Infrastructure.EntityFramework;
    using Beltaro.TeltaRen.Utils.Common;
    using Microsoft.EntityFrameworkCore;
    using System.Linq;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Threading.Tasks;

    namespace Beltaro.TeltaRen.Domain.CommandHandlers
    {
        public class LoginCommandHandler : ICommandHandler<LoginCommand, LoginResult>
        {
            private TeltaRenUserContext _context;
            private IJwtAuthenticationService _jwtAuthenticationService;

            /// <summary>
            /// One message covers both an unknown user and a wrong password, so the response does
            /// not reveal which check failed.
            /// </summary>
            private readonly string _mensagemErro;

            public LoginCommandHandler(Beltaro.TeltaRen.Infrastructure.EntityFramework.TeltaRenUserContext context, IJwtAuthenticationService jwtAuthenticationService)
            {
                _context = context;
                _jwtAuthenticationService = jwtAuthenticationService;
                _mensagemErro = "Usuário ou senha incorretos.";
            }

            public async Task<LoginResult> Handle(LoginCommand request, CancellationToken cancellationToken = default)
            {
                // Projects only the name and password columns; FirstOrDefaultAsync yields null
                // when no name matches.
                var user = await _context.Users
                                                       .Select(i =>
                                                                new
                                                                {
                                                                    i.Usuario,
                                                                    i.Passw
                                                                })
                                                       .FirstOrDefaultAsync(i => i.Usuario == request.Usuario, cancellationToken);

                // Rejects when no user is found, the stored password is blank, Desencripta does
                // not return a string, or the UTF-16 bytes differ. FixedTimeEquals returns false
                // on a length mismatch. The stored value is end-trimmed before decoding, but the
                // submitted one is not.
                if (user == null || string.IsNullOrWhiteSpace(user.Passw) ||
                    !(Crypto.Desencripta(user.Passw.TrimEnd()) is string senha &&
                      CryptographicOperations.FixedTimeEquals(MemoryMarshal.AsBytes(request.Senha.AsSpan()), MemoryMarshal.AsBytes(senha.AsSpan()))))
                {
                    throw new AppException(_mensagemErro, HttpStatusCode.Unauthorized);
                }

                // The token is issued for the name with trailing spaces removed, while the lookup
                // used the name as given.
                Beltaro.Engine.AspNetCore.Abstraction.Model.TokenInfo tokenInfo = _jwtAuthenticationService.GetTokenInfo(request.Usuario.TrimEnd());

                return
                    new LoginResult
                    {
                        Token = tokenInfo.Token,
                        Expiracao = tokenInfo.Expiracao
                    };
            }
        }
    }
