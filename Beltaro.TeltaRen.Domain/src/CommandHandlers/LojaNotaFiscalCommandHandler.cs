namespace Beltaro.TeltaRen.Domain.CommandHandlers;

using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.Interfaces;
using Microsoft.EntityFrameworkCore;
using System.Linq;

public class LojaNotaFiscalCommandHandler : ICommandHandler<LojaNotaFiscalCommand, LojaNotaFiscal>
{
    private IDataModuleErp _dataModule;
    private AutoMapper.IMapper _mapper;
    private FluentValidation.IValidator<LojaNotaFiscal> _validator;
    private FluentValidation.IValidator<LojaNotaFiscalItem> _validatorItem;
    private INotaFiscalRepository _notaFiscalRepository;

    public LojaNotaFiscalCommandHandler(IDataModuleErp dataModule, AutoMapper.IMapper mapper, FluentValidation.IValidator<LojaNotaFiscal> validator, FluentValidation.IValidator<LojaNotaFiscalItem> validatorItem, INotaFiscalRepository notaFiscalRepository)
    {
        _dataModule = dataModule;
        _mapper = mapper;
        _validator = validator;
        _validatorItem = validatorItem;
        _notaFiscalRepository = notaFiscalRepository;
    }

    public async System.Threading.Tasks.Task<LojaNotaFiscal> Handle(LojaNotaFiscalCommand request, System.Threading.CancellationToken cancellationToken = default)
    {
        // Everything below runs in one transaction, so suppliers, items, taxes, stock movements
        // and the invoice header are committed together or rolled back together by the catch
        // block.
        await _dataModule.StartTransactionAsync();
        try
        {
            LojaNotaFiscal lojaNotaFiscal = _mapper.Map<LojaNotaFiscal>(request);
            NatOpDePara natOpDePara =  await _dataModule.NatOpDeParaRepository.GetAsync(a => a.IdOperacaoFinalidade == (request.IdOperacaoFinalidade)) ?? throw new System.ArgumentException($"Não foi encontrada natureza de operação com a finalidade {request.IdOperacaoFinalidade}");
            lojaNotaFiscal.NaturezaOperacaoCodigo = natOpDePara.NaturezaOperacaoCodigo;
            // If no carrier is found, all carrier fields are set to empty strings rather than
            // null.
            Transportadora transportadora = await _dataModule.TransportadoraRepository.GetAsync(a => a.Cgc.Trim().ToLower() == request.TranspCnpj);
            lojaNotaFiscal.TranspRazaoSocial = transportadora?.RazaoSocial ?? "";
            lojaNotaFiscal.TranspUf = transportadora?.Uf ?? "";
            lojaNotaFiscal.TranspCidade = transportadora?.Cidade ?? "";
            lojaNotaFiscal.TranspCgc = transportadora?.Cgc ?? "";
            lojaNotaFiscal.TranspInscricao = transportadora?.Inscricao ?? "";
            lojaNotaFiscal.TranspEndereco = transportadora?.Endereco ?? "";
            // A cancelled invoice gets log status 99 and every other status gets 0. This is
            // derived from the mapped StatusNfe, not read from the request.
            lojaNotaFiscal.LogStatusNfe = (short?)(lojaNotaFiscal.StatusNfe == (short)StatusNfeEnum.Cancelada ? 99 : 0);
            var filial = await _dataModule.FilialRepository.DbSet
                .Where(a => a.Clifor.Trim().ToLower() == request.CodigoFilial.Trim().ToLower())
                .AsQueryable()
                .Include(a => a.CadastroCliFor)
                .Include(a => a.LojasVarejo)
                .Select(a => new { a.CadastroCliFor.Uf, a.DescricaoFilial, a.Empresa, a.LojasVarejo })
                .FirstOrDefaultAsync(cancellationToken) ?? throw new System.ArgumentException("Filial " + request.CodigoFilial.Trim() + " não econtrada");

            lojaNotaFiscal.Empresa = filial.Empresa;
            // The request's branch code is replaced by the store code of the resolved branch. All
            // later lookups and keys use this store code.
            lojaNotaFiscal.CodigoFilial = filial.LojasVarejo.CodigoFilial;
            Fornecedor? Fornecedor;
            if (request.FornecedorCommand != null)
            {
                if (string.IsNullOrWhiteSpace(request.FornecedorCommand.FornecedorNome))
                {
                    throw new System.ArgumentException("Informar um Nome de Fornecedor válido.");
                }
                Fornecedor = await SetFornecedor(request.FornecedorCommand, cancellationToken);
            }
            else
            {
                throw new System.ArgumentException("Os dados do fornecedor são obrigatórios.");
            }

            await FillCodigoTerceiro(request, lojaNotaFiscal);

            var (itens, totalIcms) = await FillItens(request
                                        , Fornecedor.CodFornecedor
                                        , Fornecedor.Fornecedor1
                                        , filial.Uf
                                        , filial.DescricaoFilial
                                        , filial.LojasVarejo.CodigoFilial
                                        , cancellationToken);

            // An invoice with no items is rejected.
            if (itens == null || itens.Count == 0)
            {
                throw new System.ArgumentException("Não foram encontrados os itens informados.");
            }

            lojaNotaFiscal.LojaNotaFiscalItems = itens;

            lojaNotaFiscal.DataParaTransferencia = System.DateTime.Now;
            await _validator.ValidateAndThrowAsync(lojaNotaFiscal, cancellationToken);

            // This branch runs only for cancelled invoices, meaning DataCancelamento is set. It
            // zeroes the stock outputs and inputs linked by series, number and branch, then adds
            // or updates the header. The header is looked up and saved again after this branch.
            if (lojaNotaFiscal.DataCancelamento != null)
            {
                System.Collections.Generic.List<LojaSaida> saidas = await _dataModule.LojaSaidaRepository.DbSet
                    .Where(a => a.SerieNf == lojaNotaFiscal.SerieNf
                             && a.NumeroNfTransferencia == lojaNotaFiscal.NfNumero
                             && a.Filial == lojaNotaFiscal.CodigoFilial
                    )
                    .AsQueryable()
                    .Include(a => a.LojaSaidasProduto)
                    .ToListAsync(cancellationToken);

                // Each linked output keeps its row but ends with total quantity 0 and is flagged
                // as cancelled. Each of its products also has its output quantity and En1 set to
                // 0.
                saidas.ForEach(x =>
                {
                    x.QtdeTotal = 0;
                    x.SaidaCancelada = true;
                    foreach (LojaSaidasProduto item in x.LojaSaidasProduto)
                    {
                        item.QtdeSaida = 0;
                        item.En1 = 0;
                        _dataModule.LojaSaidasProdutoRepository.DbSet.Update(item);
                    }
                });
                // Inputs are matched on the origin branch (FilialOrigem), while outputs are
                // matched on Filial. Both use the store code resolved from the branch.
                System.Collections.Generic.List<LojaEntrada> entradas = await _dataModule.LojaEntradasRepository.DbSet
                    .Where(a => a.SerieNfEntrada == lojaNotaFiscal.SerieNf
                             && a.NumeroNfTransferencia == lojaNotaFiscal.NfNumero
                             && a.FilialOrigem == lojaNotaFiscal.CodigoFilial
                    )
                    .Include(a => a.LojaEntradasProdutos)
                    .ToListAsync(cancellationToken);

                entradas.ForEach(x =>
                {
                    x.QtdeTotal = 0;
                    x.EntradaCancelada = true;
                    foreach (LojaEntradasProduto item in x.LojaEntradasProdutos)
                    {
                        item.QtdeEntrada = 0;
                        item.En1 = 0;
                        _dataModule.LojaEntradasProdutoRepository.DbSet.Update(item);
                    }
                });

                // Validation runs again here, after the stock movements have been changed and
                // before the header is written.
                await _validator.ValidateAndThrowAsync(lojaNotaFiscal, cancellationToken);

                LojaNotaFiscal? resposeNotFiscalExistente = await _dataModule.LojaNotaFiscalRepository.GetAsync(
                    x => x.CodigoFilial.Trim().ToLower() == lojaNotaFiscal.CodigoFilial.Trim().ToLower() &&
                         x.NfNumero.Trim().ToLower() == lojaNotaFiscal.NfNumero.Trim().ToLower() &&
                         x.SerieNf.Trim().ToLower() == lojaNotaFiscal.SerieNf.Trim().ToLower());
                if (resposeNotFiscalExistente == null)
                {
                    await _dataModule.LojaNotaFiscalRepository.DbSet.AddAsync(lojaNotaFiscal, cancellationToken);
                }
                else
                {
                    SetLojaNotaFiscal(lojaNotaFiscal, resposeNotFiscalExistente);
                    _dataModule.LojaNotaFiscalRepository.DbSet.Update(resposeNotFiscalExistente);
                    _dataModule.LojaNotaFiscalRepository.DbSet.Entry(resposeNotFiscalExistente).State = EntityState.Detached;
                }
            }

            // The lookup uses no tracking so that the entity it returns is not attached. When a
            // row exists, the mapped request itself is attached and updated, which marks all of
            // its columns as modified.
            LojaNotaFiscal? resposeNotFiscal = await _dataModule.LojaNotaFiscalRepository.ListNoTracking(
                x => x.NfNumero.ToLower().Trim() == lojaNotaFiscal.NfNumero.ToLower().Trim() &&
                     x.SerieNf.ToLower().Trim() == lojaNotaFiscal.SerieNf.ToLower().Trim() &&
                     x.CodigoFilial.ToLower().Trim() == lojaNotaFiscal.CodigoFilial.ToLower().Trim())
                .FirstOrDefaultAsync(cancellationToken);
            if (resposeNotFiscal == null)
            {
                await _dataModule.LojaNotaFiscalRepository.DbSet.AddAsync(lojaNotaFiscal, cancellationToken);
            }
            else
            {
                _dataModule.LojaNotaFiscalRepository.DbSet.Attach(lojaNotaFiscal);
                _dataModule.LojaNotaFiscalRepository.DbSet.Update(lojaNotaFiscal);
            }
            await _dataModule.CommitDataAsync();
            return lojaNotaFiscal;
        }
        catch (System.Exception ex)
        {
            // Any failure, including validation errors and errors from the supplier steps, rolls
            // back the transaction and is rethrown unchanged.
            await _dataModule.RollbackTransactionAsync();
            ex.ToString();
            throw;
        }
    }

