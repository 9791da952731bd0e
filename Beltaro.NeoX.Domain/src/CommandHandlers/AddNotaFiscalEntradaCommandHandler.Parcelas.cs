/*
 * Builds the installment list for an incoming invoice from a payment condition; it is one part of
 * the partial handler class. GeraParcelas checks the inputs and loads the condition through the
 * injected query objects. It rejects the condition when the emission date is outside its active
 * window or the total is outside its value limits. It then branches on LxTipoCondPagto: 1 gives
 * one installment, 2 gives equal installments at day intervals snapped to fixed month days and
 * weekdays, and any other value uses the condition's parcel grade through CalculaParcela. Every
 * path ends by adding the rounding difference to the last installment.
 */
using AutoMapper;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Handlers;
using Beltaro.NeoX.Domain.Utils;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.Abstraction.BackOffice;

namespace Beltaro.NeoX.Domain.CommandHandlers;

public partial class AddNotaFiscalEntradaCommandHandler : ICommandHandler<AddNotaFiscalEntradaCommand, LnfNotaFiscalEntrada>
{
    /// <summary>
    /// Returns new installment entities, each tagged with idBeltaro, and reports every failure as
    /// an AppException with a Portuguese message. Either condition id may be given, and a null or
    /// zero id counts as absent. When geraParcelaAviso is set, any condition that would split the
    /// total is refused.
    /// </summary>
    private ICollection<LnfNotaFiscalEntradaParcela> GeraParcelas(int? idCondicaoPagamento, int? exIdCondicaoPagamento, DateTime dataEmissaoNF, decimal valorTotalNF, bool geraParcelaAviso, int idBeltaro)
    {
        // The message starts as a fixed prefix, and each failed check appends its reason. The
        // check at 26 compares against that same prefix, so it throws only if a reason was added.
        // It reports all missing fields at once: with both ids absent and a zero total, the
        // message carries two reasons.
        string erro = "É necessário informar todas as informações obrigatórias para a geração das parcelas. ";

        if ((!idCondicaoPagamento.HasValue || idCondicaoPagamento == 0) && (!exIdCondicaoPagamento.HasValue || exIdCondicaoPagamento == 0))
            erro += "ID da condição de pagamento e Ex Id da condição de pagamento não informada. ";

        // Only a total of exactly zero is rejected here.
        if (valorTotalNF == 0)
            erro += "Valor total não informado. ";

        if (!erro.Equals("É necessário informar todas as informações obrigatórias para a geração das parcelas. "))
            throw new AppException(erro);

        var condicaoPagamento = new LnfCondicaoPagamento();

        try
        {
            // When both ids are given, the Id lookup runs second and overwrites the ExId result,
            // so Id wins. Each lookup takes the first match, or null if there is none.
            if (exIdCondicaoPagamento.HasValue && exIdCondicaoPagamento > 0)
                condicaoPagamento = _lnfCondicaoPagamentoQuery.ByExIdCondicaoPagamento(exIdCondicaoPagamento.Value).AsQueryable().FirstOrDefault();

            if (idCondicaoPagamento.HasValue && idCondicaoPagamento > 0)
                condicaoPagamento = _lnfCondicaoPagamentoQuery.ByIdCondicaoPagamento(idCondicaoPagamento.Value).AsQueryable().FirstOrDefault();
        }
        catch
        {
            // Any exception from either query is replaced by this generic message.
            throw new AppException("Erro ao buscar condição de pagamento.");
        }    

        if (condicaoPagamento is null)
            throw new AppException("As parcelas não serão geradas, pois a condição de pagamento não foi localizada.");

        var listaParcelas = new List<LnfNotaFiscalEntradaParcela>();
        var dataAtivar = condicaoPagamento.DataAtivar;
        var dataDesativar = condicaoPagamento.DataDesativar;
        var valorMinimo = condicaoPagamento.ValorMinimo.GetValueOrDefault();
        var valorMaximo = condicaoPagamento.ValorMaximo.GetValueOrDefault();

        // Both ends of the window are inclusive: an emission date equal to DataAtivar or
        // DataDesativar passes. The comparison includes the time of day, and a null end leaves
        // that side open.
        if (dataAtivar.HasValue && dataEmissaoNF < dataAtivar.GetValueOrDefault())
            throw new AppException("As parcelas não serão geradas pois a condição de pagamento '" + (!string.IsNullOrEmpty(condicaoPagamento.DescCondicaoPgto) ? condicaoPagamento.DescCondicaoPgto : string.Empty) + "' está inativa.");

        if (dataDesativar.HasValue && dataEmissaoNF > dataDesativar.GetValueOrDefault())
            throw new AppException("As parcelas não serão geradas pois a condição de pagamento '" + (!string.IsNullOrEmpty(condicaoPagamento.DescCondicaoPgto) ? condicaoPagamento.DescCondicaoPgto : string.Empty) + "' está inativa.");

        // A null or zero limit switches that bound off, because GetValueOrDefault turns null into
        // 0.
        if (valorMinimo > 0 && valorTotalNF < valorMinimo)
            throw new AppException("As parcelas não serão geradas, pois não atingem o valor mínimo estipulado para parcelamento.");

        if (valorMaximo > 0 && valorTotalNF > valorMaximo)
            throw new AppException("As parcelas não serão geradas, pois o valor é superior ao valor máximo estipulado para parcelamento.");

        // For type 2 the split count is ParcelasSugestao. For type 3 it is the entity's
        // LnfCondicaoPagamentoParcelas collection, not the list queried further down.
        if (geraParcelaAviso && ((condicaoPagamento.LxTipoCondPagto == 2 && condicaoPagamento.ParcelasSugestao > 1) || (condicaoPagamento.LxTipoCondPagto == 3 && condicaoPagamento.LnfCondicaoPagamentoParcelas.Count > 1)))
            throw new AppException("Impossível gerar aviso de débito, nota possui condição de pagamento parcelada.");

        // Gives a single installment "1", due on the emission date, for the full total, so the
        // remainder step later adds nothing.
        if (condicaoPagamento.LxTipoCondPagto == 1) // À vista
        {
            try
            {
                listaParcelas.Add(new LnfNotaFiscalEntradaParcela()
                {
                    CodParcela = "1",
                    DataPagtoDesconto = dataEmissaoNF,
                    DataVencimento = dataEmissaoNF,
                    ValorParcela = valorTotalNF,
                    IdBeltaro = idBeltaro
                });
            }
            catch
            {
                throw new AppException("Erro ao gerar parcela à vista para condição de pagamento.");
            }
        }
        else
        {
            var listaCondicaoPagamentoParcela = new List<LnfCondicaoPagamentoParcela>();
            // dataVencimentoParcela carries over between loop iterations, so each type-2
            // installment starts from the previous installment's adjusted date. The grade branch
            // never changes it, so every grade offset counts from the emission date.
            var dataVencimentoParcela = dataEmissaoNF;
            int contador = 1;

            try
            {
                // The grade rows are loaded for every type other than 1, though only the grade
                // branch reads them.
                listaCondicaoPagamentoParcela = _lnfCondicaoPagamentoParcelaQuery.ByIdCondicaoPagamentoParcela(condicaoPagamento.IdCondicaoPagamento).AsQueryable().ToList();
            }
            catch
            {
                throw new AppException("Erro ao buscar parcelas da condição de pagamento.");
            }

            if (condicaoPagamento.LxTipoCondPagto == 2) // Parcelado por dias
            {
                // A null installment count becomes 1, and null day settings become 0.
                var numeroParcelas = condicaoPagamento.ParcelasSugestao.HasValue ? condicaoPagamento.ParcelasSugestao.Value : 1;
                var diasVencimento = condicaoPagamento.DiasVencimento.HasValue ? condicaoPagamento.DiasVencimento.Value : 0;
                var diasEntreParcelas = condicaoPagamento.DiasEntreParcelas.HasValue ? condicaoPagamento.DiasEntreParcelas.Value : 0;

                for (int i = 1; i <= numeroParcelas; i++)
                {
                    // Because of i <= 1, only the first installment gets the DiasVencimento grace
                    // period, and every installment then adds DiasEntreParcelas. Example: emission
                    // 1 March, grace 30 and interval 30 give 31 March, then 30 April for the first
                    // installment and 30 May for the second, before any snapping.
                    if (diasVencimento > 0 && i <= 1)
                    {
                        dataVencimentoParcela = dataVencimentoParcela.AddDays(diasVencimento);
                    }

                    // mesAnterior is the month before the interval is added. The check at 170
                    // compares it with mesParcelaAntes to tell whether the interval crossed into
                    // another month.
                    var mesAnterior = dataVencimentoParcela.Month;

                    dataVencimentoParcela = dataVencimentoParcela.AddDays(diasEntreParcelas);

                    var diaFixo1 = condicaoPagamento.DiaFixo1.HasValue ? condicaoPagamento.DiaFixo1.Value : 0;
                    var diaFixo2 = condicaoPagamento.DiaFixo2.HasValue ? condicaoPagamento.DiaFixo2.Value : 0;

                    var mesParcelaAntes = dataVencimentoParcela.Month;
                    var mesParcelaDepois = dataVencimentoParcela;

                    #region DiaMes
                    // Snaps the date to a fixed day of the month. The code takes the absolute
                    // distance from the current day to each fixed day that is set. The nearer day
                    // wins, with ties going to DiaFixo2, and DiaFixo1 is used alone when DiaFixo2
                    // is unset. maiorDistancia holds the chosen day number. Example: on the 12th
                    // with days 10 and 25, the distances are 2 and 13, so day 10 is chosen.
                    if (diaFixo1 != 0 || diaFixo2 != 0)
                    {
                        var distanciaDia1 = 0;
                        var distanciaDia2 = 0;
                        var maiorDistancia = 0;

                        if (diaFixo1 > 0)
                        {
                            distanciaDia1 = diaFixo1 - dataVencimentoParcela.Day < 0 ? -1 * (diaFixo1 - dataVencimentoParcela.Day) : diaFixo1 - dataVencimentoParcela.Day;
                        }

                        if (diaFixo2 > 0)
                        {
                            distanciaDia2 = diaFixo2 - dataVencimentoParcela.Day < 0 ? -1 * (diaFixo2 - dataVencimentoParcela.Day) : diaFixo2 - dataVencimentoParcela.Day;
                        }

                        if (diaFixo2 == 0 && diaFixo1 > 0)
                        {
                            maiorDistancia = diaFixo1;
                        }
                        else if (distanciaDia1 < distanciaDia2)
                        {
                            maiorDistancia = diaFixo1;
                        }
                        else
                        {
                            maiorDistancia = diaFixo2;
                        }

                        if (maiorDistancia > 0)
                        {
                            // In February, April, June, September and November, a chosen day above
                            // 28 becomes the month's last day. For example, 31 in April gives 30
                            // April, and 29 in a 28-day February gives the 28th.
                            if (new List<int> { 2, 4, 6, 9, 11 }.Contains(dataVencimentoParcela.Month) && maiorDistancia > 28)
                            {
                                // Builds the first day of the month.
                                // Adding one month and subtracting one day gives the month's last
                                // day.
                                dataVencimentoParcela = new DateTime(dataVencimentoParcela.Year, dataVencimentoParcela.Month, 1);
                                dataVencimentoParcela = dataVencimentoParcela.AddMonths(1);
                                dataVencimentoParcela = dataVencimentoParcela.AddDays(-1);
                            }
                            else
                            {
                                // In other months the chosen day is used as is. Here and in the
                                // last-day branch, the constructor drops the time of day.
                                dataVencimentoParcela = new DateTime(dataVencimentoParcela.Year, dataVencimentoParcela.Month, maiorDistancia);
                            }
                                                        
                            // Together, the two checks move the snapped date one month forward
                            // whenever it differs from mesParcelaDepois, the date before snapping.
                            // The first fires when the interval stayed in the same month and the
                            // second when it crossed a month; once either fires, the other cannot
                            // match. Examples: 12 May with day 10 becomes 10 June, and 12 May with
                            // day 20 becomes 20 June. Since the time is dropped, a computed date
                            // that has a time of day also counts as changed.
                            if (mesAnterior == mesParcelaAntes && mesParcelaDepois != dataVencimentoParcela)
                            {
                                dataVencimentoParcela = dataVencimentoParcela.AddMonths(1);
                            }
                            if (dataVencimentoParcela.Month == mesParcelaDepois.Month && mesParcelaDepois != dataVencimentoParcela)
                            {
                                dataVencimentoParcela = dataVencimentoParcela.AddMonths(1);
                            }
                        }
                    }
                    #endregion

                    #region DiaSemana
                    // Then the date snaps to a fixed weekday. The numbers are converted through
                    // Calendario and compared by absolute difference without wrap-around. The
                    // nearer weekday wins, with ties going to the second, and the first is used
                    // alone when the second is unset.
                    var diaFixoSemana1 = condicaoPagamento.DiaFixoSemana1.HasValue ? condicaoPagamento.DiaFixoSemana1.Value : 0;
                    var diaFixoSemana2 = condicaoPagamento.DiaFixoSemana2.HasValue ? condicaoPagamento.DiaFixoSemana2.Value : 0;

                    if (diaFixoSemana1 != 0 || diaFixoSemana2 != 0)
                    {
                        var distanciaDiaSemana1 = 0;
                        var distanciaDiaSemana2 = 0;
                        var diaFixoSemanaEscolhido = DayOfWeek.Sunday;
                        var diaFixoSemanaEscolhido1 = DayOfWeek.Sunday;
                        var diaFixoSemanaEscolhido2 = DayOfWeek.Sunday;

                        if (diaFixoSemana1 > 0)
                        {
                            diaFixoSemanaEscolhido1 = Calendario.GetDiaDaSemana(diaFixoSemana1);

                            distanciaDiaSemana1 = diaFixoSemana1 - Calendario.GetDiaDaSemanaNumero(dataVencimentoParcela.DayOfWeek) < 0 ? -1 * (diaFixoSemana1 - Calendario.GetDiaDaSemanaNumero(dataVencimentoParcela.DayOfWeek)) : diaFixoSemana1 - Calendario.GetDiaDaSemanaNumero(dataVencimentoParcela.DayOfWeek);
                        }

                        if (diaFixoSemana2 > 0)
                        {
                            diaFixoSemanaEscolhido2 = Calendario.GetDiaDaSemana(diaFixoSemana2);

                            distanciaDiaSemana2 = diaFixoSemana2 - Calendario.GetDiaDaSemanaNumero(dataVencimentoParcela.DayOfWeek) < 0 ? -1 * (diaFixoSemana2 - Calendario.GetDiaDaSemanaNumero(dataVencimentoParcela.DayOfWeek)) : diaFixoSemana2 - Calendario.GetDiaDaSemanaNumero(dataVencimentoParcela.DayOfWeek);
                        }

                        if (diaFixoSemana2 <= 0 && diaFixoSemana1 > 0)
                        {
                            diaFixoSemanaEscolhido = diaFixoSemanaEscolhido1;
                        }
                        else if (distanciaDiaSemana1 < distanciaDiaSemana2)
                        {
                            diaFixoSemanaEscolhido = diaFixoSemanaEscolhido1;
                        }
                        else
                        {
                            diaFixoSemanaEscolhido = diaFixoSemanaEscolhido2;
                        }

                        // Counts the days forward and backward to the chosen weekday, and each
                        // loop ends within six steps. The two counts always add up to seven, so
                        // they are never equal. The date moves forward when that is shorter,
                        // otherwise backward, unless going back would leave the month. Example:
                        // Wednesday the 2nd with target Monday gives forward 5 and back 2. Going
                        // back would land in the previous month, so the date moves to Monday the
                        // 7th.
                        if (dataVencimentoParcela.DayOfWeek != diaFixoSemanaEscolhido)
                        {
                            var dataParaSomar = dataVencimentoParcela;
                            var diasASomar = 0;
                            var diasADiminuir = 0;

                            while ((dataParaSomar.DayOfWeek != diaFixoSemanaEscolhido))
                            {
                                dataParaSomar = dataParaSomar.AddDays(1);
                                diasASomar++;
                            }

                            dataParaSomar = dataVencimentoParcela;

                            while (dataParaSomar.DayOfWeek != diaFixoSemanaEscolhido)
                            {
                                dataParaSomar = dataParaSomar.AddDays(-1);
                                diasADiminuir++;
                            }

                            if (diasASomar < diasADiminuir)
                            {
                                dataVencimentoParcela = dataVencimentoParcela.AddDays(diasASomar);
                            }
                            else
                            {
                                // mesAnterior is reused here only to detect the month change.
                                mesAnterior = dataVencimentoParcela.Month;
                                dataVencimentoParcela = dataVencimentoParcela.AddDays(-1 * (diasADiminuir));
                                if (mesAnterior != dataVencimentoParcela.Month)
                                {
                                    // Undoing the backward move and then moving forward nets
                                    // exactly diasASomar.
                                    dataVencimentoParcela = dataVencimentoParcela.AddDays(diasADiminuir + diasASomar);
                                }
                            }

                        }
                    }

                    #endregion

                    // Every installment gets the same share, rounded to 2 places; the
                    // numeroParcelas > 0 guard prevents division by zero. Math.Round on decimal
                    // rounds midpoints to even by default. Example: 100 over 3 installments gives
                    // 33.33 each.
                    var parc = new LnfNotaFiscalEntradaParcela()
                    {
                        CodParcela = i.ToString(),
                        DataPagtoDesconto = dataVencimentoParcela,
                        DataVencimento = dataVencimentoParcela,
                        ValorParcela = Math.Round(valorTotalNF / (numeroParcelas > 0 ? numeroParcelas : 1), 2),
                        IdBeltaro = idBeltaro
                    };

                    listaParcelas.Add(parc);
                }
            }
            else // Parcelado por grade
            {
                try
                {
                    if (!listaCondicaoPagamentoParcela.Any())
                        throw new AppException("As parcelas não serão geradas, pois a condição de pagamento não possui registro de parcelas.");

                    // Rows are taken in Parcela order. contador counts from 1 and gives the code
                    // for any row that has no Parcela.
                    foreach (var recour in listaCondicaoPagamentoParcela.OrderBy(o => o.Parcela))
                    {
                        var parc = CalculaParcela(dataVencimentoParcela, recour, contador, valorTotalNF, idBeltaro);

                        listaParcelas.Add(parc);

                        contador++;
                    }
                }
                catch
                {
                    // Any exception in this block, including one thrown inside CalculaParcela,
                    // surfaces with this message.
                    throw new AppException("Erro ao gerar parcelas variaveis para condição de pagamento.");
                }
            }
        }

        // Pegar o resto da divisão das parcelas e somar ou tirar da ultima parcela
        var valorTotalParcelas = valorTotalNF;
        // Example: three installments of 33.33 on a total of 100 add up to 99.99, so resto of 0.01
        // raises the last one to 33.34. Grade percentages that don't total 100 are made up the
        // same way: 1000 at 50% and 40% gives 500 and 400, and the last becomes 500.
        var valorParcelasGeradas = listaParcelas.Sum(s => s.ValorParcela);

        var resto = valorTotalParcelas - valorParcelasGeradas.Value;

        if (resto != 0)
        {
            var ultimaParcela = listaParcelas[listaParcelas.Count - 1];
            // A negative resto, when rounding went up, lowers the last installment instead.
            ultimaParcela.ValorParcela += resto;
        }

        return listaParcelas;
    }

    /// <summary>
    /// Turns one grade row into an installment due DiasParcela days after vencimento, with null
    /// treated as 0. DateTime is a value type, so reassigning vencimento leaves the caller's date
    /// unchanged.
    /// </summary>
    private static LnfNotaFiscalEntradaParcela CalculaParcela(DateTime vencimento, LnfCondicaoPagamentoParcela parc, int contador, decimal valorTotalNF, int idBeltaro)
    {
        vencimento = vencimento.AddDays(parc.DiasParcela.GetValueOrDefault());

        // The value is the row's percentage of the total, rounded to 2 places. For example, 1000
        // at 33.33% gives 333.30. A null PorcParcela makes .Value throw InvalidOperationException.
        return new LnfNotaFiscalEntradaParcela()
        {
            CodParcela = parc.Parcela.HasValue ? parc.Parcela.ToString() : contador.ToString(),
            DataPagtoDesconto = vencimento,
            DataVencimento = vencimento,
            ValorParcela = Math.Round((valorTotalNF * (parc.PorcParcela.Value / 100)), 2),
            IdBeltaro = idBeltaro
        };
    }
}
