/*
 * Looks up one filial (branch) by its description and returns it as a FilialQueryResult, or null
 * when no filial matches. The injected IFilialQuery supplies the description filter. The handler
 * then turns off change tracking, names the related data to load and projects that data into a
 * single flat result: the retail store and its terminals, the company and the client/supplier
 * registration with its fiscal indicator. The cancellation token reaches only the final database
 * call.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetFilialQueryHandler : IQueryHandler<GetFilialQuery, FilialQueryResult>
{
    /// <summary>
    /// Source of filial rows; ByDescricao on it narrows the rows before anything else is added.
    /// </summary>
    private readonly IFilialQuery _query;

    public GetFilialQueryHandler(IFilialQuery query)
    {
        _query = query;
    }

    /// <summary>
    /// Reads only request.Filial; no other field of the request affects the query.
    /// </summary>
    public async Task<FilialQueryResult> Handle(
        GetFilialQuery request,
        CancellationToken cancellationToken = default
    )
    {
        // ByDescricao filters on request.Filial, and AsQueryable makes the EF Core operators that
        // follow part of one translated query. AsNoTracking keeps the read-only rows out of the
        // context. If several filials share a description, FirstOrDefaultAsync returns one of
        // them, and no ordering here decides which. In the projection, a null TipoTributacao
        // becomes an empty string, so that field is never null. Each terminal entry copies
        // IdBeltaro from the filial's company (EmpresaNav), not from the terminal row.
        return await _query
            .ByDescricao(request.Filial)
            .AsQueryable()
            .AsNoTracking()
            .Include(x => x.LojasVarejo)
            .ThenInclude(x => x.LojaTerminais)
            .Include(x => x.EmpresaNav)
            .Include(x => x.CadastroCliFor)
            .ThenInclude(x => x.IndicadorFiscalTerceiroNavigation)
            .Select(x => new FilialQueryResult
            {
                IdBeltaro = x.EmpresaNav.IdBeltaro,
                IdMelravia = x.EmpresaNav.IdMelravia,
                CodFilial = x.CodFilial,
                DescricaoFilial = x.DescricaoFilial,
                CgcCpf = x.CgcCpf,
                RgIe = x.CadastroCliFor.RgIe,
                RazaoSocial = x.CadastroCliFor.RazaoSocial,
                IndicaPjPf = x.CadastroCliFor.PjPf,
                InscricaoMunicipal = x.CadastroCliFor.Im,
                InscricaoSuframa = x.CadastroCliFor.InscricaoSuframa,
                Cadastramento = x.CadastroCliFor.Cadastramento,
                IndicaFornecedor = x.CadastroCliFor.IndicaFornecedor,
                IndicaCliente = x.CadastroCliFor.IndicaCliente,
                IndicaFilial = x.CadastroCliFor.IndicaFilial,
                Endereco = x.CadastroCliFor.Endereco,
                Bairro = x.CadastroCliFor.Bairro,
                Cidade = x.CadastroCliFor.Cidade,
                Cep = x.CadastroCliFor.Cep,
                Uf = x.CadastroCliFor.Uf,
                Pais = x.CadastroCliFor.Pais,
                Ddi = x.CadastroCliFor.Ddi,
                Ddd1 = x.CadastroCliFor.Ddd1,
                Ddd2 = x.CadastroCliFor.Ddd2,
                Telefone1 = x.CadastroCliFor.Telefone1,
                Telefone2 = x.CadastroCliFor.Telefone2,
                Email = x.CadastroCliFor.Email,
                Inativo = x.CadastroCliFor.Inativo,
                Complemento = x.CadastroCliFor.Complemento,
                CodLoja = x.LojasVarejo.CodigoFilial,
                MostraFotos = x.LojasVarejo.MostraFotos,
                ValidaProduto = x.LojasVarejo.ValidaProduto,
                CtrlLojaVarejo = x.CtrlLojaVarejo,
                LojaTerminais = x.LojasVarejo.LojaTerminais.Select(t => new LojaTerminalQueryResult
                {
                    Terminal = t.Terminal,
                    IdBeltaro = x.EmpresaNav.IdBeltaro,
                    Status = t.Status
                }).ToList(),
                IdIndicadorFiscalPfj = x.CadastroCliFor.IndicadorFiscalTerceiroNavigation.IdIndicadorFiscalPfj,
                TipoTributacao = x.CadastroCliFor.TipoTributacao ?? string.Empty,
                Numero = x.CadastroCliFor.Numero,
                Matriz = x.Matriz,
                TipoFilial = x.TipoFilial
            }).FirstOrDefaultAsync(cancellationToken);
    }
}