    /// <summary>
    /// This copies the header fields onto the stored entity. Key fields and items are not copied.
    /// </summary>
    private static void SetLojaNotaFiscal(LojaNotaFiscal request_, LojaNotaFiscal dataBase_)
    {
        dataBase_.CodigoCliente = request_.CodigoCliente;
        dataBase_.CodigoFilialDestino = request_.CodigoFilialDestino;
        dataBase_.NaturezaOperacaoCodigo = request_.NaturezaOperacaoCodigo;
        dataBase_.Emissao = request_.Emissao;
        dataBase_.DataSaida = request_.DataSaida;
        dataBase_.Recebimento = request_.Recebimento;
        dataBase_.QtdeTotal = request_.QtdeTotal;
        dataBase_.PesoLiquido = request_.PesoLiquido;
        dataBase_.PesoBruto = request_.PesoBruto;
        dataBase_.Volumes = request_.Volumes;
        dataBase_.TipoVolume = request_.TipoVolume;
        dataBase_.MarcaVolume = request_.MarcaVolume;
        dataBase_.Frete = request_.Frete;
        dataBase_.Seguro = request_.Seguro;
        dataBase_.FreteAPagar = request_.FreteAPagar;
        dataBase_.ValorTotalItens = request_.ValorTotalItens;
        dataBase_.Desconto = request_.Desconto;
        dataBase_.Encargo = request_.Encargo;
        dataBase_.ValorTotal = request_.ValorTotal;
        dataBase_.Obs = request_.Obs;
        dataBase_.NotaImpressa = request_.NotaImpressa;
        dataBase_.TranspRazaoSocial = request_.TranspRazaoSocial;
        dataBase_.TranspUf = request_.TranspUf;
        dataBase_.TranspCidade = request_.TranspCidade;
        dataBase_.TranspCgc = request_.TranspCgc;
        dataBase_.TranspInscricao = request_.TranspInscricao;
        dataBase_.TranspEndereco = request_.TranspEndereco;
        dataBase_.IndicaConsumidorFinal = request_.IndicaConsumidorFinal;
        dataBase_.ValorImpostoAgregar = request_.ValorImpostoAgregar;
        dataBase_.CtbLancamento = request_.CtbLancamento;
        dataBase_.CtbItem = request_.CtbItem;
        dataBase_.Empresa = request_.Empresa;
        dataBase_.CodClifor = request_.CodClifor;
        dataBase_.NotaCancelada = request_.NotaCancelada;
        dataBase_.DataCancelamento = request_.DataCancelamento;
        dataBase_.ValorCancelado = request_.ValorCancelado;
        dataBase_.DataParaTransferencia = request_.DataParaTransferencia;
        dataBase_.QtdeCancelada = request_.QtdeCancelada;
        dataBase_.TipoOrigem = request_.TipoOrigem;
        dataBase_.SequencialUnico = request_.SequencialUnico;
        dataBase_.DataGeracaoNsu = request_.DataGeracaoNsu;
        dataBase_.ChaveNfe = request_.ChaveNfe;
        dataBase_.ProtocoloAutorizacaoNfe = request_.ProtocoloAutorizacaoNfe;
        dataBase_.DataAutorizacaoNfe = request_.DataAutorizacaoNfe;
        dataBase_.GerarAutomatico = request_.GerarAutomatico;
        dataBase_.StatusNfe = request_.StatusNfe;
        dataBase_.LogStatusNfe = request_.LogStatusNfe;
        dataBase_.MotivoCancelamentoNfe = request_.MotivoCancelamentoNfe;
        dataBase_.Priorizacao = request_.Priorizacao;
        dataBase_.TipoEmissaoNfe = request_.TipoEmissaoNfe;
        dataBase_.FinEmissaoNfe = request_.FinEmissaoNfe;
        dataBase_.RegistroDpec = request_.RegistroDpec;
        dataBase_.Pin = request_.Pin;
        dataBase_.DataRegistroDpec = request_.DataRegistroDpec;
        dataBase_.ProtocoloCancelamentoNfe = request_.ProtocoloCancelamentoNfe;
        dataBase_.NfNumeroReferenciada = request_.NfNumeroReferenciada;
        dataBase_.SerieNfReferenciada = request_.SerieNfReferenciada;
        dataBase_.DataContingencia = request_.DataContingencia;
        dataBase_.JustificativaContingencia = request_.JustificativaContingencia;
        dataBase_.ObsInteresseFisco = request_.ObsInteresseFisco;
        dataBase_.TranspPfPj = request_.TranspPfPj;
        dataBase_.InformacaoComplementar = request_.InformacaoComplementar;
        dataBase_.EmailNfe = request_.EmailNfe;
        dataBase_.LxStatusNotaFiscal = request_.LxStatusNotaFiscal;
        dataBase_.DataHoraEmissao = request_.DataHoraEmissao;
        dataBase_.DataHoraSaida = request_.DataHoraSaida;
        dataBase_.IndicaPresencaComprador = request_.IndicaPresencaComprador;
        dataBase_.UtcDataSaida = request_.UtcDataSaida;
        dataBase_.UtcEmissao = request_.UtcEmissao;
        dataBase_.Transportadora = request_.Transportadora;
        dataBase_.UtcDataAutorizacaoNfe = request_.UtcDataAutorizacaoNfe;
        dataBase_.ValorAproxImpostos = request_.ValorAproxImpostos;
        dataBase_.IdEnderecoEntrega = request_.IdEnderecoEntrega;
        dataBase_.NumeroConhecimentoRelacionado = request_.NumeroConhecimentoRelacionado;
        dataBase_.ObsInteresseFiscoMs = request_.ObsInteresseFiscoMs;
        dataBase_.IdIntermediador = request_.IdIntermediador;
        dataBase_.PgtoIntermediador = request_.PgtoIntermediador;
        dataBase_.DescMeioPgto = request_.DescMeioPgto;
        dataBase_.NomeEntrega = request_.NomeEntrega;
        dataBase_.UrlEnvio = request_.UrlEnvio;
    }

