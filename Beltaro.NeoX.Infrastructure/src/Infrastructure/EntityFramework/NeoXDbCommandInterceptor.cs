/*
 * Rewrites SQL sent through EF Core data readers so that INSERT and UPDATE statements carry a SQL
 * Server change-tracking context. The sync and async reader hooks both pass the text through
 * AddChangeTrackContext before the base class continues. The context comes from the
 * SYS_CHANGE_CONTEXT setting or a fixed hex default.
 */
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Configuration;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.NeoX.Infrastructure.EntityFramework
{
    public class NeoXDbCommandInterceptor : DbCommandInterceptor
    {
        /// <summary>
        /// Fallback used when the setting is missing or fails the hex check.
        /// </summary>
        private const string DefaultChangeContext = "0x4143544956452D53594E432D5558";

        private readonly IConfiguration _configuration;

        public NeoXDbCommandInterceptor(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        {
            command.CommandText = AddChangeTrackContext(command.CommandText);
            return base.ReaderExecuting(command, eventData, result);
        }

        public override ValueTask<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default)
        {
            command.CommandText = AddChangeTrackContext(command.CommandText);
            return base.ReaderExecutingAsync(command, eventData, result, cancellationToken);
        }

        private string AddChangeTrackContext(string commandText)
        {
            if (commandText.Contains("INSERT") || commandText.Contains("UPDATE"))
            {
                var context = _configuration["SYS_CHANGE_CONTEXT"] ?? DefaultChangeContext;
                // The value is placed directly into the SQL text, so only 0x followed by hex
                // digits is accepted; anything else reverts to the default.
                if (!Regex.IsMatch(context, "^0x[0-9A-Fa-f]+$"))
                    context = DefaultChangeContext;
                // With the leading space and the one added at each replacement this yields e.g.
                // ";\r\n  WITH CHANGE_TRACKING_CONTEXT(0x1F) INSERT"; a statement at the very
                // start of the text has no preceding semicolon and stays unchanged.
                string contextChange = $" WITH CHANGE_TRACKING_CONTEXT({context})";

                //TRATAR OS COMANDOS DE SQL GERADOS
                commandText = commandText.Replace(";\r\nINSERT", $";\r\n {contextChange} INSERT");
                // Only a keyword directly after a semicolon followed by CRLF is
                // rewritten; other line endings or layouts pass through unchanged.
                commandText = commandText.Replace(";\r\nUPDATE", $";\r\n {contextChange} UPDATE");
            }
            return commandText;
        }
    }
}
