/*
 * Creates or updates an outgoing payment condition (FormaPgto) and keeps its per-installment rows
 * (FormaPgtoParcela) in line with the request. Handle validates the request, finds or creates the
 * header by CondicaoPgto and copies its fields. It then picks a path by whether any installment
 * rows exist for that condition: none means insert from the twelve Parcela/Porcentagem pairs, and
 * some means upsert and delete. The helpers only stage changes on the shared context, and the
 * single SaveChangesAsync at the end of Handle commits the header and installments together.
 */
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using System.Reflection;

namespace Beltaro.TeltaRen.Domain.CommandHandlers
{
    public class AddCondSaidasPgtosCommandHandler : ICommandHandler<AddCondSaidasPgtosCommand, bool>
    {
        private readonly TeltaRenContext _context;
        private readonly IValidator<AddCondSaidasPgtosCommand> _validator;

        public AddCondSaidasPgtosCommandHandler(TeltaRenContext context,
                                         IValidator<AddCondSaidasPgtosCommand> validator)
        {
            _context = context;
            _validator = validator;
        }

        public async Task<bool> Handle(AddCondSaidasPgtosCommand request, CancellationToken cancellationToken = default)
        {
            // The default is written onto the request before validation, so a blank TipoCondicao
            // is checked and stored as "INDEF." rather than rejected as empty.
            if (string.IsNullOrWhiteSpace(request.TipoCondicao))
            {
                request.TipoCondicao = "INDEF.";
            }

            await _validator.ValidateAndThrowAsync(request, cancellationToken);

            var reg = await _context.FormaPgtos.FirstOrDefaultAsync(i => i.CondicaoPgto == request.CondicaoPgto, cancellationToken);

            if (reg == null)
            {
                reg = new Beltaro.TeltaRen.Entity.FormaPgto()
                {
                    CondicaoPgto = request.CondicaoPgto,
                };
                _context.Add(reg);
            }
            else
            {
                // The row already comes from this context. Setting Modified makes SaveChanges
                // write every mapped column of the header.
                _context.Attach(reg);
                _context.Entry(reg).State = EntityState.Modified;
            }

            reg.TipoCondicao = request.TipoCondicao;
            reg.DescCondPgto = request.DescCondPgto;
            reg.NumeroParcelas = request.NumeroParcelas;
            reg.ExclusivoBeltaro = request.ExclusivoBeltaro;
            reg.Desconto = request.Desconto;
            reg.Encargo = request.Encargo;
            reg.DescontoItem = request.DescontoItem;
            reg.DescontoFaturamento = request.DescontoFaturamento;
            reg.EncargoFaturamento = request.EncargoFaturamento;
            reg.DescontoItemFaturamento = request.DescontoItemFaturamento;
            reg.DiasDescontoVencimento = request.DiasDescontoVencimento;
            reg.DescontoVencimento = request.DescontoVencimento;
            reg.CondicaoEspecial = request.CondicaoEspecial;
            reg.ValorMinimoParcelamento = request.ValorMinimoParcelamento;
            reg.ValorMaximoParcelamento = request.ValorMaximoParcelamento;
            reg.NovoParcelamentoMinimo = request.NovoParcelamentoMinimo;
            reg.NovoParcelamentoMaximo = request.NovoParcelamentoMaximo;
            reg.IncideSobrePreco = request.IncideSobrePreco;
            reg.PorcAntecipacao = request.PorcAntecipacao;
            reg.IndicaParcelasIguais = request.IndicaParcelasIguais;
            reg.ParcelaArredMenor = request.ParcelaArredMenor;
            reg.ParcelaArredMaior = request.ParcelaArredMaior;
            reg.LxTipoDocumento = request.LxTipoDocumento;
            reg.CondPgtoEntrada = request.CondPgtoEntrada;
            reg.IndicaNaoEnvioBordero = request.IndicaNaoEnvioBordero;
            reg.PorTipoPgto = request.PorTipoPgto;

            // Only the count of this list is used, to choose between the insert and update paths.
            // The update path reloads the rows itself.
            var listaParcelas = await _context.FormaPgtoParcelas
                                        .Where(i => i.CondicaoPgto == request.CondicaoPgto)
                                        .ToListAsync(cancellationToken);

            // INSERE PARCELAS
            if (listaParcelas.Count == 0)
            {            
                await InsereRegitrosAsync(request);
            }
            // ATUALIZA PARCELAS
            else
            {
               await AtualizaRegistroAsync(request);
            }

            // Commits the header and all installment rows added, changed or removed by the helpers
            // in one call.
            await _context.SaveChangesAsync(cancellationToken);

            return true;
        }