    private async System.Threading.Tasks.Task FillCodigoTerceiro(LojaNotaFiscalCommand request, LojaNotaFiscal lojaNotaFiscal)
    {
        switch (request.TipoTerceiro)
        {
            case TipoTerceiro.ClientesVarejo:
                // When no CPF/CNPJ is sent, no error is raised and CodigoCliente may remain null.
                ClientesVarejo? clientesVarejo = await _dataModule.ClientesVarejoRepository.GetAsync(a => a.CodigoCliente == request.CnpjCpfTerceiro);
                if (clientesVarejo == null && request.CnpjCpfTerceiro != null)
                {
                    throw new System.ArgumentException("Cliente não cadastrado " + request.CnpjCpfTerceiro + ", por favor, verificar cadastro no TeltaRen.");
                }
                lojaNotaFiscal.CodigoCliente = clientesVarejo?.CodigoCliente;
                break;
            case TipoTerceiro.Filial:
                // A third-party code, when present, takes precedence over the CPF/CNPJ for both
                // branches and suppliers.
                if (!string.IsNullOrWhiteSpace(request.CodigoTerceiro))
                {
                    Filial? Filial = await _dataModule.FilialRepository.DbSet.Where(a => a.Clifor.Trim().ToLower() == request.CodigoTerceiro.Trim().ToLower()).AsQueryable().Include(a => a.LojasVarejo).FirstOrDefaultAsync();
                    if (Filial == null)
                    {
                        throw new System.ArgumentException("Filial não cadastrada " + request.CodigoTerceiro + ", por favor, verificar cadastro no TeltaRen.");
                    }
                    lojaNotaFiscal.CodClifor = Filial.CodFilial.Trim();
                }
                else
                {
                    Filial? Filial = await _dataModule.FilialRepository.DbSet.Where(a => a.CgcCpf.Trim().ToLower() == request.CnpjCpfTerceiro.Trim().ToLower()).AsQueryable().Include(a => a.LojasVarejo).FirstOrDefaultAsync();
                    if (Filial == null)
                    {
                        throw new System.ArgumentException("Filial não cadastrada " + request.CnpjCpfTerceiro + ", por favor, verificar cadastro no TeltaRen.");
                    }
                    lojaNotaFiscal.CodClifor = Filial.CodFilial.Trim();
                }
                break;
            case TipoTerceiro.Fornecedor:
                if (!string.IsNullOrWhiteSpace(request.CodigoTerceiro))
                {
                    Fornecedor? Fornecedor = await _dataModule.FornecedorRepository.GetAsync(a => a.Clifor.Trim().ToLower() == request.CodigoTerceiro.Trim().ToLower());
                    if (Fornecedor == null)
                    {
                        throw new System.ArgumentException("Fornecedor não cadastrado " + request.CodigoTerceiro + ", por favor, verificar cadastro no TeltaRen.");
                    }
                    lojaNotaFiscal.CodClifor = Fornecedor.CodFornecedor;
                }
                else
                {
                    Fornecedor? Fornecedor = await _dataModule.FornecedorRepository.GetAsync(a => a.CgcCpf.Trim().ToLower() == request.CnpjCpfTerceiro.Trim().ToLower());
                    if (Fornecedor == null)
                    {
                        throw new System.ArgumentException("Fornecedor não cadastrado " + request.CnpjCpfTerceiro + ", por favor, verificar cadastro no TeltaRen.");
                    }
                    lojaNotaFiscal.CodClifor = Fornecedor.CodFornecedor;
                }
                break;
            // Any other third-party type leaves the client and CliFor codes unset.
            default:
                break;
        }
    }

