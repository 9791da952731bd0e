/*
 * Creates or updates a branch from an AddFilialCommand. This covers the party record (TbcPfj)
 * found by IdBeltaro and CodigoPfj, its TbcFilial and, when requested, one store with its
 * terminals and one warehouse. Handle looks up the reference rows (CEP, municipality, country,
 * brand, head office, sales channel) one at a time on the shared NeoXContext, validates them, then
 * walks the loaded graph. It reuses children it finds in memory and adds new ones to navigation
 * collections. Nothing is written until Handle saves, so an AppException raised before that point
 * persists nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    /// <summary>
    /// Upserts a branch in one unit of work: every lookup and validation runs before any entity is
    /// created or changed, and nothing reaches the database until the SaveChangesAsync calls at
    /// the end.
    /// </summary>
    public class AddFilialCommandHandler : ICommandHandler<AddFilialCommand, bool>
    {
        /// <summary>
        /// Shared by every lookup and by the tracked graph, so the awaits in Handle run one after
        /// another and never in parallel on this context.
        /// </summary>
        private readonly NeoXContext _context;
        /// <summary>
        /// Parameter id under which each IdBeltaro stores its default brand code.
        /// GetTbcBandeiraRedePadrao reads it when the request carries no brand code.
        /// </summary>
        private const int IdParametroPadraoUx = 450981;

        public AddFilialCommandHandler(NeoXContext context)
        {
            _context = context;
        }

        public async Task<bool> Handle(AddFilialCommand request, CancellationToken cancellationToken = default)
        {
            // The municipality lookup depends on the CEP result, so these two calls must stay in
            // this order. An unknown or empty CEP makes both null, and the address ids are then
            // stored as null.
            var cep = await BuscarIdCepMunicipio(request.Cep, cancellationToken);
            var municipio = await BuscarIdUf(cep, cancellationToken);
            var pais = await BuscarIdPais(request.Pais, cancellationToken);
            // When no brand code is given, this falls back to the per-IdBeltaro default parameter.
            // That parameter must exist even for requests without a store, or this throws before
            // validation.
            var bandeira = await BuscarIdBandeira(request, cancellationToken);
            var matriz = await BuscarMatriz(request.Matriz, cancellationToken);
            var canalVenda = await BuscarCanalVenda(request.TipoFilial, cancellationToken);

            // Runs before anything is added to the context, so a rejected request leaves no
            // pending entities behind.
            Validacao(canalVenda, request, bandeira);

            var tbcPfj = await CriarOuAtualizarTbcPfjAsync(request, cep, municipio, pais, cancellationToken);
            var filial = CriarOuAtualizarTbcFilial(tbcPfj, request, matriz);

            // The store, terminals and warehouse are optional. Without AddLjvLojaCommand only the
            // party and branch are written.
            if (request.AddLjvLojaCommand != null)
            {
                var loja = CriarOuAtualizarLjvLoja(filial, request.AddLjvLojaCommand, tbcPfj, bandeira, canalVenda, cep);

                // A null or empty terminal list leaves existing terminals unchanged. Terminals
                // missing from the request are never removed.
                if (request.AddLjvLojaCommand.AddLjvTerminaisCommand?.Count > 0)
                {
                    foreach (var terminal in request.AddLjvLojaCommand.AddLjvTerminaisCommand)
                        CriarOuAtualizarLjvTerminal(loja, terminal);
                }

                if (request.AddLjvLojaCommand.AddStkDepositosCommand != null)
                    CriarOuAtualizarStkDeposito(loja, request.AddLjvLojaCommand.AddStkDepositosCommand, filial);
            }

            // First call that persists; new party, branch, store, terminals and warehouse are
            // inserted together and linked through their navigation properties.
            await _context.SaveChangesAsync(cancellationToken);

            // A new head office can only point at itself once its key has been generated.
            if (request.IsMatriz && filial.IdMatrizContabilPfj != filial.IdFilialPfj)
            {
                filial.IdMatrizContabilPfj = filial.IdFilialPfj;
                await _context.SaveChangesAsync(cancellationToken);
            }

            return true;
        }

        /// <summary>
        /// Eager-loads the branch, stores, terminals and warehouses so that the later
        /// CriarOuAtualizar methods can find existing children in memory without further queries.
        /// </summary>
        private async Task<TbcPfj> CriarOuAtualizarTbcPfjAsync(
            AddFilialCommand request,
            GeoCep cep,
            GeoMunicipio municipio,
            GeoPais pais,
            CancellationToken cancellationToken)
        {
            var tbcPfj = await _context.TbcPfjs
                .Include(p => p.TbcFilial)
                    .ThenInclude(f => f.LjvLojas)
                        .ThenInclude(l => l.LjvTerminals)
                .Include(p => p.TbcFilial)
                    .ThenInclude(f => f.LjvLojas)
                        .ThenInclude(l => l.StkDepositos)
                .FirstOrDefaultAsync(
                    p => p.IdBeltaro == request.IdBeltaro && p.CodigoPfj == request.CodigoPfj,
                    cancellationToken);

            // No match on IdBeltaro plus CodigoPfj means a new party. Only that case sets
            // DataCadastro, so the creation date survives updates.
            if (tbcPfj == null)
            {
                tbcPfj = new TbcPfj { DataCadastro = DateTime.Now };
                await _context.TbcPfjs.AddAsync(tbcPfj, cancellationToken);
            }

            AtualizarCamposTbcPfj(tbcPfj, request, cep, municipio, pais);
            tbcPfj.DataAlteracao = DateTime.Now;

            return tbcPfj;
        }

        private static TbcFilial CriarOuAtualizarTbcFilial(TbcPfj tbcPfj, AddFilialCommand request, TbcFilial? matriz)
        {
            // Reuses the loaded branch when there is one. Otherwise a new one is attached through
            // the navigation property so that EF inserts it with the party.
            var filial = tbcPfj.TbcFilial ?? new TbcFilial();

            filial.IdBeltaro = request.IdBeltaro;
            // A null IdMelravia is stored as 0.
            filial.IdMelravia = request?.IdMelravia ?? 0;
            filial.CodigoFilial = request?.CodigoPfj;
            filial.NomeFilial = request.NomeFantasiaApelido;
            filial.IndicaMatrizContabil = request.IsMatriz;
            // For a new branch IdFilialPfj is still its default here, because the key is only
            // generated when saved, so a new head office is left without a reference until the
            // key exists and Handle links it to itself.
            filial.IdMatrizContabilPfj = request.IsMatriz ? filial.IdFilialPfj : matriz?.IdFilialPfj;
            if (request.IsMatriz && filial.IdFilialPfj == default)
                filial.IdMatrizContabilPfj = null;
            filial.IndicaLoja = request.IndicaLoja;
            filial.Inativo = request.Inativo;
            // These four fields are reset on every call, so any values set elsewhere are
            // overwritten on update.
            filial.IdAgrupadorRegraFilial = null;
            filial.IdCentroResultado = null;
            filial.IndicaHubfiscal = false;
            filial.IndicaHubfiscalAtualizado = false;

            if (tbcPfj.TbcFilial == null)
                tbcPfj.TbcFilial = filial;

            return filial;
        }

        private static LjvLoja CriarOuAtualizarLjvLoja(
            TbcFilial filial,
            AddLjvLoja lojaRequest,
            TbcPfj tbcPfj,
            TbcBandeiraRede bandeira,
            LjvCanalVendum canalVenda,
            GeoCep cep)
        {
            // Stored codes are compared after trimming trailing spaces, so a stored "12   "
            // matches a requested "12". The request value is not trimmed, so it must arrive
            // without padding.
            var loja = filial.LjvLojas?.FirstOrDefault(
                l => l.IdBeltaro == lojaRequest.IdBeltaro && l.CodLoja.TrimEnd() == lojaRequest.CodLoja);

            if (loja == null)
            {
                loja = new LjvLoja();
                filial.LjvLojas ??= new List<LjvLoja>();
                filial.LjvLojas.Add(loja);
                // DataCadastro is set only for a new store. DataAtualizacao is refreshed on every
                // call.
                loja.DataCadastro = DateTime.Now;
            }

            AtualizarCamposLjvLoja(loja, lojaRequest, filial, tbcPfj, bandeira, canalVenda, cep);
            loja.DataAtualizacao = DateTime.Now;

            return loja;
        }

        private static void CriarOuAtualizarLjvTerminal(LjvLoja loja, AddLjvTerminalCommand terminalReq)
        {
            // The hostname is built from the description and IdBeltaro and serves as the match
            // key. Description "Caixa 01" with IdBeltaro 7 gives "Terminal Caixa 01_7". Changing
            // the description therefore adds a new terminal instead of updating the old one.
            var terminalHostname = $"Terminal {terminalReq.DescTerminal}_{terminalReq.IdBeltaro}";
            var terminal = loja.LjvTerminals
                .FirstOrDefault(t => t.IdBeltaro == terminalReq.IdBeltaro && t.Hostname == terminalHostname);

            if (terminal == null)
            {
                terminal = new LjvTerminal();
                loja.LjvTerminals ??= new List<LjvTerminal>();
                loja.LjvTerminals.Add(terminal);
            }

            terminal.IdBeltaro = loja.IdBeltaro;
            // For a new store IdLoja is still its default here. The link that holds is the store's
            // LjvTerminals collection the terminal was added to.
            terminal.IdLoja = loja.IdLoja;
            terminal.CodTerminal = terminalReq.CodTerminal;
            terminal.DescTerminal = terminalReq.DescTerminal;
            terminal.Inativo = terminalReq.Inativo;
            // Marks the master terminal when the digits of the code, with leading zeros removed,
            // equal "1".
            terminal.IndicaTerminalMestre = IsTerminal1(terminalReq.CodTerminal);
            terminal.Hostname = terminalHostname;
        }
        private static void CriarOuAtualizarStkDeposito(LjvLoja loja, AddStkDepositoCommand depositoReq, TbcFilial filial)
        {
            var deposito = loja.StkDepositos?.FirstOrDefault(
                d => d.IdBeltaro == depositoReq.IdBeltaro && d.CodDeposito == depositoReq.CodDeposito);

            if (deposito == null)
            {
                deposito = new StkDeposito();
                loja.StkDepositos ??= new List<StkDeposito>();
                loja.StkDepositos.Add(deposito);
            }

            // The navigation property is set along with IdFilialPfj because a new branch has no
            // generated key yet. EF resolves the foreign key from the navigation when saving.
            deposito.TbcFilialPfj = filial;
            deposito.IdBeltaro = loja.IdBeltaro;
            deposito.IdFilialPfj = filial.IdFilialPfj;
            deposito.IdLoja = loja.IdLoja;
            deposito.CodDeposito = depositoReq.CodDeposito;
            deposito.DescDeposito = depositoReq.DescDeposito;
            deposito.PermiteSaldoNegativo = depositoReq.PermiteSaldoNegativo;
            deposito.Inativo = depositoReq.Inativo;
        }

        private static void AtualizarCamposTbcPfj(
            TbcPfj tbcPfj,
            AddFilialCommand request,
            GeoCep cep,
            GeoMunicipio municipio,
            GeoPais pais)
        {
            tbcPfj.IdBeltaro = request.IdBeltaro;
            tbcPfj.CodigoPfj = request.CodigoPfj;
            tbcPfj.RazaoSocialNomeCompleto = request.RazaoSocialNomeCompleto;
            tbcPfj.NomeFantasiaApelido = request.NomeFantasiaApelido;
            // IndicaPjPf true stores 2 and false stores 1.
            tbcPfj.LxPfjFisicaJuridica = request.IndicaPjPf ? (byte)2 : (byte)1;
            tbcPfj.CnpjCpf = request.CnpjCpf;
            tbcPfj.InscrEstadual = request.InscrEstadual;
            tbcPfj.InscrMunicipal = request.InscrMunicipal;
            tbcPfj.InscricaoSuframa = request.InscricaoSuframa;
            tbcPfj.IdIndicadorFiscalPfj = request?.IdIndicadorFiscalPfj;
            tbcPfj.IdRegimeTributario = request?.IdRegimeTributario;
            tbcPfj.IdAgrupadorRegraPfj = null;
            tbcPfj.IndicaClienteLoja = request.IndicaClienteLoja;
            tbcPfj.IndicaFornecedor = request.IndicaFornecedor;
            tbcPfj.IndicaTransportadora = false;
            tbcPfj.IndicaFilial = request.IndicaFilial;
            // Ids come from the CEP, municipality and country lookups, while the text fields come
            // straight from the request. An unknown CEP or country therefore keeps the text but
            // leaves the ids null.
            tbcPfj.LxTipoLogradouro = cep?.LxTipoLogradouro;
            tbcPfj.Logradouro = request.Logradouro;
            tbcPfj.Numero = request.Numero;
            tbcPfj.Complemento = request.Complemento;
            tbcPfj.Bairro = request.Bairro;
            tbcPfj.IdMunicipio = cep?.IdMunicipio;
            tbcPfj.Municipio = request?.Municipio;
            tbcPfj.IdUf = municipio?.IdUf;
            tbcPfj.Uf = request?.Uf;
            tbcPfj.IdCep = cep?.IdCep;
            tbcPfj.Cep = request?.Cep;
            tbcPfj.IdPais = pais?.IdPais;
            tbcPfj.Pais = request?.Pais;
            tbcPfj.Email = request.Email;
            // True only when a country was found and its id is not 1. An empty or unmatched
            // country name gives false.
            tbcPfj.IndicaEstrangeiro = pais != null && pais.IdPais != 1;
            tbcPfj.IdMelraviaFiltro = request?.IdMelraviaFiltro;
        }

        private static void AtualizarCamposLjvLoja(
            LjvLoja loja,
            AddLjvLoja lojaRequest,
            TbcFilial filial,
            TbcPfj tbcPfj,
            TbcBandeiraRede bandeira,
            LjvCanalVendum canalVenda,
            GeoCep cep)
        {
            loja.IdBeltaro = lojaRequest.IdBeltaro;
            loja.IdMelravia = lojaRequest.IdMelravia;
            // For a new branch this is still the default key. The store is linked through
            // filial.LjvLojas, which it was added to in CriarOuAtualizarLjvLoja.
            loja.IdFilialPfj = filial.IdFilialPfj;
            loja.CodLoja = lojaRequest.CodLoja;
            loja.DescLoja = lojaRequest.DescLoja;
            loja.IdBandeiraRede = bandeira?.IdBandeiraRede;
            loja.IdLjvCanalVenda = canalVenda.IdLjvCanalVenda;
            // This copies the CEP id the party received in AtualizarCamposTbcPfj, so the party
            // must be updated before the store.
            loja.IdCep = tbcPfj.IdCep;
            loja.Inativo = lojaRequest.Inativo;
            loja.DataInativacao = lojaRequest.DataInativacao;
            loja.DataReativacao = lojaRequest.DataReativacao;
            loja.IndicaFranquia = lojaRequest.IndicaFranquia;
            loja.IndicaEcommerce = lojaRequest.IndicaEcommerce;
            loja.Logradouro = lojaRequest.Logradouro;
            loja.Numero = lojaRequest.Numero;
            loja.Bairro = lojaRequest.Bairro;
            loja.Cidade = lojaRequest.Cidade;
            loja.DescUf = lojaRequest.DescUf;
            loja.DescPais = lojaRequest.DescPais;
            loja.Cep = lojaRequest.Cep;
            loja.TipoLogradouro = Convert.ToString(cep?.LxTipoLogradouro);
            // Complement and DDD come from the party, not from the store request. DddCelular is
            // not set by this handler, so the party's existing value is carried over.
            loja.Complemento = tbcPfj.Complemento;
            loja.Ddd = tbcPfj.DddCelular;
        }

        private static bool IsTerminal1(string? codTerminal) =>
            !string.IsNullOrWhiteSpace(codTerminal)
            && new string(codTerminal.Where(char.IsDigit).ToArray()).TrimStart('0') == "1";

        /// <summary>
        /// The checks run in order and the first failure is the one reported. For example, an empty
        /// TipoFilial reports that message even though canalVenda is then null too.
        /// </summary>
        private static void Validacao(LjvCanalVendum canalVenda, AddFilialCommand request, TbcBandeiraRede? bandeira)
        {
            if (string.IsNullOrEmpty(request.TipoFilial))
                throw new AppException("Tipo filial é obrigatório no cadastro Filial Visual Beltaro.");
            if (canalVenda == null)
                throw new AppException($"Canal venda não encontrado para tipo filial {request.TipoFilial}.");
            // A brand is only required to resolve when the store request names one explicitly. A
            // default brand code that matches no row just leaves IdBandeiraRede null.
            if (!string.IsNullOrEmpty(request.AddLjvLojaCommand?.CodigoBandeira) && bandeira == null)
                throw new AppException($"Rede Loja {request.AddLjvLojaCommand.CodigoBandeira} não encontrada em TbcBandeiraRede no UX.");

            if (string.IsNullOrEmpty(request.TipoTributacao))
                throw new AppException("Campo Tipo Tributação no cadastro filial Visual Beltaro está nulo ou vazio.");

            if (!string.IsNullOrWhiteSpace(request.TipoTributacao))
            {
                // IdRegimeTributario is expected to be filled in from TipoTributacao before the
                // command reaches this handler. A tax type without a regime is rejected here.
                if (!request.IdRegimeTributario.HasValue)
                    throw new AppException($"Não foi possível determinar o regime tributário correspondente " +
                                           $"ao tipo de tributação \"{request.TipoTributacao}\" informado. " +
                                           $"Verifique se o valor está correto e se há correspondência configurada no UX.");
                
            }
        }

        /// <summary>
        /// Matches the CEP text exactly. The projection fills only the id, street type and
        /// municipality id that the handler uses. If several rows share the CEP, the first one
        /// returned is used.
        /// </summary>
        private async Task<GeoCep?> BuscarIdCepMunicipio(string cep, CancellationToken ct) =>
            !string.IsNullOrEmpty(cep)
                ? await _context.GeoCeps
                    .Where(x => x.Cep == cep)
                    .Select(s => new GeoCep
                    {
                        IdCep = s.IdCep,
                        LxTipoLogradouro = s.LxTipoLogradouro,
                        IdMunicipio = s.IdMunicipio
                    }).FirstOrDefaultAsync(ct)
                : null;

        private async Task<GeoMunicipio?> BuscarIdUf(GeoCep? cep, CancellationToken ct) =>
            cep != null
                ? await _context.GeoMunicipios
                    .Where(x => x.IdMunicipio == cep.IdMunicipio)
                    .Select(s => new GeoMunicipio
                    {
                        IdMunicipio = s.IdMunicipio,
                        IdUf = s.IdUf
                    }).FirstOrDefaultAsync(ct)
         : null;

        /// <summary>
        /// Matches the country by its exact description, not by a code.
        /// </summary>
        private async Task<GeoPais?> BuscarIdPais(string pais, CancellationToken ct) =>
            !string.IsNullOrEmpty(pais)
                ? await _context.GeoPais
                    .Where(x => x.DescPais == pais)
                        .Select(s => new GeoPais
                        {
                            DescPais = s.DescPais,
                            IdPais = s.IdPais
                        }).FirstOrDefaultAsync(ct)
                : null;

        private async Task<TbcBandeiraRede?> BuscarIdBandeira(AddFilialCommand request, CancellationToken ct)
        {
            if (!string.IsNullOrEmpty(request.AddLjvLojaCommand?.CodigoBandeira))
            {
                // An explicit brand code that matches nothing returns null here. Validacao turns
                // that into an error.
                return await _context.TbcBandeiraRede
                    .Where(x => x.CodBandeiraRede == request.AddLjvLojaCommand.CodigoBandeira)
                    .Select(s => new TbcBandeiraRede
                    {
                        CodBandeiraRede = s.CodBandeiraRede,
                        IdBandeiraRede = s.IdBandeiraRede
                    }).FirstOrDefaultAsync(ct);
            }

            // Without a brand code, the default code read from the parameter is looked up instead.
            // This throws through GetTbcBandeiraRedePadrao when the parameter is missing.
            var param = await GetTbcBandeiraRedePadrao(request, ct);
            return await _context.TbcBandeiraRede
                .Where(x => x.CodBandeiraRede == param.ValorParametro)
                .Select(s => new TbcBandeiraRede
                {
                    CodBandeiraRede = s.CodBandeiraRede,
                    IdBandeiraRede = s.IdBandeiraRede
                }).FirstOrDefaultAsync(ct);
        }

        /// <summary>
        /// The head office is found by branch name, and only its key is loaded. If several branches
        /// share the name, whichever the database returns first is used.
        /// </summary>
        private async Task<TbcFilial?> BuscarMatriz(string matriz, CancellationToken ct) =>
            !string.IsNullOrEmpty(matriz)
                ? await _context.TbcFiliais
                    .Where(x => x.NomeFilial == matriz)
                    .Select(s => new TbcFilial
                    {
                        NomeFilial = s.NomeFilial, 
                        IdFilialPfj = s.IdFilialPfj
                    }).FirstOrDefaultAsync(ct)
                : null;

        /// <summary>
        /// The branch type text is matched against the sales channel description. A null result is
        /// rejected by Validacao.
        /// </summary>
        private async Task<LjvCanalVendum?> BuscarCanalVenda(string nome, CancellationToken ct) =>
            !string.IsNullOrEmpty(nome)
                ? await _context.LjvCanalVenda
                    .Where(x => x.DescCanalVenda == nome)
                    .Select(s => new LjvCanalVendum
                    {
                        DescCanalVenda = s.DescCanalVenda,
                        IdLjvCanalVenda = s.IdLjvCanalVenda
                    }).FirstOrDefaultAsync(ct)
                : null;

        private async Task<TcsParametroValor> GetTbcBandeiraRedePadrao(AddFilialCommand request, CancellationToken ct)
        {
            var param = await _context.TcsParametroValor
                .Where(p => p.IdBeltaro == request.IdBeltaro && p.IdParametro == IdParametroPadraoUx)
                .Select(x => new TcsParametroValor
                {
                    IdBeltaro = x.IdBeltaro,
                    IdParametro = x.IdParametro,
                    ValorParametro = x.ValorParametro
                }).FirstOrDefaultAsync(ct);

            // A missing row and an empty value are treated alike, because an empty brand code
            // could not select a brand.
            if (param == null || string.IsNullOrEmpty(param.ValorParametro))
                throw new AppException("Parâmetro Bandeira padrão não encontrado.");

            return param;
        }
    }
}
