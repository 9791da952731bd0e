/*
 * Finds the sequence records of one document type for a given id, narrowed by branch and by
 * sequence id when the sample entity carries positive values for them. It builds raw SQL whose
 * clauses and parameters both depend on those two optional values, then runs it to get only the
 * matching ids. It reloads the full entities for those ids with their sequence and document-type
 * navigations. The most specific rows come first.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using System.Text;

namespace Beltaro.NeoX.Domain.CommandHandlers;

public partial class AddNotaFiscalEntradaCommandHandler : ICommandHandler<AddNotaFiscalEntradaCommand, LnfNotaFiscalEntrada>
{
    /// <summary>
    /// Reads IdDocumentoSequencialNavigation.IdDocumentoTipo from the argument, so that navigation
    /// must be loaded. Returns an empty list when no row matches.
    /// </summary>
    private List<MvdDocumentoSequencialMelravia> GetListaMvdDocumentoSequencialMelravia(MvdDocumentoSequencialMelravia mvdDocumentoSequencialMelravia)
    {
        var sb = new StringBuilder();
        var sqlParams = Array.Empty<SqlParameter>();

        // The base query always filters by id and document type. The optional fragments below are
        // appended after it, and the trailing space keeps each added AND apart from the text
        // before it.
        sb.Append(@"SELECT [Extent1].[ID_DOCUMENTO_SEQUENCIAL_MELRAVIA]
                                   FROM  [LX_MVD].[MVD_DOCUMENTO_SEQUENCIAL_MELRAVIA] AS [Extent1]
                                  INNER JOIN [LX_MVD].[MVD_DOCUMENTO_SEQUENCIAL] AS [Extent2] ON [Extent1].[ID_DOCUMENTO_SEQUENCIAL] = [Extent2].[ID_DOCUMENTO_SEQUENCIAL]
                                  WHERE ([Extent1].[ID_BELTARO] = @idBeltaro) AND ([Extent2].[ID_DOCUMENTO_TIPO] = @documentoTipo) ");

        // The filter applies only for a positive branch id. Even then, rows with a null branch
        // still match, so a request for branch 3 returns rows for branch 3 and rows with no
        // branch. A null or zero branch id leaves the branch unfiltered.
        if (mvdDocumentoSequencialMelravia.IdFilialPfj is { } && mvdDocumentoSequencialMelravia.IdFilialPfj > 0)
            sb.Append(@"AND (([Extent1].[ID_FILIAL_PFJ] = @idFilialPfj) 
	                                 OR (([Extent1].[ID_FILIAL_PFJ] IS NULL) AND (@idFilialPfj IS NULL)) OR ([Extent1].[ID_FILIAL_PFJ] IS NULL)) ");

        // Same matching as the branch clause: a positive sequence id matches its own rows plus
        // rows whose sequence id is null.
        if (mvdDocumentoSequencialMelravia.IdMelraviaSequencial is { } && mvdDocumentoSequencialMelravia.IdMelraviaSequencial > 0)
            sb.Append(@"AND (([Extent1].[ID_MELRAVIA_SEQUENCIAL] = @idMelravia) 
	                                 OR (([Extent1].[ID_MELRAVIA_SEQUENCIAL] IS NULL) AND (@idMelravia IS NULL)) 
                                     OR ([Extent1].[ID_MELRAVIA_SEQUENCIAL] IS NULL))");

        // Each parameter set matches the clauses appended above, because the SQL names
        // @idFilialPfj or @idMelravia only when its clause was added.
        if (mvdDocumentoSequencialMelravia.IdFilialPfj is { } && mvdDocumentoSequencialMelravia.IdFilialPfj > 0 && mvdDocumentoSequencialMelravia.IdMelraviaSequencial is { } && mvdDocumentoSequencialMelravia.IdMelraviaSequencial > 0)
            sqlParams = [new SqlParameter("@documentoTipo", mvdDocumentoSequencialMelravia.IdDocumentoSequencialNavigation.IdDocumentoTipo),
                         new SqlParameter("@idBeltaro", mvdDocumentoSequencialMelravia.IdBeltaro),
                         new SqlParameter("@idFilialPfj", mvdDocumentoSequencialMelravia.IdFilialPfj),
                         new SqlParameter("@idMelravia", mvdDocumentoSequencialMelravia.IdMelraviaSequencial)];
        else if (mvdDocumentoSequencialMelravia.IdFilialPfj is { } && mvdDocumentoSequencialMelravia.IdFilialPfj > 0)
            sqlParams = [new SqlParameter("@documentoTipo", mvdDocumentoSequencialMelravia.IdDocumentoSequencialNavigation.IdDocumentoTipo),
                         new SqlParameter("@idBeltaro", mvdDocumentoSequencialMelravia.IdBeltaro),
                         new SqlParameter("@idFilialPfj", mvdDocumentoSequencialMelravia.IdFilialPfj)];
        else if (mvdDocumentoSequencialMelravia.IdMelraviaSequencial is { } && mvdDocumentoSequencialMelravia.IdMelraviaSequencial > 0)
            sqlParams = [new SqlParameter("@documentoTipo", mvdDocumentoSequencialMelravia.IdDocumentoSequencialNavigation.IdDocumentoTipo),
                         new SqlParameter("@idBeltaro", mvdDocumentoSequencialMelravia.IdBeltaro),
                         new SqlParameter("@idMelravia", mvdDocumentoSequencialMelravia.IdMelraviaSequencial)];
        else
            sqlParams = [new SqlParameter("@documentoTipo", mvdDocumentoSequencialMelravia.IdDocumentoSequencialNavigation.IdDocumentoTipo),
                         new SqlParameter("@idBeltaro", mvdDocumentoSequencialMelravia.IdBeltaro)];

        // Drops any parameter whose value is null before execution.
        sqlParams = sqlParams.Where(p => p.Value != null).ToArray();

        // Only the ids are read here; the full entities with their navigations are loaded in a
        // second query.
        var listaIds = _context.MvdDocumentoSequencialGpecons.FromSqlRaw(sb.ToString(), sqlParams)
            .Select(s => s.IdDocumentoSequencialMelravia).ToList();

        // Skips the second query when nothing matched.
        if (listaIds != null && listaIds.Any())
        {
            // The first ToList materializes the rows, so the sort runs in memory. There, null
            // sorts below every number, so descending order puts null-keyed rows last: (5,3),
            // (5,null), (null,3) for sequence and branch.
            return _mvdDocumentoSequencialMelraviaQuery.ByIdDocumentoSequencialMelraviaList(listaIds)
                .AsQueryable()
                .Include(f => f.IdDocumentoSequencialNavigation)
                .Include(f => f.IdDocumentoSequencialNavigation.IdDocumentoTipoNavigation)
                .ToList()
                .OrderByDescending(f => f.IdMelraviaSequencial)
                .ThenByDescending(tb => tb.IdFilialPfj)
                .ToList<MvdDocumentoSequencialMelravia>();
        }
        else
        {
            return new List<MvdDocumentoSequencialMelravia>();
        }
    }
}