    private async System.Threading.Tasks.Task<(System.Collections.Generic.ICollection<LojaNotaFiscalItem> Itens, decimal totalIcms)> FillItens(LojaNotaFiscalCommand request, string codFornecedor, string nomeFornecedor, string ufFilial, string filial, string codigoLoja, System.Threading.CancellationToken cancellationToken)
    {
        System.Collections.Generic.List<LojaNotaFiscalItem> itens = [];

        string nfNumero = request.NfNumero;
        string serieNF = request.SerieNf;
        var dentroEstado = true;

        Filial? filialTerceiro = null;
        Fornecedor? fornecedorTerceiro = null;
        CadastroCliFor? cadastroCliForTerceiro = null;
        ClientesVarejo? clientesTerceiro = null;

        switch (request.TipoTerceiro)
        {
            case TipoTerceiro.ClientesVarejo:
                clientesTerceiro = request.CnpjCpfTerceiro == null ? null : await _dataModule.ClientesVarejoRepository.GetAsync(a => a.CodigoCliente.Trim().ToLower() == request.CnpjCpfTerceiro.Trim().ToLower());
                // When the retail client is not found, its UF falls back to the branch UF, so the
                // operation counts as in-state.
                dentroEstado = ufFilial == (clientesTerceiro?.Uf ?? ufFilial);
                break;
            case TipoTerceiro.Filial:
                if (!string.IsNullOrWhiteSpace(request.CodigoTerceiro))
                {
                    filialTerceiro = await _dataModule.FilialRepository.DbSet.Where(a => a.Clifor.Trim().ToLower() == request.CodigoTerceiro.Trim().ToLower()).AsQueryable().Include(a => a.LojasVarejo).FirstOrDefaultAsync(cancellationToken);
                }
                else
                {
                    filialTerceiro = await _dataModule.FilialRepository.DbSet.Where(a => a.CgcCpf.Trim().ToLower() == request.CnpjCpfTerceiro.Trim().ToLower()).AsQueryable().Include(a => a.LojasVarejo).FirstOrDefaultAsync(cancellationToken);
                }
                // This relies on the branch or supplier lookup above having found a record. Its
                // CadastroCliFor UF decides whether the operation is in-state.
                cadastroCliForTerceiro = await _dataModule.CadastroCliForRepository.GetAsync(a => a.CodClifor.Trim().ToLower() == filialTerceiro.Clifor.Trim().ToLower());
                dentroEstado = ufFilial == cadastroCliForTerceiro.Uf;
                break;
            case TipoTerceiro.Fornecedor:
                if (!string.IsNullOrWhiteSpace(request.CodigoTerceiro))
                {
                    fornecedorTerceiro = await _dataModule.FornecedorRepository.GetAsync(a => a.Clifor == request.CodigoTerceiro);
                }
                else
                {
                    fornecedorTerceiro = await _dataModule.FornecedorRepository.GetAsync(a => a.CgcCpf == request.CnpjCpfTerceiro);
                }
                cadastroCliForTerceiro = await _dataModule.CadastroCliForRepository.GetAsync(a => a.CodClifor == fornecedorTerceiro.Clifor);
                dentroEstado = ufFilial == cadastroCliForTerceiro.Uf;
                break;
            default:
                break;
        }
        var naturezaOperacaoCodigo = (await _dataModule.NatOpDeParaRepository.ListAsync(a => a.IdOperacaoFinalidade == request.IdOperacaoFinalidade)).Select(x => x.NaturezaOperacaoCodigo).ToList();
        if (naturezaOperacaoCodigo.Count == 0)
        {
            throw new System.ArgumentException($"Não foi encontrada Natureza de operação com a finalidade {request.IdOperacaoFinalidade}");
        }
        var naturezaExiste = true;
        LojasNaturezaOperacao lojasNaturezaOperacao = await _dataModule.LojasNaturezaOperacaoRepository.DbSet
             .Where(a => naturezaOperacaoCodigo.Contains(a.NaturezaOperacaoCodigo))
             .AsQueryable()
             .Where(x => x.OperacaoDentroEstado.Equals(request.IndicaPresencaComprador.Equals(Beltaro.TeltaRen.Entity.IndicaPresencaComprador.OperacaoPresencial) ? naturezaExiste : dentroEstado))
             .FirstOrDefaultAsync(cancellationToken) ?? throw new System.ArgumentException($"Não foi encontrada Natureza de operação com a finalidade {request.IdOperacaoFinalidade}, configurada com OPERACAO_DENTRO_ESTADO = {dentroEstado}");
        var tipoOperacao = (await _dataModule.CtbLxTipoOperacaoRepository.GetAsync(a => a.CtbTipoOperacao == (lojasNaturezaOperacao.CtbTipoOperacao ?? 0))) ?? throw new System.ArgumentException($"Não foi encontrado o tipo de Operação {lojasNaturezaOperacao.CtbTipoOperacao}");

        // The journal is "E" with the entry nature by default. It switches to "S" with the exit
        // nature only when the entry nature is null or empty.
        var journalType = "E";
        var naturezaOperacao = lojasNaturezaOperacao.NaturezaEntrada;
        if (lojasNaturezaOperacao.NaturezaEntrada == null || lojasNaturezaOperacao.NaturezaEntrada == "")
        {
            journalType = "S";
            naturezaOperacao = lojasNaturezaOperacao.NaturezaSaida;
        }

        SerieNf? serieNfs = await _dataModule.SeriesNfRepository.GetAsync(a => a.Serie == request.SerieNf);
        decimal totalIcms = 0;
        foreach (var item in request.LojaNotaFiscalItens)
        {
            LojaNotaFiscalItem entidade = _mapper.Map<LojaNotaFiscalItem>(item);

            var codigoBarras = item.CodigoBarra;
            ProdutosBarra? produtosBarra = null;
            CadastroItemFiscal? itemFiscal = null;

            if (!string.IsNullOrWhiteSpace(item.CodigoBarra))
            {
                System.Collections.Generic.List<ProdutosBarra> lista = await _dataModule.ProdutosBarraRepository.DbSet.Where(a => a.CodigoBarra.Trim().ToLower() == codigoBarras.Trim().ToLower()).AsQueryable().Include(x => x.Produtos).ToListAsync(cancellationToken);
                // The database match ignores case and surrounding spaces. The final pick is
                // case-sensitive: the trimmed stored code must equal the request code with only
                // its trailing spaces removed.
                produtosBarra = lista.Find(x => x.CodigoBarra.Trim() == item.CodigoBarra.TrimEnd());
            }
            else
            {
                // The fiscal-item catalogue is searched only when no barcode is sent, so at most
                // one of produtosBarra and itemFiscal is ever filled.
                itemFiscal = await _dataModule.CadastroItemFiscalRepository.GetAsync(x => x.CodigoItem.ToLower().Trim() == item.CodigoItem.ToLower().Trim());
            }

            if (produtosBarra == null || produtosBarra.Produtos == null)
            {
                if (itemFiscal == null || itemFiscal.CodigoItem == null)
                    throw new System.ArgumentException($"Produto ou Item Fiscal: {item.CodigoItem}, não encontrado no TELTAREN.");
            }

            // Any status other than not-transmitted requires the ICMS tax code. A not-transmitted
            // invoice without one defaults to "00".
            if (request.StatusNfe != StatusNfeEnum_Neo.NaoTransmitida && string.IsNullOrWhiteSpace(item.TributIcms))
            {
                throw new System.ArgumentException("O documento fiscal Autorizado/Cancelado/Denegado obriga informar o ICMS Tributavel");
            }
            if (request.StatusNfe == StatusNfeEnum_Neo.NaoTransmitida && string.IsNullOrWhiteSpace(item.TributIcms))
            {
                item.TributIcms = "00";
            }
            // The item number is left-padded to four digits, so 7 becomes "0007". Together with
            // the invoice keys and SubItemTamanho, it identifies the item row.
            var itemImpressao = item.ItemNfe.ToString().PadLeft(4, '0');
            entidade.CodigoFilial = codigoLoja;
            entidade.NfNumero = nfNumero;
            entidade.SerieNf = serieNF;
            entidade.ItemImpressao = itemImpressao;
            // Fiscal items always use size 0. Barcode products take the size of the barcode.
            entidade.SubItemTamanho = itemFiscal != null ? 0 : produtosBarra!.Tamanho;
            if (itemFiscal != null)
            {
                entidade.Unidade = itemFiscal != null ? itemFiscal.Unidade : string.Empty;
                entidade.TributOrigem = itemFiscal != null ? itemFiscal.TributOrigem : string.Empty;
                entidade.ClassifFiscal = itemFiscal != null ? itemFiscal.ClassifFiscal : string.Empty;
                // A missing CFOP indicator defaults to 11 here. The check further down still
                // rejects a source record whose indicator is null.
                entidade.IndicadorCfop = itemFiscal != null ? itemFiscal.IndicadorCfop ?? (byte)IndicadorCfopEnum.Uso_Indefinido : (byte)IndicadorCfopEnum.Uso_Indefinido;
                entidade.Referencia = itemFiscal != null ? itemFiscal.CodigoItem : string.Empty;
                entidade.ContaContabil = itemFiscal != null ? itemFiscal.ContaContabil : string.Empty;
                entidade.IdCestNcm = itemFiscal != null ? itemFiscal.IdCestNcm : (int?)null;
                entidade.DescricaoItem = itemFiscal != null ? itemFiscal.ItemDescricao : item.DescricaoItem;
                entidade.CodigoItem = itemFiscal != null ? itemFiscal.CodigoItem : item.CodigoItem;
            }
            else
            {
                entidade.Unidade = produtosBarra != null && produtosBarra.Produtos != null ? produtosBarra.Produtos.Unidade : string.Empty;
                entidade.TributOrigem = produtosBarra != null && produtosBarra.Produtos != null ? produtosBarra.Produtos.TributOrigem : string.Empty;
                entidade.ClassifFiscal = produtosBarra != null && produtosBarra.Produtos != null ? produtosBarra.Produtos.ClassifFiscal : string.Empty;
                entidade.IndicadorCfop = produtosBarra != null && produtosBarra.Produtos != null ? produtosBarra.Produtos.IndicadorCfop ?? (byte)IndicadorCfopEnum.Uso_Indefinido : (byte)IndicadorCfopEnum.Uso_Indefinido;
                entidade.Referencia = produtosBarra != null && produtosBarra.Produtos != null ? produtosBarra.Produtos.Produto1 : string.Empty;
                entidade.ContaContabil = produtosBarra != null && produtosBarra.Produtos != null ? produtosBarra.Produtos.ContaContabil : string.Empty;
                entidade.IdCestNcm = produtosBarra != null && produtosBarra.Produtos != null ? produtosBarra.Produtos.IdCestNcm : (int?)null;
                entidade.DescricaoItem = produtosBarra != null && produtosBarra.Produtos != null ? produtosBarra.Produtos.DescProduto : item.DescricaoItem;
                entidade.CodigoItem = produtosBarra != null && produtosBarra.Produtos != null ? produtosBarra.Produtos.Produto1 : item.CodigoItem;
            }
            entidade.TributIcms = item.TributIcms ?? produtosBarra.Produtos.TributIcms;
            if ((produtosBarra != null && produtosBarra.Produtos != null && produtosBarra.Produtos.IndicadorCfop == null) || (itemFiscal != null && itemFiscal.IndicadorCfop == null))
                throw new System.ArgumentException(" O valor do Indicador CFOP não pode ser nulo e/ou vazio para o Produto ou Item Fiscal!");
            var produto = (itemFiscal != null ? itemFiscal.CodigoItem : produtosBarra?.Produto)?.TrimEnd() ?? "";

            // Fiscal items ("M") are priced against the supplier. Products ("P") are priced
            // against the third party's CliFor code, then the retail client code, then the store
            // code, whichever is found first.
            TaxException taxException = await _notaFiscalRepository.InvoiceTaxException(tipoOperacao.CtbTipoOperacao
                                                                    , itemFiscal != null ? codFornecedor : (cadastroCliForTerceiro?.CodClifor ?? clientesTerceiro?.CodigoCliente ?? codigoLoja)
                                                                    , entidade.IndicadorCfop
                                                                    , journalType
                                                                    , filial
                                                                    , request.Emissao.Date
                                                                    , entidade.TributOrigem
                                                                    , item.CodigoFiscalOperacao
                                                                    , produto
                                                                    , itemFiscal != null ? nomeFornecedor : filial
                                                                    , itemFiscal != null ? "M" : "P"
                                                                    , naturezaOperacao
                                                                    , codigoLoja
                                                                    );
            // An item without a matching tax exception aborts the whole import.
            if (taxException.TaxExceptionId == null)
            {
                throw new Beltaro.Engine.AspNetCore.Middleware.Error.AppException($"Não foi encontrada exceção de imposto para essa movimentação para a Filial {filial.TrimEnd()}, Loja {filial.TrimEnd()}, Item {produto}, Tipo Operação {tipoOperacao.CtbTipoOperacao}, Tributo Origem {entidade?.TributOrigem?.Trim()}, Código Fiscal de Operação {item?.CodigoFiscalOperacao?.Trim()}, Indicador CFOP {entidade?.IndicadorCfop}.");
            }

            entidade.IdExcecaoImposto = taxException.TaxExceptionId;
            entidade.Cclasstrib = taxException.Cclasstrib;
            entidade.CstIbsCbs = taxException.CstIbsCbs;

            if (produtosBarra != null && produtosBarra.Produtos != null)
            {
                // The item reference is color plus grid, cut to 10 characters. For example,
                // "AZULMARINHO" plus "G" is 12 characters and becomes "AZULMARINH".
                var refItem = produtosBarra.CorProduto.Trim() + produtosBarra.Grade.Trim();
                entidade.ReferenciaItem = refItem[0..System.Math.Min(refItem.Length, 10)];
            }
            else
            {
                // Fiscal items carry the current date in dd/MM/yyyy format as their item
                // reference.
                entidade.ReferenciaItem = System.DateTime.Now.ToString("dd/MM/yyyy");
            }
            entidade.DataParaTransferencia = System.DateTime.Now;
            // Only for fiscal model 55 is the item value recomputed as price × quantity −
            // discount. For example, 10.50 × 3 − 1.50 gives 30.00. Other models keep the mapped
            // value.
            if ((serieNfs?.EspecieSerieNav?.NumeroModeloFiscal?.Trim() ?? "") == "55")
            {
                var valorItem = item.PrecoUnitario * item.QtdeItem;
                entidade.ValorItem = valorItem - item.DescontoItem;
            }
            entidade.LojaNotaFiscalImpostos = await FillImpostos(item.LojaNotaFiscalImpostos, entidade);
            // Only taxes with IdImposto 2 are added to the total. An item with none of them adds
            // 0.
            totalIcms += entidade.LojaNotaFiscalImpostos.Where(w => w.IdImposto == 2).Sum(s => s.ValorImposto) ?? 0;

            await _validatorItem.ValidateAndThrowAsync(entidade, cancellationToken);

            // The item's key is checked without tracking. An existing row is overwritten by
            // attaching and updating the new entity, so nothing is deleted.
            LojaNotaFiscalItem? pkDataBase = await _dataModule.LojaNotaFiscalItemRepository.ListNoTracking(
                x => x.NfNumero.ToLower().Trim() == entidade.NfNumero.ToLower().Trim()
                && x.SerieNf.ToLower().Trim() == entidade.SerieNf.ToLower().Trim()
                && x.CodigoFilial.ToLower().Trim() == entidade.CodigoFilial.ToLower().Trim()
                && x.SubItemTamanho == entidade.SubItemTamanho
                && x.ItemImpressao.ToLower().Trim() == entidade.ItemImpressao.ToLower().Trim()
                )
                .FirstOrDefaultAsync(cancellationToken);
            if (pkDataBase == null)
            {
                await _dataModule.LojaNotaFiscalItemRepository.DbSet.AddAsync(entidade, cancellationToken);
            }
            else
            {
                _dataModule.LojaNotaFiscalItemRepository.DbSet.Attach(entidade);
                _dataModule.LojaNotaFiscalItemRepository.DbSet.Update(entidade);
            }
            itens.Add(entidade);
        }
        return (itens, totalIcms);
    }

