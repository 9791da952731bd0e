/*
 * Points an existing price table at an external table id. Handle first requires an active
 * integration record for system code "01" and the request's table code. It then loads the local
 * price table by the trimmed code and writes IdTabPrecoExterno only when that differs from
 * request.TabelaPreco. It returns the loaded entity in both cases, and no transaction wraps the
 * lookups and the save.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.CommandHandlers;

public class AddPrdTabelaPrecoCommandHandler : ICommandHandler<AddTabelaPrecoCommand, PrdTabelaPreco>
{
    private NeoXContext _db;
    private IPrdTabelaPrecoQuery _PrdTabelaPrecoQuery;
    private IPrdTabelaPrecoIntegracaoQuery _prdTabelaPrecoIntegracaoQuery;

    public AddPrdTabelaPrecoCommandHandler(NeoXContext db,
        IPrdTabelaPrecoQuery PrdTabelaPrecoQuery,
        IPrdTabelaPrecoIntegracaoQuery prdTabelaPrecoIntegracaoQuery)
    {
        _db = db;
        _PrdTabelaPrecoQuery = PrdTabelaPrecoQuery;
        _prdTabelaPrecoIntegracaoQuery = prdTabelaPrecoIntegracaoQuery;
    }

    public async Task<PrdTabelaPreco> Handle(AddTabelaPrecoCommand request, CancellationToken cancellationToken = default)
    {
        var queryPrdTabelaPrecoInt = _prdTabelaPrecoIntegracaoQuery
                                         .ByCodSistemaIntegracaoCodTabelaPreco("01", request.CodTabelaPreco);
        var entidadeTabelaPrecoInt = await queryPrdTabelaPrecoInt.AsQueryable().FirstOrDefaultAsync(cancellationToken);
        if (entidadeTabelaPrecoInt is null)
        {
            throw new AppException("Tabela de Preço não cadastrada para integração. As tabelas devem possuir o mesmo Código nos 2 sistemas e cadastro na tela 'Controle de Integração de Tabela de Preço' no Beltaro UX.");
        }
        // An integration record that exists but is flagged inactive is rejected separately from a
        // missing one, with its own message.
        if (entidadeTabelaPrecoInt.Inativo)
        {
            throw new AppException("Tabela de Preço Inativa para integração. Favor verificar cadastro na tela 'Controle de Integração de Tabela de Preço' no Beltaro UX.");
        }
        
        var queryPrdTabelaPreco = _PrdTabelaPrecoQuery.ByCodTabelaPreco(request.CodTabelaPreco.Trim());
        var entidadeTabelaPreco = await queryPrdTabelaPreco.AsQueryable().FirstOrDefaultAsync(cancellationToken);

        if (entidadeTabelaPreco is null)
        {
            throw new AppException("Código de Tabela não encontrado na base UX, As tabelas devem possuir o mesmo Código nos 2 sistemas!");   
        }
        
        // Equal ids skip the write entirely, so a repeated call with the same value performs no
        // update.
        if (entidadeTabelaPreco.IdTabPrecoExterno != request.TabelaPreco)
        {
            entidadeTabelaPreco.IdTabPrecoExterno = request.TabelaPreco;
            
            // Add would mark the entity as new; switching its state to Modified right after makes
            // SaveChanges issue an UPDATE for the loaded row instead of an INSERT.
            _db.Add(entidadeTabelaPreco);
            _db.Entry(entidadeTabelaPreco).State = EntityState.Modified;
            await _db.SaveChangesAsync(cancellationToken);
        }

        return entidadeTabelaPreco;
    }
}