        /// <summary>
        /// Adds an installment row for each position 1 to 12 whose Parcela and Porcentagem are both
        /// positive, and adds nothing when NumeroParcelas is zero or less. The stored Parcela is
        /// the position, not the request's Parcela value, and DiasParcela is fixed at 1. For
        /// example, Parcela3 = 30 and Porcentagem3 = 25 add a row with Parcela 3 and Porcentagem
        /// 25.
        /// </summary>
        private async Task InsereRegitrosAsync(AddCondSaidasPgtosCommand request)
        {
            if (request.NumeroParcelas > 0)
            {
                // 1. Loop para processar as 12 parcelas
                for (int i = 1; i <= 12; i++)
                {
                    // 2. Reflection: Obter os valores de Parcela N e Porcentagem N
                    PropertyInfo propParcela = request.GetType().GetProperty($"Parcela{i}");
                    // Properties are found by name, so renaming ParcelaN or PorcentagemN on the
                    // command makes GetProperty return null and the GetValue call below throw.
                    PropertyInfo propPorcentagem = request.GetType().GetProperty($"Porcentagem{i}");

                    int parcela = (int)propParcela.GetValue(request);
                    decimal porcentagem = (decimal)propPorcentagem.GetValue(request);

                    // Verifica se a parcela ou a porcentagem foram preenchidas
                    if (parcela != 0 || porcentagem != 0.0m)
                    {
                        // 3. Critérios de Negócio ("Que fazem sentido")
                        if (parcela > 0 && porcentagem > 0.0m)
                        {
                            // 4. INSERÇÃO / MAPEAMENTO:
                            await _context.FormaPgtoParcelas.AddRangeAsync(new[]{
                                new FormaPgtoParcela
                                {
                                    CodigoAdministradora = null,
                                    CondicaoPgto = request.CondicaoPgto,
                                    DiasParcela = 1,
                                    LxTipoDocumento = 1,
                                    Parcela = (byte)i,
                                    VendaParcelamento = 0,
                                    Porcentagem = porcentagem
                                }
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Upserts installment rows from the request and then removes stale ones, with nothing
        /// saved here. For each position 1 to 12 with a Porcentagem above zero, the existing row
        /// with that number gets the request's DiasParcela and percentage and a VendaParcelamento
        /// of 0. If no such row exists, a new row is added with those values. Positions with a null
        /// or non-positive Porcentagem leave their row as it is.
        /// </summary>
        private async Task AtualizaRegistroAsync(AddCondSaidasPgtosCommand request)
        {
            Dictionary<int, decimal?> parcelasRequest = new Dictionary<int, decimal?>
            {
                {1, request.Parcela1},
                {2, request.Parcela2},
                {3, request.Parcela3},
                {4, request.Parcela4},
                {5, request.Parcela5},
                {6, request.Parcela6},
                {7, request.Parcela7},
                {8, request.Parcela8},
                {9, request.Parcela9},
                {10, request.Parcela10},
                {11, request.Parcela11},
                {12, request.Parcela12}
            };

            Dictionary<int, decimal?> porcentagemRequest = new Dictionary<int, decimal?>
            {
                {1, request.Porcentagem1},
                {2, request.Porcentagem2},
                {3, request.Porcentagem3},
                {4, request.Porcentagem4},
                {5, request.Porcentagem5},
                {6, request.Porcentagem6},
                {7, request.Porcentagem7},
                {8, request.Porcentagem8},
                {9, request.Porcentagem9},
                {10, request.Porcentagem10},
                {11, request.Porcentagem11},
                {12, request.Porcentagem12}
            };

            List<FormaPgtoParcela> parcBanco = await _context.FormaPgtoParcelas
                                                    .Where(p => p.CondicaoPgto == request.CondicaoPgto)
                                                    .ToListAsync();

            foreach (var kvp in parcelasRequest)
            {
                int numeroParcela = kvp.Key;

                if (porcentagemRequest.TryGetValue(numeroParcela, out decimal? porcentagem))
                {
                    // A null percentage compares as false here, so the cast below only ever sees a
                    // value.
                    if (porcentagem > 0)
                    {
                        var existente = parcBanco.FirstOrDefault(p => p.Parcela == numeroParcela);

                        if (existente == null)
                        {
                            var nova = new FormaPgtoParcela
                            {
                                DiasParcela = request.DiasParcela,
                                CodigoAdministradora = null,
                                CondicaoPgto = request.CondicaoPgto,
                                LxTipoDocumento = 1,
                                Parcela = (byte)numeroParcela,
                                VendaParcelamento = 0,
                                Porcentagem = (decimal)porcentagem
                            };
                            // New rows are added to the context but not to parcBanco, so the
                            // removal step never sees them.
                            _context.Add(nova);
                        }
                        else
                        {
                            existente.DiasParcela = request.DiasParcela;
                            existente.VendaParcelamento = 0;
                            existente.Porcentagem = (decimal)porcentagem;
                        }
                    }

                }
            }

            // Removal keys off the Parcela values, while the upsert above keys off Porcentagem.
            await ExcluiRegistroAsync(parcelasRequest, parcBanco);        
        }

        /// <summary>
        /// Marks for deletion every loaded row whose number is not among the positions with a
        /// positive Parcela value in the request. For example, with Parcela1 = 30, Parcela2 = 30
        /// and the others null, stored rows 3 and 4 are removed while rows 1 and 2 stay.
        /// </summary>
        private async Task ExcluiRegistroAsync(Dictionary<int, decimal?> parcRequest, IList<FormaPgtoParcela> parcBanco)
        {
            var numerosParcelasRequest = parcRequest
                                         .Where(x => x.Value != null && x.Value > 0)
                                         .Select(x => x.Key)
                                         .ToHashSet(); // HashSet para busca mais rápida

            // Filtra as parcelas que devem ser excluídas
            var parcelasParaExcluir = parcBanco
                                     .Where(p => !numerosParcelasRequest.Contains(p.Parcela))
                                     .ToList();
                    
            // RemoveRange marks the rows Deleted, and they leave the database only when Handle
            // calls SaveChangesAsync.
            _context.RemoveRange(parcelasParaExcluir);
        }
    }
}