    private async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<LojaNotaFiscalImposto>> FillImpostos(System.Collections.Generic.ICollection<LojaNotaFiscalImpostoCommand> nfImImp, LojaNotaFiscalItem nfItem)
    {
        System.Collections.Generic.List<LojaNotaFiscalImposto> Items = [];
        var codigoFilial = nfItem.CodigoFilial;
        var nfNumero = nfItem.NfNumero;
        var serieNF = nfItem.SerieNf;

        System.Collections.Generic.List<string> NomeImpostosSefaz = [.. nfImImp.Select(x => x.NomeImpostoSefaz)];

        System.Collections.Generic.List<CtbLxImpostoTipo>  impostos = await _dataModule.CtbLxImpostoTipoRepository.ListAsync(a => NomeImpostosSefaz.Contains(a.NomeTecnico));

        foreach (LojaNotaFiscalImpostoCommand imp in nfImImp)
        {
            LojaNotaFiscalImposto entidade = _mapper.Map<LojaNotaFiscalImposto>(imp);
            // Tax types are fetched in a single query by technical name. The match here ignores
            // case and surrounding spaces, and any name that has no type aborts the import.
            CtbLxImpostoTipo? tipoImposto = impostos.Where(x => x.NomeTecnico.Trim().ToLower() == imp.NomeImpostoSefaz.Trim().ToLower()).Distinct().FirstOrDefault() ?? throw new System.ArgumentException($"O imposto {imp.NomeImpostoSefaz} não existe com o mesmo nome técnico na lista de Impostos.");

            entidade.CodigoFilial = codigoFilial;
            entidade.NfNumero = nfNumero;
            entidade.SerieNf = serieNF;
            entidade.IdImposto = tipoImposto.IdImposto;
            entidade.ItemImpressao = nfItem.ItemImpressao;
            entidade.SubItemTamanho = nfItem.SubItemTamanho;
            entidade.DataParaTransferencia = System.DateTime.Now;
            entidade.Incidencia = tipoImposto.Incidencia;
            entidade.AgregaAposEncargo = tipoImposto.AgregaAposEncargo;
            entidade.AgregaAposDesconto = tipoImposto.AgregaAposDesconto;

            // The tax row key is the item key plus IdImposto. An existing row is overwritten
            // through Attach and Update.
            LojaNotaFiscalImposto? pkDataBase = await _dataModule.LojaNotaFiscalImpostoRepository.ListNoTracking(
               x => x.NfNumero.ToLower().Trim() == entidade.NfNumero.ToLower().Trim()
               && x.SerieNf.ToLower().Trim() == entidade.SerieNf.ToLower().Trim()
               && x.CodigoFilial.ToLower().Trim() == entidade.CodigoFilial.ToLower().Trim()
               && x.SubItemTamanho == entidade.SubItemTamanho
               && x.ItemImpressao.ToLower().Trim() == entidade.ItemImpressao.ToLower().Trim()
               && x.IdImposto == entidade.IdImposto
               ).FirstOrDefaultAsync();

            if (pkDataBase == null)
            {
                await _dataModule.LojaNotaFiscalImpostoRepository.DbSet.AddAsync(entidade);
            }
            else
            {
                _dataModule.LojaNotaFiscalImpostoRepository.DbSet.Attach(entidade);
                _dataModule.LojaNotaFiscalImpostoRepository.DbSet.Update(entidade);
            }
            Items.Add(entidade);
        }

        return Items;
    }

