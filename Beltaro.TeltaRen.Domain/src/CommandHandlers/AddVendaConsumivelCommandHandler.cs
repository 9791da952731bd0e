/*
 * Builds and saves a consumables sale order from an AddVendaCommand, then returns it mapped to
 * VendaConsumivel. Handle maps the request to a Venda and checks the customer. It then loads the
 * default settings from the Parametros table and fills the order header, failing with AppException
 * on any missing setting. When the order has items, it checks that each item code exists in the
 * fiscal item register and resolves one unit price per code, in the order branch table, price
 * table, then register price. It then writes item values and header totals before one AddAsync and
 * SaveChangesAsync on the shared TeltaRenContext.
 */
using AutoMapper;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers
{

    /// <summary>
    /// Every lookup runs on the injected context without tracking, so the Venda graph added at the
    /// end is the only thing SaveChangesAsync writes.
    /// </summary>
    public class AddVendaConsumivelCommandHandler : ICommandHandler<AddVendaCommand, VendaConsumivel>
    {
        /// <summary>
        /// The context is shared by all queries and by the final insert, so it must live for the
        /// whole Handle call.
        /// </summary>
        private TeltaRenContext _context { get; set; }
        private IMapper _mapper { get; }
        /// <summary>
        /// Supplies the order number taken from the "VENDAS.PEDIDO" sequence.
        /// </summary>
        private readonly ISequenceRepository _sequenceRepository;


        public AddVendaConsumivelCommandHandler(TeltaRenContext context, IMapper mapper, ISequenceRepository sequenceRepository)

        {
            _context = context;
            _mapper = mapper;
            _sequenceRepository = sequenceRepository;


        }

        public async Task<VendaConsumivel> Handle(AddVendaCommand request, CancellationToken cancellationToken = default)
        {
            // Items mapped from the request arrive in VendasConsumivels and are priced further
            // down; header fields from the mapping may be overwritten below.
            var entityVenda = _mapper.Map<Venda>(request);
            string[] parametrosBuscar = new[] { "TABELA_PRECO_CONSUMIVEL", "COLECAO_PADRAO", "COND_PGTO_PADRAO", "REPRESENTANTE_PADRAO", "MOEDA_PADRAO", "TIPO_VENDA", "TRANSPORTADORA_PADRAO", "FRETE_PAGO", "STATUS_VENDAS_DEFAULT" };

            // The customer check runs before anything else and throws AppException if the customer
            // is unknown or has the wrong role for the order type.
            var cliente = await BuscarDadosCliente(request.CpfCnpj, request.IndicaTransferencia, cancellationToken);
            var lstParametros = await BuscarDadosParametrosAsync(parametrosBuscar, cancellationToken);

            // A setting that is absent from the query result gives null here, and the matching
            // assignment below then throws AppException. If a name appears twice, the first row
            // wins.
            var tbPrecoPadrao = lstParametros.FirstOrDefault(p => p.Parametro?.Trim() == "TABELA_PRECO_CONSUMIVEL")?.ValorAtual;
            var colecaoPadrao = lstParametros.FirstOrDefault(p => p.Parametro?.Trim() == "COLECAO_PADRAO")?.ValorAtual;
            var representantePadrao = lstParametros.FirstOrDefault(p => p.Parametro?.Trim() == "REPRESENTANTE_PADRAO")?.ValorAtual;
            var condPagtoPadrao = lstParametros.FirstOrDefault(p => p.Parametro?.Trim() == "COND_PGTO_PADRAO")?.ValorAtual;
            var moedaPadrao = lstParametros.FirstOrDefault(p => p.Parametro?.Trim() == "MOEDA_PADRAO")?.ValorAtual;
            var tipoPedido = lstParametros.FirstOrDefault(p => p.Parametro?.Trim() == "TIPO_VENDA")?.ValorAtual;
            var transportadoraPadrao = lstParametros.FirstOrDefault(p => p.Parametro?.Trim() == "TRANSPORTADORA_PADRAO")?.ValorAtual;
            var fretePagoPadrao = lstParametros.FirstOrDefault(p => p.Parametro?.Trim() == "FRETE_PAGO")?.ValorAtual;
            var statusVendaDefault = lstParametros.FirstOrDefault(p => p.Parametro?.Trim() == "STATUS_VENDAS_DEFAULT")?.ValorAtual;

            entityVenda.Aprovacao = "N";
            entityVenda.ClienteAtacado = cliente.NomeClifor;
            entityVenda.CobrarMoedaPadrao = true;
            entityVenda.Conferido = true;
            entityVenda.CtrlMultEntregas = true;
            entityVenda.TabelaFilha = "VENDAS_CONSUMIVEL";
            // True only when the mapped Desconto is a positive number; a null or zero discount
            // gives false.
            entityVenda.PorcDescontoDigitado = entityVenda?.Desconto > 0 && entityVenda?.Desconto != null;
            entityVenda.Tipo = !string.IsNullOrWhiteSpace(tipoPedido) ? tipoPedido : throw new AppException("Verifique tipo pedido padrão no parâmetro TABELA_PRECO_CONSUMIVEL!");
            entityVenda.CodigoTabPreco = !string.IsNullOrWhiteSpace(tbPrecoPadrao) ? tbPrecoPadrao : throw new AppException("Verifique tabela de preço padrão no parâmetro TABELA_PRECO_CONSUMIVEL!");
            entityVenda.Colecao = !string.IsNullOrWhiteSpace(colecaoPadrao) ? colecaoPadrao : throw new AppException("Verifique coleção padrão no parâmetro COLECAO_PADRAO!");
            entityVenda.CondicaoPgto = !string.IsNullOrWhiteSpace(condPagtoPadrao) ? condPagtoPadrao : throw new AppException("Verifique condição de pagamento padrão no parâmetro COND_PGTO_PADRAO!");
            entityVenda.Gerente = !string.IsNullOrWhiteSpace(representantePadrao) ? representantePadrao : throw new AppException("Verifique representante padrão no parâmetro REPRESENTANTE_PADRAO!");
            entityVenda.Moeda = !string.IsNullOrWhiteSpace(moedaPadrao) ? moedaPadrao : throw new AppException("Verifique moeda padrão no parâmetro MOEDA_PADRAO!");
            // The order number is requested after the settings checks above it and before the
            // representative, carrier, freight and status checks that follow.
            entityVenda.Pedido = await _sequenceRepository.GetNewSequence("VENDAS.PEDIDO");
            entityVenda.Representante = !string.IsNullOrWhiteSpace(representantePadrao) ? representantePadrao : throw new AppException("Verifique representante padrão no parâmetro REPRESENTANTE_PADRAO!");
            entityVenda.TipoFrete = "01";
            entityVenda.Transportadora = !string.IsNullOrWhiteSpace(transportadoraPadrao) ? transportadoraPadrao : throw new AppException("Verifique transportadora padrão no parâmetro TRANSPORTADORA_PADRAO!");
            // FRETE_PAGO must hold a whole number from 0 to 255; any other text makes
            // Convert.ToByte throw instead of AppException.
            entityVenda.EntregaCif = Convert.ToByte(!string.IsNullOrWhiteSpace(fretePagoPadrao) ? fretePagoPadrao : throw new AppException("Verifique parâmetro FRETE_PAGO!"));
            // This assignment replaces the "N" set earlier, so the approval value saved comes from
            // STATUS_VENDAS_DEFAULT.
            entityVenda.Aprovacao = !string.IsNullOrWhiteSpace(statusVendaDefault) ? statusVendaDefault : throw new AppException("Verifique parâmetro STATUS_VENDAs_DEFAULT!");
            entityVenda.ExpedicaoPorcAdequacao = 0;
            entityVenda.ExpedicaoPorcentagemMaior = 0;
            entityVenda.ExpedicaoPorcentagemMinima = 0;
            entityVenda.ExpedicaoPorcentagemTipo = 0;
            entityVenda.ExpedicaoQtdeAdequacao = 0;

            // With no item collection, no prices or totals are computed and the header keeps
            // whatever totals the mapping gave it.
            if (entityVenda.VendasConsumivels != null)
            {
                // Throws before any pricing if one of the item codes is missing from the register.
                var cadastroItens = await BuscarItemConsumivel(entityVenda.VendasConsumivels);

                var precos = await BuscaPrecosAsync(
                    entityVenda.VendasConsumivels,
                    cadastroItens,
                    request.Filial,
                    tbPrecoPadrao,
                    cancellationToken);

                // Every item is tied to the new order number and gets the same ItemPedido value,
                // "0000".
                foreach (var item in entityVenda.VendasConsumivels)
                {
                    item.Pedido = entityVenda.Pedido;
                    item.StatusVendaAtual = null;
                    item.ItemPedido = "0000";

                }

                CalcularTotaisVenda(entityVenda, precos);
            }
            // Items are reached through the Venda navigation collection, so they are inserted in
            // the same SaveChangesAsync call.
            await _context.Vendas.AddAsync(entityVenda, cancellationToken);
            await _context.SaveChangesAsync(cancellationToken);

            return _mapper.Map<VendaConsumivel>(entityVenda);
        }




        /// <summary>
        /// Projects only the four fields the checks and header need, comparing CgcCpf exactly with
        /// the given document. A transfer order needs a customer flagged as a branch; any other
        /// order needs one flagged as a customer.
        /// </summary>
        private async Task<CadastroCliFor> BuscarDadosCliente(string cpfCnpj, bool indicaTransferencia, CancellationToken ct)
        {
            var cliente = await _context.CadastroCliFors
             .AsNoTracking()
             .Select(x => new CadastroCliFor
             {
                 NomeClifor = x.NomeClifor,
                 IndicaCliente = x.IndicaCliente,
                 IndicaFilial = x.IndicaFilial,
                 CgcCpf = x.CgcCpf
             })
             .FirstOrDefaultAsync(x => x.CgcCpf == cpfCnpj, ct);

            if (cliente == null)
                throw new AppException($"Cliente com CPF/CNPJ {cpfCnpj} não encontrado.Verifique o cadastro no ERP.");

            if (indicaTransferencia && !cliente.IndicaFilial)
                throw new AppException($"Para pedido do tipo transferência o Cliente com CPF/CNPJ {cpfCnpj}  precisa ser também Filial.");

            if (!indicaTransferencia && !cliente.IndicaCliente)
                throw new AppException($"Cliente com CPF/CNPJ {cpfCnpj}  precisa ser cliente atacado.");

            return cliente;
        }

        /// <summary>
        /// Loads every Parametros row whose name exactly matches one of the requested names; the
        /// handler then picks values by trimmed name.
        /// </summary>
        private async Task<List<Parametros>> BuscarDadosParametrosAsync(string[] parametros, CancellationToken ct)
        {
            return await _context.Parametros
            .AsNoTracking()
            .Where(x => parametros.Any(p => p == x.Parametro))
            .ToListAsync(ct);

        }
        /// <summary>
        /// Returns the register rows for the requested codes, with trimmed codes and their unit
        /// prices. Codes are trimmed on both sides before matching, so a code with padding still
        /// finds its register row.
        /// </summary>
        private async Task<List<CadastroItemFiscal>> BuscarItemConsumivel(ICollection<VendasConsumivel> listaConsumivel)
        {
            var codigosConsumivel = listaConsumivel.Select(x => x.Consumivel.Trim()).ToList();
            var itensBanco = await _context.CadastroItemFiscal
            .AsNoTracking()
            .Where(x => codigosConsumivel.Contains(x.CodigoItem.Trim()))
            .Select(x => new CadastroItemFiscal
            {
                CodigoItem = x.CodigoItem.Trim(),
                PrecoUnitario = x.PrecoUnitario
            }).ToListAsync();

            // Duplicate request codes are collapsed so each missing code is named once; for
            // example, items A, A, B with only A registered give the message "Itens não
            // encontrados no cadastro: B".
            var codigosDistintos = codigosConsumivel.Distinct().ToList();
            var setCodigosEncontrados = new HashSet<string>(
              itensBanco.Select(e => e.CodigoItem.Trim())
          );

            var codigosNaoEncontrados = codigosDistintos
                .Where(c => !setCodigosEncontrados.Contains(c))
                .ToList();

            if (codigosNaoEncontrados.Count > 0)
                throw new AppException(
                    $"Itens não encontrados no cadastro: {string.Join(", ", codigosNaoEncontrados)}");

            return itensBanco;

        }
        /// <summary>
        /// Walks the items once, pricing each and summing quantities and values. It then writes the
        /// header totals and finally the discount and surcharge figures, which depend on
        /// TotValorEntregar being set first.
        /// </summary>
        private static void CalcularTotaisVenda(
            Venda venda,
            List<PrecoConsumivel> listaPrecos)
        {
            decimal totalOriginal = 0;
            decimal totalEntregar = 0;
            decimal totalValorOriginal = 0;
            decimal totalValorEntregar = 0;

            foreach (var item in venda.VendasConsumivels)
            {
                // Throws if no price entry exists for the exact item code. BuscaPrecosAsync builds
                // one entry for each distinct untrimmed code, so in this flow every item finds
                // one.
                var preco = ObterPreco(item.Consumivel, listaPrecos);

                var qtdeOriginal = item.QtdeOriginal ?? 0;
                // A missing delivery quantity falls back to the ordered quantity; for example,
                // QtdeOriginal 3, no QtdeEntregar and price 10.50 give 31.50 for both values.
                var qtdeEntregar = item.QtdeEntregar ?? qtdeOriginal;

                var valorOriginal = qtdeOriginal * preco;
                var valorEntregar = qtdeEntregar * preco;

                AtualizarItem(
                    item,
                    preco,
                    valorOriginal,
                    valorEntregar);

                totalOriginal += qtdeOriginal;
                totalEntregar += qtdeEntregar;
                totalValorOriginal += valorOriginal;
                totalValorEntregar += valorEntregar;
            }

            // Se o cabeçalho já vier preenchido,
            // preservamos esses valores e não sobrescrevemos com o sum dos itens.
            var totQtdeOriginal = venda.TotQtdeOriginal ?? totalOriginal;
            // Only quantity totals can be preserved from the header; value totals always come from
            // the item sums.
            var totQtdeEntregar = venda.TotQtdeEntregar ?? totalEntregar;
            AplicarTotais(
                venda,
                totQtdeOriginal,
                totQtdeEntregar,
                totalValorOriginal,
                totalValorEntregar);
            AplicarAjustes(venda);
        }
        /// <summary>
        /// Matches the code exactly, without trimming, against the entries built in
        /// BuscaPrecosAsync.
        /// </summary>
        private static decimal ObterPreco(
                                  string codigo,
                                  List<PrecoConsumivel> precos)
        {
            var preco = precos
                .FirstOrDefault(c => c.CodigoItem == codigo);

            if (preco is null)
                throw new AppException($"Item não encontrado no cadastro: {codigo}");

            return preco.PrecoUnitario;
        }

        private static void AtualizarItem(
                                VendasConsumivel item,
                                decimal preco,
                                decimal valorOriginal,
                                decimal valorEntregar)
        {

            item.Preco = preco;
            item.ValorOriginal = valorOriginal;
            item.ValorEntregar = valorEntregar;
            // The net value equals the ordered value; item-level discounts are not applied here.
            item.ValorLiquido = valorOriginal;

        }
        private static void AplicarTotais(
                              Venda venda,
                              decimal totQtdeOriginal,
                              decimal totQtdeEntregar,
                              decimal totValorOriginal,
                              decimal totValorEntregar)
        {


            venda.TotQtdeOriginal = totQtdeOriginal;
            venda.TotQtdeEntregar = totQtdeEntregar;
            venda.TotValorOriginal = totValorOriginal;
            venda.TotValorEntregar = totValorEntregar;


        }

        /// <summary>
        /// Percentages are taken against TotValorEntregar and stay null when the amount or total is
        /// not positive, which also avoids dividing by zero. For example, total 200, Desconto 20
        /// and Encargo 5 give 10%, 2.5% and a subtotal of 185. A Desconto of 250 on the same total
        /// would give -45, which is stored as 0.
        /// </summary>
        private static void AplicarAjustes(Venda venda)
        {
            var desconto = venda?.Desconto ?? 0;
            var encargo = venda?.Encargo ?? 0;
            var total = venda?.TotValorEntregar ?? 0;

            venda.PorcDesconto = (desconto > 0 && total > 0)
                ? (desconto / total) * 100
                : null;

            venda.PorcEncargo = (encargo > 0 && total > 0)
                ? (encargo / total) * 100
                : null;

            var valorSubItens = total - desconto +encargo;
            venda.ValorSubItens = valorSubItens < 0 ? 0 : valorSubItens;
        }


        /// <summary>
        /// Returns one PrecoConsumivel per distinct item code, in first-seen order. In Handle the
        /// table code has already been checked as non-blank, so both price queries always run
        /// there.
        /// </summary>
        private async Task<List<PrecoConsumivel>> BuscaPrecosAsync(
                        IEnumerable<VendasConsumivel> itens,
                        List<CadastroItemFiscal> cadastroItens,
                        string filial,
                        string tabelaPreco,
                        CancellationToken cancellationToken)
        {
            // Codes here are untrimmed, unlike the register lookup. Register codes are returned
            // trimmed, so ResolverPrecoParaCodigo trims the code before matching its register
            // price.
            var codigos = itens.Select(i => i.Consumivel).Distinct().ToList();

            List<ConsumiveisPrecosFilial> precosFilial = new();
            List<ConsumiveisPreco> precosTabela = new();

            if (!string.IsNullOrWhiteSpace(tabelaPreco))
            {
                // Branch prices only count for the requesting branch and the default price table.
                precosFilial = await _context.ConsumiveisPrecosFilial
                    .AsNoTracking()
                    .Where(x =>
                        x.Filial == filial &&
                        x.CodigoTabPreco == tabelaPreco &&
                        codigos.Contains(x.Consumivel))
                    .ToListAsync(cancellationToken);

                precosTabela = await _context.ConsumiveisPrecos
                    .AsNoTracking()
                    .Where(x =>
                        x.CodigoTabPreco == tabelaPreco &&
                        codigos.Contains(x.Consumivel))
                    .ToListAsync(cancellationToken);
            }

            var resultado = new List<PrecoConsumivel>();
            foreach (var codigo in codigos)
            {
                decimal preco = ResolverPrecoParaCodigo(
                    codigo,
                    precosFilial,
                    precosTabela,
                    cadastroItens
                   );

                resultado.Add(new PrecoConsumivel
                {
                    CodigoItem = codigo,
                    PrecoUnitario = preco
                });
            }

            return resultado;
        }

        /// <summary>
        /// Branch and table rows are matched by exact code, while register rows are matched by the
        /// trimmed code.
        /// </summary>
        private static decimal ResolverPrecoParaCodigo(
            string codigo,
            List<ConsumiveisPrecosFilial> precosFilial,
            List<ConsumiveisPreco> precosTabela,
            List<CadastroItemFiscal> cadastroItens)
        {
            var precoFilial = precosFilial.FirstOrDefault(p => p.Consumivel == codigo)?.Preco;
            var precoTabela = precosTabela.FirstOrDefault(p => p.Consumivel == codigo)?.Preco;
            var precoAvulso = cadastroItens.FirstOrDefault(c => c.CodigoItem == codigo.Trim())?.PrecoUnitario;

            return EscolherPreco(precoFilial, precoTabela, precoAvulso);
        }

        /// <summary>
        /// Prioridade: filial &gt; tabela &gt; cadastro item fiscal. Ignora valores nulos ou não positivos (&gt; 0).
        /// </summary>
        private static decimal EscolherPreco(decimal? filial, decimal? tabela, decimal? avulso)
        {
            // For example, a branch price of null, a table price of 0 and a register price of 12
            // resolve to 12. If all three are missing or not positive, the item is priced at 0
            // rather than rejected.
            if (filial is > 0)
                return filial.Value;

            if (tabela is > 0)
                return tabela.Value;

            if (avulso is > 0)
                return avulso.Value;

            return 0;
        }

    }
}
