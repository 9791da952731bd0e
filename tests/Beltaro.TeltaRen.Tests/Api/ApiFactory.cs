using Microsoft.AspNetCore.Mvc.Testing;
using Program = Beltaro.TeltaRen.Api.Program;

namespace Beltaro.TeltaRen.Tests.Api;

/// <summary>
/// The service as Program.Main builds it, in the Development environment (so a failing job answers
/// with its exception text).
/// </summary>
public class ApiFactory : WebApplicationFactory<Program>;