    private async System.Threading.Tasks.Task<CadastroCliFor> SetCadastroCliFor(FornecedorCommand request, System.Threading.CancellationToken cancellationToken)
    {
        try
        {
            if (request.CadastroCliFor == null)
            {
                throw new System.ArgumentException("Por favor enviar o Cadastro CliFor.");
            }

            CadastroCliForCommand clifor = request.CadastroCliFor;
            CadastroCliFor? entidad =  await _dataModule.CadastroCliForRepository.GetAsync(x => x.CgcCpf.ToLower().Trim() == request.CgcCpf.ToLower().Trim());
            // Matches whose key column is blank are treated as not found, so the next lookup gets
            // a chance.
            if (entidad == null ||
                (entidad != null && string.IsNullOrWhiteSpace(entidad.CgcCpf))
                )
            {
                entidad = null;
            }

            // The CliFor lookup order is CPF/CNPJ, then name, then RefAnterior, then Clifor, then
            // CodClifor. The first hit wins.
            if (entidad == null &&
                !string.IsNullOrWhiteSpace(request.FornecedorNome)
                )
            {
                entidad =  await _dataModule.CadastroCliForRepository.GetAsync(x => x.NomeClifor.ToLower().Trim() == request.FornecedorNome.ToLower().Trim());
                if (entidad == null ||
                    (entidad != null && string.IsNullOrWhiteSpace(entidad.NomeClifor))
                    )
                {
                    entidad = null;
                }
            }
            if (entidad == null &&
                !string.IsNullOrWhiteSpace(clifor.RefAnterior)
                )
            {
                entidad  =  await _dataModule.CadastroCliForRepository.GetAsync(x => x.RefAnterior.ToLower().Trim() == clifor.RefAnterior.ToLower().Trim());
                if (entidad == null ||
                   (entidad != null && string.IsNullOrWhiteSpace(entidad.RefAnterior))
                   )
                {
                    entidad = null;
                }

            }
            if (entidad == null &&
                !string.IsNullOrWhiteSpace(request.CodFornecedor)
                )
            {
                entidad = await _dataModule.CadastroCliForRepository.GetAsync(a => a.Clifor.ToLower().Trim() == request.CodFornecedor.ToLower().Trim());
            }
            if (entidad == null &&
                !string.IsNullOrWhiteSpace(request.CodFornecedor)
                )
            {
                entidad = await _dataModule.CadastroCliForRepository.GetAsync(a => a.CodClifor.ToLower().Trim() == request.CodFornecedor.ToLower().Trim());
            }

            // A new record takes the supplier code as both CodClifor and Clifor, and the request's
            // CPF/CNPJ for the main, billing and delivery documents.
            if (entidad == null)
            {
                var entidadeCliFor = _mapper.Map<CadastroCliFor>(clifor);
                entidadeCliFor.PjPf = true;
                entidadeCliFor.IndicaFornecedor = true;
                entidadeCliFor.CodClifor = request.CodFornecedor;
                entidadeCliFor.Clifor = request.CodFornecedor;
                entidadeCliFor.NomeClifor = request.FornecedorNome;
                entidadeCliFor.CgcCpf = request.CgcCpf;
                entidadeCliFor.CobrancaCgc = request.CgcCpf;
                entidadeCliFor.EntregaCgc = request.CgcCpf;
                await _dataModule.CadastroCliForRepository.DbSet.AddAsync(entidadeCliFor, cancellationToken);
                return entidadeCliFor;
            }
            // An existing record is reactivated and flagged as a supplier. Address and contact
            // data are replaced only when those blocks are sent.
            entidad.PjPf = true;
            entidad.RazaoSocial = clifor.RazaoSocial;
            entidad.RgIe = clifor.RgIe;
            entidad.Im = clifor.Im;
            entidad.Contato = clifor.Contato;
            entidad.InscricaoSuframa = clifor.InscricaoSuframa;
            entidad.Cnae = clifor.Cnae;
            entidad.Iest = clifor.Iest;
            entidad.DataParaTransferencia = System.DateTime.Now;
            entidad.LxStatusRegistro = 1;
            entidad.Inativo = false;
            entidad.CobrancaCgc = request.CgcCpf;
            entidad.EntregaCgc = request.CgcCpf;
            entidad.IndicaFornecedor = true;
            entidad.RefAnterior = clifor.RefAnterior;

            if (clifor.EnderecoCliFor != null)
            {
                entidad.Cep = clifor.EnderecoCliFor.Cep;
                entidad.Endereco = clifor.EnderecoCliFor.Endereco;
                entidad.Bairro = clifor.EnderecoCliFor.Bairro;
                entidad.Cidade = clifor.EnderecoCliFor.Cidade;
                entidad.Uf = clifor.EnderecoCliFor.Uf;
                entidad.Pais = clifor.EnderecoCliFor.Pais;
                entidad.CodMunicipioIbge = clifor.EnderecoCliFor.CodMunicipioIbge;
                entidad.Numero = clifor.EnderecoCliFor.Numero;
                entidad.Complemento = clifor.EnderecoCliFor.Complemento;
            }
            if (clifor.DadosCadastroCliFor != null)
            {
                entidad.Telefone1 = clifor.DadosCadastroCliFor.Telefone;
                entidad.Ddi = clifor.DadosCadastroCliFor.Ddi;
                entidad.Dddfax = clifor.DadosCadastroCliFor.DddFax;
                entidad.Fax = clifor.DadosCadastroCliFor.Fax;
                entidad.Ddd1 = clifor.DadosCadastroCliFor.Ddd;
                entidad.Ramal1 = clifor.DadosCadastroCliFor.Ramal;
                entidad.Aniversario = clifor.DadosCadastroCliFor.Aniversario;
                entidad.Email = clifor.DadosCadastroCliFor.Email;
            }

            _dataModule.CadastroCliForRepository.DbSet.Attach(entidad);
            _dataModule.CadastroCliForRepository.DbSet.Update(entidad);

            return entidad;
        }
        catch (System.Exception ex)
        {
            // Every failure is rethrown as an ArgumentException that carries only the original
            // message.
            throw new System.ArgumentException("Falha ao cadastrar o Fornecedor: " + request.FornecedorNome + ". Erro: " + ex.Message);
        }
    }

    private async System.Threading.Tasks.Task<Fornecedor> SetFornecedor(FornecedorCommand request, System.Threading.CancellationToken cancellationToken)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(request.CgcCpf))
            {
                throw new System.ArgumentException("Informar o CPF ou CGC do fornecedor.");
            }
            if (string.IsNullOrWhiteSpace(request.CodFornecedor))
            {
                throw new System.ArgumentException("Informar o Código do fornecedor.");
            }
            // The supplier code may have at most 6 characters after trimming.
            if (request.CodFornecedor.Trim().Length > 6)
            {
                throw new System.ArgumentException("Informar um Código do Fornecedor válido com ate 6 caracteres.");
            }
            if (string.IsNullOrWhiteSpace(request.FornecedorNome))
            {
                throw new System.ArgumentException("Informar o Nome do fornecedor.");
            }

            CadastroCliFor cadastroClifor = SetCadastroCliFor(request, cancellationToken).Result;
            // The supplier lookup order is CPF/CNPJ, then Clifor, then CodFornecedor, all compared
            // against the resolved CliFor's Clifor.
            Fornecedor? entidad = await _dataModule.FornecedorRepository.GetAsync(x => x.CgcCpf.ToLower().Trim() == request.CgcCpf.ToLower().Trim());

            if (entidad == null &&
                !string.IsNullOrWhiteSpace(cadastroClifor.Clifor)
                )
            {
                entidad = await _dataModule.FornecedorRepository.GetAsync(x => x.Clifor.ToLower().Trim() == cadastroClifor.Clifor.ToLower().Trim());
            }

            if (entidad == null &&
                !string.IsNullOrWhiteSpace(cadastroClifor.Clifor)
                )
            {
                entidad = await _dataModule.FornecedorRepository.GetAsync(x => x.CodFornecedor.ToLower().Trim() == cadastroClifor.Clifor.ToLower().Trim());
            }

            // Only when no supplier is found is a new one created. One found by code without a
            // CPF/CNPJ is updated below and takes the request's CPF/CNPJ.
            if (entidad == null)
            {
                Fornecedor entidadeFornecedor = _mapper.Map<Fornecedor>(request);
                Parametros? tipoFornecedorPadrao = await _dataModule.ParametrosRepository.GetAsync(a => a.Parametro.ToUpper().Trim() == "TIPO_FORNEC_PADRAO");
                // The default supplier type and payment condition come from parameters. When the
                // condition is blank, "01" is used.
                var fornecedorPadrao = tipoFornecedorPadrao.ValorAtual;
                Parametros? CondPgtoPadrao = await _dataModule.ParametrosRepository.GetAsync(a => a.Parametro.ToUpper().Trim() == "COND_PGTO_PADRAO");
                var condicaoPadrao = CondPgtoPadrao.ValorAtual;

                if (!string.IsNullOrWhiteSpace(fornecedorPadrao))
                {
                    entidadeFornecedor.Tipo = fornecedorPadrao;
                    FornecedorSubTipo fornecedorSubTipo = await _dataModule.FornecedorSubTipoRepository.GetAsync(a => a.Tipo.ToUpper().Trim() == entidadeFornecedor.Tipo.ToUpper().Trim());
                    var subTipoFornecedor = fornecedorSubTipo.SubTipoFornecedor;
                    entidadeFornecedor.SubtipoFornecedor = !string.IsNullOrWhiteSpace(subTipoFornecedor) ? subTipoFornecedor : null;
                }
                else
                {
                    entidadeFornecedor.Tipo = null;
                    entidadeFornecedor.SubtipoFornecedor = null;
                }
                entidadeFornecedor.CgcCpf = request.CgcCpf;
                entidadeFornecedor.Fornecedor1 = request.FornecedorNome;
                entidadeFornecedor.ForneceMatConsumo = true;
                entidadeFornecedor.CondicaoPgto = !string.IsNullOrWhiteSpace(condicaoPadrao) ? condicaoPadrao : "01";
                entidadeFornecedor.CqforClassificacao = null;
                entidadeFornecedor.CadastroCliFor = cadastroClifor;
                entidadeFornecedor.Clifor = cadastroClifor.Clifor;
                entidadeFornecedor.CodFornecedor = cadastroClifor.CodClifor;
                await _dataModule.FornecedorRepository.DbSet.AddAsync(entidadeFornecedor);
                // Saving here, inside the open transaction, writes the new supplier before items
                // are built. The rollback still undoes it if a later step fails.
                await _dataModule.SaveChangesAsync();
                return entidadeFornecedor;
            }
            entidad.Inativo = false;
            entidad.CgcCpf = string.IsNullOrWhiteSpace(entidad.CgcCpf) ? request.CgcCpf : entidad.CgcCpf;
            entidad.ForneceMatConsumo = true;
            entidad.DiasDescontoVencimento = request.DiasDescontoVencimento;
            entidad.DescontoVencimento = request.DescontoVencimento;
            entidad.ValorMinimoPedido = request.ValorMinimoPedido;
            entidad.IndicaTransportadora = request.IndicaTransportadora;
            entidad.IndicaMarkdown = request.IndicaMarkdown;
            entidad.DataParaTransferencia = System.DateTime.Now;
            // The supplier is re-linked to the resolved CliFor, and both of its codes are taken
            // from that CliFor.
            entidad.CadastroCliFor = cadastroClifor;
            entidad.Clifor = cadastroClifor.Clifor;
            entidad.CodFornecedor = cadastroClifor.CodClifor;
            _dataModule.FornecedorRepository.DbSet.Attach(entidad);
            _dataModule.FornecedorRepository.DbSet.Update(entidad);

            return entidad;
        }
        catch (System.Exception ex)
        {
            throw new System.ArgumentException("Falha ao cadastrar o Fornecedor: " + request.FornecedorNome + ". Erro: " + ex.Message);
        }
    }
}
