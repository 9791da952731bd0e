/*
 * Records an incoming fiscal note as an entry document inside one transaction. Handle checks the
 * command and resolves or creates the supplier and its registry record, the optional retail
 * customer, the branch, the fiscal series and the entry nature. It then creates a new header, or
 * updates the one that matches note number, series and supplier name. SetItensEntrada builds the
 * items: for each item it calls GetExcessaoImposto, then SetImpostosEntrada for that item's taxes.
 * Helpers wrap failures in ArgumentException, and Handle rolls the transaction back and rethrows
 * on any exception.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.CommandHandlers.Base;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Base;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.Interfaces;
using Beltaro.TeltaRen.Utils.Funcoes;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using System.Text;

namespace Beltaro.TeltaRen.Domain.CommandHandlers
{
    /// <summary>
    /// Handles an EntradasCommand and returns the saved Entradas header. All repository and
    /// transaction calls go through the dataModule inherited from BaseCommandHandler, so every
    /// helper here works on the same data module as Handle.
    /// </summary>
    public class EntradasCommandHandler : BaseCommandHandler, ICommandHandler<EntradasCommand, Entradas>
    {
        /// <summary>
        /// AutoMapper instance that turns command objects into new header, item, tax, supplier,
        /// registry and retail customer entities before fields are overwritten by hand.
        /// </summary>
        private IMapper _mapper;
        /// <summary>
        /// FluentValidation validator for the header; only the create path in Handle runs it, after
        /// the resolved fields are set and before items are built.
        /// </summary>
        private IValidator<Entradas> _validator;

        /// <summary>
        /// The data module goes to the base class, which exposes it as dataModule to every method
        /// here; mapper and validator are kept for the life of the handler.
        /// </summary>
        public EntradasCommandHandler(IDataModuleErp dataModule, IMapper mapper, IValidator<Entradas> validator)
            : base(dataModule) { _mapper = mapper; _validator = validator; }

        /// <summary>
        /// Checks run in a fixed order and each throws ArgumentException: branch identifier,
        /// supplier data, freight, branch existence, item list, buyer presence flag, operation
        /// nature and entry nature. The supplier is resolved before the header lookup because that
        /// lookup matches NomeClifor against the resolved registry record. String comparisons here
        /// trim and lower-case both sides.
        /// </summary>
        public async Task<Entradas> Handle(EntradasCommand request, CancellationToken cancellationToken = default)
        {
            try
            {
                // Started before any write, so that supplier, registry and customer rows staged by
                // the helpers are undone by the rollback in the catch if a later check fails.
                await dataModule.StartTransactionAsync();
                // Starts as an empty instance but is always replaced below, because a null
                // FornecedorCommand or a blank supplier name throws instead.
                Fornecedor fornecedor = new Fornecedor();
                // Either the branch name or the branch code is enough; the request stops here only
                // when both are null or whitespace.
                if (string.IsNullOrWhiteSpace(request.Filial) && string.IsNullOrWhiteSpace(request.FilialCodigo))
                {
                    throw new ArgumentException("Informar ao menos um campo de identificação da Filial: Nome, CNPJ ou o Código.");
                }
                // SetFornecedor is waited on through Result, so any exception it throws arrives
                // wrapped in an AggregateException, which the catch below still rolls back and
                // rethrows.
                if (request.FornecedorCommand != null)
                {
                    if (string.IsNullOrWhiteSpace(request.FornecedorCommand.FornecedorNome))
                    {
                        throw new ArgumentException("Informar um Nome de Fornecedor válido.");
                    }
                    else fornecedor = SetFornecedor(request.FornecedorCommand).Result;
                }
                else throw new ArgumentException("Os dados do fornecedor são obrigatórios.");
                // A null result selects the create path further down; otherwise the found row is
                // updated. Example: request note ' 123 ' with series '1' matches a stored '123'
                // and '1' for the same supplier name.
                Entradas entrada = await dataModule.EntradasRepository.GetAsync(x => x.NfEntrada.ToLower().Trim() == request.NfEntrada.ToLower().Trim() && x.SerieNfEntrada.ToLower().Trim() == request.SerieNfEntrada.ToLower().Trim() && x.NomeClifor.ToLower().Trim() == fornecedor.CadastroCliFor.NomeClifor.ToLower().Trim());
                // Freight is optional. Only a present value goes through
                // NotasFiscaisUteis.FretePagarValido, and a null FreteAPagar passes and is copied
                // as null onto the header.
                if (request.FreteAPagar.HasValue && !NotasFiscaisUteis.FretePagarValido(request.FreteAPagar))
                {
                    throw new ArgumentException("Informar um frete a pagar válido.");
                }
                // Branch and both apportionment rows start as empty instances. When the resolved
                // branch has no CodFilial, the later reads of RateioFilial and CentroCusto come
                // from these default objects and not from the database.
                Filial filial = new Filial();
                CtbFilialRateioItem rateioFilial = new CtbFilialRateioItem();
                WCtbCentroCustoFilial rateioCentroCusto = new WCtbCentroCustoFilial();
                // The description is tried first. The code is used when the name is blank, not
                // found, or found with an empty description. Example: Filial blank and
                // FilialCodigo '02' keeps the new empty Filial, whose blank DescricaoFilial sends
                // it to the code lookup.
                if (!string.IsNullOrWhiteSpace(request.Filial))
                {
                    filial = await dataModule.FilialRepository.GetAsync(x => x.DescricaoFilial.Trim().ToLower() == request.Filial.Trim().ToLower());
                }
                if (filial == null || string.IsNullOrWhiteSpace(filial.DescricaoFilial))
                {
                    if (!string.IsNullOrWhiteSpace(request.FilialCodigo))
                    {
                        filial = await dataModule.FilialRepository.GetAsync(x => x.CodFilial.Trim().ToLower() == request.FilialCodigo.Trim().ToLower());
                    }
                }
                // A null branch here means the last lookup tried found nothing, for instance a
                // name miss with no code supplied. The error text shows request.Filial even when
                // the code was the value searched.
                if (filial != null)
                {
                    if (!string.IsNullOrWhiteSpace(filial.CodFilial))
                    {
                        // Both apportionment rows are keyed by the branch code; their RateioFilial
                        // and CentroCusto go to the header and then to every item.
                        rateioFilial = await dataModule.CtbFilialRateioItemRepository.GetAsync(x => x.CodFilial.ToLower().Trim() == filial.CodFilial.ToLower().Trim());
                        rateioCentroCusto = await dataModule.WCtbCentroCustoFilialRepository.GetAsync(x => x.CodFilial.ToLower().Trim() == filial.CodFilial.ToLower().Trim());
                    }
                }
                else
                {
                    throw new ArgumentException($"Filial {request.Filial} não encontrada no TELTAREN.");
                }
                // Fetched on both the create and update paths; its EspecieSerie is copied onto the
                // header.
                CtbEspecieSerie especieSerie = await SetEspecieSerie();
                ClientesVarejo clienteVarejo = new ClientesVarejo();
                // The retail customer is optional. When the command is absent, the header's
                // customer fields are left as mapped or as stored.
                if (request.ClientesVarejoCommand != null)
                {
                    clienteVarejo = SetClienteVarejo(request.ClientesVarejoCommand, cancellationToken).Result;
                }
                // At least one item is required. This check runs after supplier, branch and
                // customer have been staged, so a failure here depends on the rollback to discard
                // them.
                if (!request.EntradasItemCommands.Any())
                {
                    throw new ArgumentException($"O envio dos itens para a nota: {request.NfEntrada}, série: {request.SerieNfEntrada} são obrigatórios.");
                }
                if (!NotasFiscaisUteis.IndicaPresencaCompradorValido(request.IndicaPresencaComprador))
                {
                    throw new ArgumentException("Informar uma Indicação de Presença de Comprador válida.");
                }
                // The operation purpose id is mapped to a nature code through NatOpDePara. That
                // code must have a LojasNaturezaOperacao row with a non-blank NaturezaEntrada,
                // which the header stores and the items pass to the tax exception lookup.
                NatOpDePara natOpDePara = dataModule.NatOpDeParaRepository.GetAsync(x => x.IdOperacaoFinalidade == request.IdOperacaoFinalidade).Result;
                if (natOpDePara == null)
                {
                    throw new ArgumentException($"Não foi encontrada Natureza de operação com a finalidade: {request.IdOperacaoFinalidade}.");
                }
                LojasNaturezaOperacao naturezaEntrada = dataModule.LojasNaturezaOperacaoRepository.GetAsync(x => x.NaturezaOperacaoCodigo == natOpDePara.NaturezaOperacaoCodigo && !string.IsNullOrWhiteSpace(x.NaturezaEntrada)).Result;
                if (naturezaEntrada == null)
                {
                    throw new ArgumentException($"Não foi encontrada Natureza de Entrada com o código: {natOpDePara.NaturezaOperacaoCodigo}.");
                }
                // Create path. The mapper copies the request, then the values resolved above
                // overwrite it, so the header points at the same registry and supplier instances
                // that SetFornecedor staged.
                if (entrada == null)
                {
                    Entradas entidade = _mapper.Map<Entradas>(request);
                    // The registry record is linked back to the supplier through Fornecedores. The
                    // supplier name goes to NomeClifor and FaturaNomeClifor, the value that item
                    // and tax lookups later compare against.
                    entidade.CadastroCliFor = fornecedor.CadastroCliFor; entidade.CadastroCliFor.Fornecedores = fornecedor;
                    entidade.NomeClifor = fornecedor.CadastroCliFor.NomeClifor;
                    entidade.FaturaNomeClifor = fornecedor.CadastroCliFor.NomeClifor;
                    entidade.CodCliforSacado = fornecedor.CadastroCliFor.CodClifor;
                    entidade.CondicaoPgto = fornecedor.CondicaoPgto;
                    entidade.EspecieSerie = especieSerie.EspecieSerie;
                    entidade.FreteAPagar = request.FreteAPagar;
                    entidade.Empresa = filial.Empresa;
                    entidade.Filial = filial.DescricaoFilial;
                    entidade.RateioFilial = rateioFilial.RateioFilial;
                    entidade.RateioCentroCusto = rateioCentroCusto.CentroCusto;
                    if (request.ClientesVarejoCommand != null)
                    {
                        entidade.ClientesVarejo = clienteVarejo;
                        entidade.CodigoClienteVarejo = clienteVarejo.CodigoCliente;
                    }
                    entidade.IndicaPresencaComprador = request.IndicaPresencaComprador;
                    entidade.Natureza = naturezaEntrada.NaturezaEntrada;
                    // Both paths fix the entry type to this literal and clear IdIntermediador,
                    // whatever the request carried.
                    entidade.TipoEntradas = "MATERIAL DE CONSUMO";
                    entidade.IdIntermediador = null;
                    // Validation runs before items are built, so an invalid header fails before
                    // any per-item lookup. The thrown ValidationException reaches the catch and
                    // causes a rollback.
                    await _validator.ValidateAndThrowAsync(entidade, cancellationToken);
                    // The tax exception lookup uses the emission date, or the current time when it
                    // is null. The header discount (zero when null) is split evenly by item count.
                    // Example: Desconto 30 with 3 items gives each item 10.
                    entidade.EntradasItens = await SetItensEntrada(request.EntradasItemCommands, naturezaEntrada, entidade.CadastroCliFor, filial, entidade.NfEntrada, entidade.SerieNfEntrada, entidade.RateioFilial, entidade.RateioCentroCusto, entidade.DataHoraEmissao ?? DateTime.Now, cancellationToken, entidade.Desconto ?? 0, request.EntradasItemCommands.Count > 0 ? request.EntradasItemCommands.Count : 0);
                    // The header is added only after its items are built, and CommitDataAsync then
                    // persists everything staged in this request.
                    await dataModule.EntradasRepository.DbSet.AddAsync(entidade, cancellationToken);
                    await dataModule.CommitDataAsync();
                    return entidade;
                }
                else
                {
                    // Update path. Attaching makes the found header tracked, so the assignments
                    // below are saved on commit. Note number, series and supplier name fields keep
                    // their stored values, and the validator is not run on this path.
                    dataModule.EntradasRepository.DbSet.Attach(entrada);
                    entrada.CodCliforSacado = fornecedor.CadastroCliFor.CodClifor;
                    entrada.CondicaoPgto = fornecedor.CondicaoPgto;
                    entrada.EspecieSerie = especieSerie.EspecieSerie;
                    entrada.FreteAPagar = request.FreteAPagar;
                    entrada.Empresa = filial.Empresa;
                    entrada.Filial = filial.DescricaoFilial;
                    entrada.RateioFilial = rateioFilial.RateioFilial;
                    entrada.RateioCentroCusto = rateioCentroCusto.CentroCusto;
                    if (request.ClientesVarejoCommand != null)
                    {
                        entrada.ClientesVarejo = clienteVarejo;
                        entrada.CodigoClienteVarejo = clienteVarejo.CodigoCliente;
                    }
                    entrada.IndicaPresencaComprador = request.IndicaPresencaComprador;
                    entrada.Natureza = naturezaEntrada.NaturezaEntrada;
                    entrada.TipoEntradas = "MATERIAL DE CONSUMO";
                    entrada.IdIntermediador = null;
                    // Items are matched by note, series, supplier name and item position, so a
                    // resent item updates its row and a new position is added.
                    entrada.EntradasItens = await SetItensEntrada(request.EntradasItemCommands, naturezaEntrada, fornecedor.CadastroCliFor, filial, entrada.NfEntrada, entrada.SerieNfEntrada, entrada.RateioFilial, entrada.RateioCentroCusto, entrada.DataHoraEmissao ?? DateTime.Now, cancellationToken, entrada.Desconto ?? 0, request.EntradasItemCommands.Any() ? request.EntradasItemCommands.Count : 0);
                    await dataModule.CommitDataAsync();
                    return entrada;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including validation and helper failures, rolls back the
                // transaction and is rethrown by throw with its original stack.
                await dataModule.RollbackTransactionAsync();
                ex.ToString();
                throw;
            }
        }

        /// <summary>
        /// Returns the series whose trimmed, lower-cased NumeroModeloFiscal equals '55'. A null
        /// result is passed back unchanged; only an exception from the query becomes an
        /// ArgumentException.
        /// </summary>
        private async Task<CtbEspecieSerie> SetEspecieSerie()
        {
            try
            {
                return await dataModule.CtbEspecieSerieRepository.GetAsync(x => x.NumeroModeloFiscal.ToLower().Trim() == "55");
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Falha ao buscar a espécie de série para o modelo 55. Erro: " + ex.Message);
            }
        }

        /// <summary>
        /// Resolves the supplier's registry record in four steps and stops at the first hit: by
        /// CgcCpf, then by supplier name, then by RefAnterior, and otherwise by creating one from
        /// request.CadastroCliFor. A found record is overwritten with request data and marked for
        /// update. A new one is only added to the set and is persisted by the caller's save or
        /// commit.
        /// </summary>
        private async Task<CadastroCliFor> SetCadastroCliFor(FornecedorCommand request)
        {
            try
            {
                if (request.CadastroCliFor == null)
                {
                    throw new ArgumentException("Por favor enviar o Cadastro CliFor.");
                }
                var clifor = request.CadastroCliFor;
                CadastroCliFor entidadeCliFor = null;
                // Several registry rows can share a document number. A single match is used
                // directly; with more than one, the row whose Clifor equals CodFornecedor is
                // chosen. Example: two rows with codes '000010' and '000011' and request code
                // '000011' select the second.
                List<CadastroCliFor> consultaFornec = await dataModule.CadastroCliForRepository.ListAsync(x => x.CgcCpf.ToLower().Trim() == request.CgcCpf.ToLower().Trim());
                if (consultaFornec != null && consultaFornec.Any())
                {
                    if (consultaFornec.Count == 1)
                    {
                        entidadeCliFor = consultaFornec.FirstOrDefault() ?? null;
                    }
                    else
                    {
                        entidadeCliFor = consultaFornec.Find(x => x.Clifor.ToLower().Trim() == request.CodFornecedor.ToLower().Trim());
                    }
                }
                else entidadeCliFor = null;
                // A row without a document number counts as not found, so the name lookup runs
                // next. Each later fallback likewise discards a hit whose own key field is blank.
                if (entidadeCliFor == null || string.IsNullOrWhiteSpace(entidadeCliFor.CgcCpf)) entidadeCliFor = null;
                if (entidadeCliFor == null && !string.IsNullOrWhiteSpace(request.FornecedorNome))
                {
                    // Name fallback: matches NomeClifor after trimming and lower-casing. A hit
                    // with a blank name is dropped so that the RefAnterior step still runs.
                    entidadeCliFor = await dataModule.CadastroCliForRepository.GetAsync(x => x.NomeClifor.ToLower().Trim() == request.FornecedorNome.ToLower().Trim());
                    if (entidadeCliFor == null || string.IsNullOrWhiteSpace(entidadeCliFor.NomeClifor)) entidadeCliFor = null;
                }
                if (entidadeCliFor == null && !string.IsNullOrWhiteSpace(clifor.RefAnterior))
                {
                    entidadeCliFor = await dataModule.CadastroCliForRepository.GetAsync(x => x.RefAnterior.ToLower().Trim() == clifor.RefAnterior.ToLower().Trim());
                    if (entidadeCliFor == null || string.IsNullOrWhiteSpace(entidadeCliFor.RefAnterior)) entidadeCliFor = null;
                }
                // New record: the mapped object gets the supplier code as both CodClifor and
                // Clifor. The request's document number becomes its main, billing and delivery
                // CgcCpf.
                if (entidadeCliFor == null)
                {
                    CadastroCliFor entidadeCadastroCliFor = _mapper.Map<CadastroCliFor>(clifor);
                    entidadeCadastroCliFor.PjPf = true;
                    entidadeCadastroCliFor.IndicaFornecedor = true;
                    entidadeCadastroCliFor.CodClifor = request.CodFornecedor;
                    entidadeCadastroCliFor.Clifor = request.CodFornecedor;
                    entidadeCadastroCliFor.NomeClifor = request.FornecedorNome;
                    entidadeCadastroCliFor.CgcCpf = request.CgcCpf;
                    entidadeCadastroCliFor.CobrancaCgc = request.CgcCpf;
                    entidadeCadastroCliFor.EntregaCgc = request.CgcCpf;
                    // Added without saving; SetFornecedor's SaveChangesAsync or Handle's commit
                    // writes it.
                    await dataModule.CadastroCliForRepository.DbSet.AddAsync(entidadeCadastroCliFor);
                    return entidadeCadastroCliFor;
                }
                else
                {

                    // Existing record: tax, contact and status fields are overwritten from the
                    // request even when the request values are null. DataParaTransferencia gets
                    // the current time, and the record is reactivated and flagged as a supplier.
                    entidadeCliFor.PjPf = true;
                    entidadeCliFor.RazaoSocial = clifor.RazaoSocial;
                    entidadeCliFor.RgIe = clifor.RgIe;
                    entidadeCliFor.Im = clifor.Im;
                    entidadeCliFor.Contato = clifor.Contato;
                    entidadeCliFor.InscricaoSuframa = clifor.InscricaoSuframa;
                    entidadeCliFor.Cnae = clifor.Cnae;
                    entidadeCliFor.Iest = clifor.Iest;
                    entidadeCliFor.DataParaTransferencia = DateTime.Now;
                    entidadeCliFor.LxStatusRegistro = 1;
                    entidadeCliFor.Inativo = false;
                    entidadeCliFor.CobrancaCgc = request.CgcCpf;
                    entidadeCliFor.EntregaCgc = request.CgcCpf;
                    entidadeCliFor.IndicaFornecedor = true;
                    entidadeCliFor.RefAnterior = clifor.RefAnterior;
                    // Address and phone blocks are copied only when present, so omitting them
                    // keeps the stored values. SetClienteVarejo behaves differently and clears
                    // missing address fields.
                    if (clifor.EnderecoCliFor != null)
                    {
                        entidadeCliFor.Cep = clifor.EnderecoCliFor.Cep;
                        entidadeCliFor.Endereco = clifor.EnderecoCliFor.Endereco;
                        entidadeCliFor.Bairro = clifor.EnderecoCliFor.Bairro;
                        entidadeCliFor.Cidade = clifor.EnderecoCliFor.Cidade;
                        entidadeCliFor.Uf = clifor.EnderecoCliFor.Uf;
                        entidadeCliFor.Pais = clifor.EnderecoCliFor.Pais;
                        entidadeCliFor.CodMunicipioIbge = clifor.EnderecoCliFor.CodMunicipioIbge;
                        entidadeCliFor.Numero = clifor.EnderecoCliFor.Numero;
                        entidadeCliFor.Complemento = clifor.EnderecoCliFor.Complemento;
                    }
                    if (clifor.DadosCadastroCliFor != null)
                    {
                        entidadeCliFor.Telefone1 = clifor.DadosCadastroCliFor.Telefone;
                        entidadeCliFor.Ddi = clifor.DadosCadastroCliFor.Ddi;
                        entidadeCliFor.Dddfax = clifor.DadosCadastroCliFor.DddFax;
                        entidadeCliFor.Fax = clifor.DadosCadastroCliFor.Fax;
                        entidadeCliFor.Ddd1 = clifor.DadosCadastroCliFor.Ddd;
                        entidadeCliFor.Ramal1 = clifor.DadosCadastroCliFor.Ramal;
                        entidadeCliFor.Aniversario = clifor.DadosCadastroCliFor.Aniversario;
                        entidadeCliFor.Email = clifor.DadosCadastroCliFor.Email;
                    }
                    // Attach then Update marks the whole entity as modified, so every mapped
                    // column is written on save.
                    dataModule.CadastroCliForRepository.DbSet.Attach(entidadeCliFor);
                    dataModule.CadastroCliForRepository.DbSet.Update(entidadeCliFor);
                    return entidadeCliFor;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the checks above, becomes one ArgumentException. Only the
                // inner message text is kept, not the inner exception object.
                throw new ArgumentException("Falha ao cadastrar o Fornecedor: " + request.FornecedorNome + ". Erro: " + ex.Message);
            }
        }

        /// <summary>
        /// Validates the supplier fields, resolves the registry record, then finds or creates the
        /// supplier row linked to it. Lookup order: supplier CgcCpf equal to the request's, then
        /// supplier Clifor equal to the registry Clifor, then supplier CodFornecedor equal to that
        /// same registry Clifor.
        /// </summary>
        private async Task<Fornecedor> SetFornecedor(FornecedorCommand request)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(request.CgcCpf))
                {
                    throw new ArgumentException("Informar o CPF ou CGC do fornecedor.");
                }
                if (string.IsNullOrWhiteSpace(request.CodFornecedor))
                {
                    throw new ArgumentException("Informar o Código do fornecedor.");
                }
                // The length is checked after trimming, so ' ABC123 ' passes with 6 characters and
                // 'ABC1234' fails with 7.
                if (request.CodFornecedor.Trim().Length > 6)
                {
                    throw new ArgumentException("Informar um Código do Fornecedor válido com ate 6 caracteres.");
                }
                if (string.IsNullOrWhiteSpace(request.FornecedorNome))
                {
                    throw new ArgumentException("Informar o Nome do fornecedor.");
                }
                // Must run before the supplier lookups, because the second and third lookups use
                // the Clifor of the registry record it returns.
                var cadastroClifor = SetCadastroCliFor(request).Result;
                Fornecedor fornecedor = await dataModule.FornecedorRepository.GetAsync(x => x.CgcCpf.ToLower().Trim() == request.CgcCpf.ToLower().Trim());
                if (fornecedor == null && !string.IsNullOrWhiteSpace(cadastroClifor.Clifor)) fornecedor = await dataModule.FornecedorRepository.GetAsync(x => x.Clifor.ToLower().Trim() == cadastroClifor.Clifor.ToLower().Trim());
                if (fornecedor == null && !string.IsNullOrWhiteSpace(cadastroClifor.Clifor)) fornecedor = await dataModule.FornecedorRepository.GetAsync(x => x.CodFornecedor.ToLower().Trim() == cadastroClifor.Clifor.ToLower().Trim());
                if (fornecedor == null)
                {
                    Fornecedor entidadeFornecedor = _mapper.Map<Fornecedor>(request);
                    // New supplier: type and payment terms come from the parameter rows keyed
                    // TIPO_FORNEC_PADRAO and COND_PGTO_PADRAO. A blank type leaves type and
                    // subtype null, and a blank condition falls back to '01'.
                    Parametros parametrosTipoFornec = await dataModule.ParametrosRepository.GetAsync(a => a.Parametro.ToUpper().Trim() == "TIPO_FORNEC_PADRAO");
                    string fornecedorPadrao = parametrosTipoFornec.ValorAtual;
                    Parametros parametrosCondPgto = await dataModule.ParametrosRepository.GetAsync(a => a.Parametro.ToUpper().Trim() == "COND_PGTO_PADRAO");
                    string condicaoPadrao = parametrosCondPgto.ValorAtual;
                    if (!string.IsNullOrWhiteSpace(fornecedorPadrao))
                    {
                        entidadeFornecedor.Tipo = fornecedorPadrao;
                        // The subtype registered for the default type is used; a blank subtype is
                        // stored as null.
                        string subTipoFornecedor = (await dataModule.FornecedorSubTipoRepository.GetAsync(a => a.Tipo.ToUpper().Trim() == entidadeFornecedor.Tipo.ToUpper().Trim())).SubTipoFornecedor;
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
                    // Codes are copied from the registry record, so the supplier shares its Clifor
                    // and takes CodClifor as CodFornecedor.
                    entidadeFornecedor.Clifor = cadastroClifor.Clifor; entidadeFornecedor.CodFornecedor = cadastroClifor.CodClifor;
                    await dataModule.FornecedorRepository.DbSet.AddAsync(entidadeFornecedor);
                    // Unlike the other helpers, this path calls SaveChangesAsync right after
                    // adding, before Handle's final commit.
                    await dataModule.SaveChangesAsync();
                    return entidadeFornecedor;
                }
                else
                {
                    // Existing supplier: it is reactivated and marked as a consumables supplier,
                    // and its commercial fields take the request's values. CgcCpf is kept unless
                    // blank. Example: a blank stored value takes the request's number, while a
                    // stored value stays unchanged.
                    fornecedor.Inativo = false;
                    fornecedor.CgcCpf = string.IsNullOrWhiteSpace(fornecedor.CgcCpf) ? request.CgcCpf : fornecedor.CgcCpf;
                    fornecedor.ForneceMatConsumo = true;
                    fornecedor.DiasDescontoVencimento = request.DiasDescontoVencimento;
                    fornecedor.DescontoVencimento = request.DescontoVencimento;
                    fornecedor.ValorMinimoPedido = request.ValorMinimoPedido;
                    fornecedor.IndicaTransportadora = request.IndicaTransportadora;
                    fornecedor.IndicaMarkdown = request.IndicaMarkdown;
                    fornecedor.DataParaTransferencia = DateTime.Now;
                    fornecedor.CadastroCliFor = cadastroClifor;
                    // Codes are re-derived from the registry record returned by SetCadastroCliFor.
                    // They can differ from the supplier's previous codes when that record came
                    // from a different lookup step.
                    fornecedor.Clifor = fornecedor.CadastroCliFor.Clifor;
                    fornecedor.CodFornecedor = fornecedor.CadastroCliFor.CodClifor;
                    dataModule.FornecedorRepository.DbSet.Attach(fornecedor);
                    dataModule.FornecedorRepository.DbSet.Update(fornecedor);
                    return fornecedor;
                }
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Falha ao cadastrar o Fornecedor: " + request.FornecedorNome + ". Erro: " + ex.Message);
            }
        }

        /// <summary>
        /// Finds a retail customer by CpfCgc or creates one from the command. A new customer is
        /// only added to the set, and an existing one is overwritten and marked for update;
        /// Handle's commit persists both.
        /// </summary>
        private async Task<ClientesVarejo> SetClienteVarejo(ClientesVarejoCommand request, CancellationToken cancellationToken)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(request.CpfCgc))
                {
                    throw new ArgumentException("Informar o CPF ou CGC do fornecedor.");
                }
                if (string.IsNullOrWhiteSpace(request.ClienteVarejo))
                {
                    throw new ArgumentException("Informar o Nome do Cliente Varejo.");
                }
                // Customers are matched only by trimmed, lower-cased CpfCgc; the name in the
                // command plays no part in the match.
                ClientesVarejo entidadeClienteVarejo = await dataModule.ClientesVarejoRepository.GetAsync(x => x.CpfCgc.ToLower().Trim() == request.CpfCgc.ToLower().Trim());
                // A stored row with a blank CpfCgc counts as missing, so a new customer is mapped
                // and added instead.
                if (entidadeClienteVarejo == null || string.IsNullOrWhiteSpace(entidadeClienteVarejo.CpfCgc))
                {
                    entidadeClienteVarejo = _mapper.Map<ClientesVarejo>(request);
                    await dataModule.ClientesVarejoRepository.DbSet.AddAsync(entidadeClienteVarejo, cancellationToken);
                    return entidadeClienteVarejo;
                }
                else
                {
                    entidadeClienteVarejo.ClienteVarejo = request.ClienteVarejo;
                    entidadeClienteVarejo.TipoVarejo = Convert.ToString(TipoTerceiro.ClienteVarejo);
                    entidadeClienteVarejo.Filial = request.Filial;
                    entidadeClienteVarejo.RgIe = request.RgIe;
                    entidadeClienteVarejo.CpfCgc = request.CpfCgc;
                    // A missing address or contact block sets the matching fields to null, so a
                    // request without them clears what was stored.
                    entidadeClienteVarejo.Endereco = request.EnderecoClientesVarejo != null ? request.EnderecoClientesVarejo.Endereco : null;
                    entidadeClienteVarejo.Uf = request.EnderecoClientesVarejo != null ? request.EnderecoClientesVarejo.Uf : null;
                    entidadeClienteVarejo.Cidade = request.EnderecoClientesVarejo != null ? request.EnderecoClientesVarejo.Cidade : null;
                    entidadeClienteVarejo.Complemento = request.EnderecoClientesVarejo != null ? request.EnderecoClientesVarejo.Complemento : null;
                    entidadeClienteVarejo.Cep = request.EnderecoClientesVarejo != null ? request.EnderecoClientesVarejo.Cep : null;
                    entidadeClienteVarejo.Logradouro = request.EnderecoClientesVarejo != null ? request.EnderecoClientesVarejo.Logradouro : null;
                    entidadeClienteVarejo.Numero = request.EnderecoClientesVarejo != null ? request.EnderecoClientesVarejo.Numero : null;
                    entidadeClienteVarejo.Bairro = request.EnderecoClientesVarejo != null ? request.EnderecoClientesVarejo.Bairro : null;
                    entidadeClienteVarejo.Pais = request.EnderecoClientesVarejo != null ? request.EnderecoClientesVarejo.Pais : null;
                    entidadeClienteVarejo.TipoLogradouro = request.EnderecoClientesVarejo != null ? request.EnderecoClientesVarejo.TipoLogradouro : null;
                    entidadeClienteVarejo.Telefone = request.DadosCadastroClientesVarejo != null ? request.DadosCadastroClientesVarejo.Telefone : null;
                    entidadeClienteVarejo.Fax = request.DadosCadastroClientesVarejo != null ? request.DadosCadastroClientesVarejo.Fax : null;
                    entidadeClienteVarejo.Aniversario = request.DadosCadastroClientesVarejo != null ? request.DadosCadastroClientesVarejo.Aniversario : null;
                    entidadeClienteVarejo.Ddd = request.DadosCadastroClientesVarejo != null ? request.DadosCadastroClientesVarejo.Ddd : null;
                    entidadeClienteVarejo.Sexo = request.DadosCadastroClientesVarejo != null ? request.DadosCadastroClientesVarejo.Sexo : null;
                    entidadeClienteVarejo.TipoTelefone = request.DadosCadastroClientesVarejo != null ? request.DadosCadastroClientesVarejo.TipoTelefone : null;
                    entidadeClienteVarejo.Email = request.DadosCadastroClientesVarejo != null ? request.DadosCadastroClientesVarejo.Email : null;
                    entidadeClienteVarejo.Email = request.DadosCadastroClientesVarejo != null ? request.DadosCadastroClientesVarejo.Email : null;
                    entidadeClienteVarejo.EstadoCivil = request.DadosCadastroClientesVarejo != null ? request.DadosCadastroClientesVarejo.EstadoCivil : null;
                    entidadeClienteVarejo.DddCelular = request.DadosCadastroClientesVarejo != null ? request.DadosCadastroClientesVarejo.DddCelular : null;
                    entidadeClienteVarejo.Celular = request.DadosCadastroClientesVarejo != null ? request.DadosCadastroClientesVarejo.Celular : null;
                    // Every update reactivates the customer for CRM, sets both status fields to 1
                    // and stamps DataParaTransferencia with the current time.
                    entidadeClienteVarejo.InativoParaCrm = false;
                    entidadeClienteVarejo.LxStatusCliente = 1;
                    entidadeClienteVarejo.Status = 1;
                    entidadeClienteVarejo.DataParaTransferencia = DateTime.Now;
                    dataModule.ClientesVarejoRepository.DbSet.Attach(entidadeClienteVarejo);
                    dataModule.ClientesVarejoRepository.DbSet.Update(entidadeClienteVarejo);
                    return entidadeClienteVarejo;
                }
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Falha ao cadastrar o Cliente Varejo: " + request.ClienteVarejo + ". Erro: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the item rows for one header. Each command item must have a code, a known fiscal
        /// item and an ICMS value, and must match a tax exception; then the item and its taxes are
        /// created or updated. The returned list keeps request order, and Handle assigns it to the
        /// header.
        /// </summary>
        private async Task<List<EntradasItem>> SetItensEntrada(List<EntradasItemCommand> itens, LojasNaturezaOperacao natureza, CadastroCliFor clifor, Filial filial, string nfEntrada, string serieEntrada, string rateioFilial, string rateioCentroCusto, DateTime dataDocumento, CancellationToken cancellationToken, decimal valorDescontoRateio = 0, int qtdItens = 0)
        {
            try
            {
                List<EntradasItem> entradasItensList = new List<EntradasItem>();
                foreach (var item in itens)
                {
                    // ItemImpressao is the item number left-padded with zeros to four characters.
                    // Example: ItemNfe 7 becomes '0007', and 12345 stays '12345' because PadLeft
                    // never truncates.
                    EntradasItem entradaItem = await dataModule.EntradasItemRepository.GetAsync(x => x.NfEntrada.ToLower().Trim() == nfEntrada.ToLower().Trim() && x.SerieNfEntrada.ToLower().Trim() == serieEntrada.ToLower().Trim() && x.NomeClifor.ToLower().Trim() == clifor.NomeClifor.ToLower().Trim() && x.ItemImpressao == item.ItemNfe.ToString().PadLeft(4, '0') && x.SubItemTamanho == 0);
                    if (string.IsNullOrWhiteSpace(item.CodigoItem))
                    {
                        throw new ArgumentException("Informar o código do item.");
                    }
                    // The fiscal item is found by the command's code. Its code, CFOP indicator,
                    // classification, origin and description are what the item row stores.
                    CadastroItemFiscal itemFiscal = await dataModule.CadastroItemFiscalRepository.GetAsync(x => x.CodigoItem.ToLower().Trim() == item.CodigoItem.ToLower().Trim());
                    if (itemFiscal == null)
                    {
                        throw new ArgumentException($"Item Fiscal: {item.CodigoItem}, não encontrado no TELTAREN.");
                    }
                    // Checked after the fiscal item lookup, so a missing fiscal item is reported
                    // before a missing ICMS value.
                    if (string.IsNullOrWhiteSpace(item.TributIcms))
                    {
                        throw new ArgumentException("Informar o ICMS Tributável do item.");
                    }
                    // The argument order must match the order in which GetExcessaoImposto appends
                    // them. The final codigoItem is used only in that method's error message.
                    InvoiceTaxException excecaoImposto = await GetExcessaoImposto(
                        natureza.CtbTipoOperacao ?? 0,
                        clifor.Clifor,
                        itemFiscal.IndicadorCfop ?? 0,
                        "E", // Entrada/Saída
                        filial.MatrizFiscal,
                        filial.DescricaoFilial.ToLower().Trim(),
                        dataDocumento,
                        (itemFiscal.TributOrigem ?? "00").ToLower().Trim(),
                        item.CodigoFiscalOperacao.ToLower().Trim(),
                        item.CodigoItem, //Referência
                        clifor.NomeClifor,
                        "M",
                        natureza.NaturezaEntrada.ToLower().Trim(),
                        filial.CodFilial.ToLower().Trim(),
                        itemFiscal.CodigoItem.ToLower().Trim()
                    );
                    // Every item needs a matching tax exception. A null TaxExceptionId stops the
                    // whole request, and the message names supplier, branch, fiscal item and
                    // operation type.
                    if (!excecaoImposto.TaxExceptionId.HasValue)
                    {
                        throw new ArgumentException($"Não foi encontrada exceção de imposto para essa movimentação para o Fornecedor: {clifor.NomeClifor.ToLower().Trim()}, para a Filial {filial.DescricaoFilial.ToLower().Trim()}, com o item Fiscal {itemFiscal.CodigoItem.ToLower().Trim()}, com Tipo Operação {natureza.CtbTipoOperacao}");
                    }
                    if (entradaItem == null)
                    {
                        EntradasItem entidadeEntradaItem = _mapper.Map<EntradasItem>(item);
                        entidadeEntradaItem.NomeClifor = clifor.NomeClifor.Trim();
                        entidadeEntradaItem.SerieNfEntrada = serieEntrada.Trim();
                        // The note number is stored lower-cased while series and supplier name are
                        // only trimmed; later lookups still match because they lower-case both
                        // sides.
                        entidadeEntradaItem.NfEntrada = nfEntrada.ToLower().Trim();
                        entidadeEntradaItem.SubItemTamanho = 0;
                        entidadeEntradaItem.ItemImpressao = item.ItemNfe.ToString().PadLeft(4, '0');
                        entidadeEntradaItem.RateioFilial = rateioFilial.Trim() ?? string.Empty;
                        entidadeEntradaItem.RateioCentroCusto = rateioCentroCusto.Trim() ?? string.Empty;
                        entidadeEntradaItem.CodigoItem = itemFiscal.CodigoItem.Trim();
                        entidadeEntradaItem.IndicadorCfop = itemFiscal.IndicadorCfop;
                        entidadeEntradaItem.ClassifFiscal = itemFiscal.ClassifFiscal.Trim();
                        entidadeEntradaItem.TributOrigem = itemFiscal.TributOrigem ?? "00";
                        entidadeEntradaItem.TributIcms = item.TributIcms.Trim();
                        entidadeEntradaItem.CtbTipoOperacao = natureza.CtbTipoOperacao;
                        entidadeEntradaItem.Referencia = item.CodigoItem.Trim();
                        // Holds the current date as text. The '/' in the format is the current
                        // culture's date separator, so the output depends on the server culture.
                        entidadeEntradaItem.ReferenciaItem = DateTime.Now.ToString("dd/MM/yyyy");
                        entidadeEntradaItem.RateioCentroCusto = rateioCentroCusto.Trim();
                        entidadeEntradaItem.RateioFilial = rateioFilial.Trim();
                        // The command's description is used, or the fiscal item's description when
                        // the command's is blank.
                        entidadeEntradaItem.DescricaoItem = string.IsNullOrWhiteSpace(item.DescricaoItem) ? itemFiscal.ItemDescricao.Trim() : item.DescricaoItem.Trim();
                        // Example: a discount of 50 with 4 items gives 12.5 each, 50 with 1 item
                        // gives 50, and a zero or negative discount gives 0.
                        if (valorDescontoRateio > 0 && qtdItens > 0)
                        {
                            if (qtdItens > 1) entidadeEntradaItem.ValorDescontos = valorDescontoRateio / qtdItens;
                            else entidadeEntradaItem.ValorDescontos = valorDescontoRateio;
                        }
                        else
                        {
                            entidadeEntradaItem.ValorDescontos = 0;
                        }
                        // Taxes are mandatory per item, and an empty list throws. The new item is
                        // added only after its taxes are built, so a tax failure leaves it
                        // unadded.
                        if (item.EntradasImpostoCommands.Any())
                        {
                            entidadeEntradaItem.EntradasImpostos = await SetImpostosEntrada(item, excecaoImposto, clifor.NomeClifor, nfEntrada, serieEntrada);
                        }
                        else
                        {
                            throw new ArgumentException($"O envio dos impostos para o item: {item.CodigoItem} é obrigatório.");
                        }
                        await dataModule.EntradasItemRepository.DbSet.AddAsync(entidadeEntradaItem, cancellationToken); entradasItensList.Add(entidadeEntradaItem);
                        entidadeEntradaItem = null;
                    }
                    else
                    {
                        // Existing item: fiscal, apportionment, description and discount fields
                        // are rewritten. The mapper is not applied, so command values it would
                        // copy stay as stored.
                        entradaItem.RateioFilial = rateioFilial.Trim() ?? string.Empty;
                        entradaItem.RateioCentroCusto = rateioCentroCusto.Trim() ?? string.Empty;
                        entradaItem.CodigoItem = itemFiscal.CodigoItem.Trim();
                        entradaItem.IndicadorCfop = itemFiscal.IndicadorCfop;
                        entradaItem.ClassifFiscal = itemFiscal.ClassifFiscal.Trim();
                        entradaItem.TributOrigem = itemFiscal.TributOrigem ?? "00";
                        entradaItem.TributIcms = item.TributIcms.Trim();
                        entradaItem.CtbTipoOperacao = natureza.CtbTipoOperacao;
                        entradaItem.Referencia = item.CodigoItem.Trim();
                        entradaItem.ReferenciaItem = DateTime.Now.ToString("dd/MM/yyyy");
                        entradaItem.RateioCentroCusto = rateioCentroCusto.Trim();
                        entradaItem.RateioFilial = rateioFilial.Trim();
                        entradaItem.DescricaoItem = string.IsNullOrWhiteSpace(item.DescricaoItem) ? itemFiscal.ItemDescricao.Trim() : item.DescricaoItem.Trim();
                        if (valorDescontoRateio > 0 && qtdItens > 0)
                        {
                            if (qtdItens > 1) entradaItem.ValorDescontos = valorDescontoRateio / qtdItens;
                            else entradaItem.ValorDescontos = valorDescontoRateio;
                        }
                        else
                        {
                            entradaItem.ValorDescontos = 0;
                        }
                        if (item.EntradasImpostoCommands.Any())
                        {
                            entradaItem.EntradasImpostos = await SetImpostosEntrada(item, excecaoImposto, clifor.NomeClifor, nfEntrada, serieEntrada);
                        }
                        else
                        {
                            throw new ArgumentException($"O envio dos impostos para o item: {item.CodigoItem} é obrigatório.");
                        }
                        // Attach then Update marks every column of the item as modified for the
                        // commit.
                        dataModule.EntradasItemRepository.DbSet.Attach(entradaItem);
                        dataModule.EntradasItemRepository.DbSet.Update(entradaItem);
                        entradasItensList.Add(entradaItem);
                    }
                }
                return entradasItensList;
            }
            catch (Exception ex)
            {
                // Wraps any item or tax failure. The message chains the note context with the
                // inner helper's text.
                throw new ArgumentException($"Falha ao cadastrar os itens para a Entrada da nota: {nfEntrada}, série: {serieEntrada}. Erro: {ex.Message}");
            }
        }

        /// <summary>
        /// Creates or updates one item's tax rows, matched by note, series, tax id, exact supplier
        /// name, SubItemTamanho 0 and zero-padded position. Command values are kept only when the
        /// exception item's recovery percentage is at least 100; otherwise value, base and rate are
        /// stored as zero.
        /// </summary>
        private async Task<List<EntradasImposto>> SetImpostosEntrada(EntradasItemCommand item, InvoiceTaxException excecaoImposto, string nomeClifor, string nfEntrada, string serieEntrada)
        {
            try
            {
                List<EntradasImposto> entradasImpostosList = new List<EntradasImposto>();
                foreach (var imp in item.EntradasImpostoCommands)
                {
                    if (string.IsNullOrWhiteSpace(imp.NomeImposto))
                    {
                        throw new ArgumentException("Informar o nome do imposto");
                    }
                    // The tax name is compared as given, without the trimming and lower-casing
                    // used by the other lookups here.
                    CtbLxImpostoTipo impostoTecnico = await dataModule.CtbLxImpostoTipoRepository.GetAsync(x => x.NomeTecnico == imp.NomeImposto);
                    if (impostoTecnico == null)
                    {
                        throw new ArgumentException($"O imposto {imp.NomeImposto} não existe com o mesmo nome técnico na lista de Impostos.");
                    }
                    EntradasImposto entradaImposto = await dataModule.EntradasImpostoRepository.GetAsync(x => x.NfEntrada.ToLower().Trim() == nfEntrada.ToLower().Trim() && x.SerieNfEntrada.ToLower().Trim() == serieEntrada.ToLower().Trim() && x.IdImposto == impostoTecnico.IdImposto && x.NomeClifor == nomeClifor && x.SubItemTamanho == 0 && x.ItemImpressao == item.ItemNfe.ToString().PadLeft(4, '0'));
                    // Incidence, aggregation flags and rate always come from the CtbLxImpostoTipo
                    // row and not from the command. Only new rows take the command's other mapped
                    // values.
                    if (entradaImposto == null)
                    {
                        EntradasImposto entidadeEntradaImposto = _mapper.Map<EntradasImposto>(imp);
                        entidadeEntradaImposto.NomeClifor = nomeClifor;
                        entidadeEntradaImposto.SerieNfEntrada = serieEntrada;
                        entidadeEntradaImposto.NfEntrada = nfEntrada;
                        entidadeEntradaImposto.SubItemTamanho = 0;
                        entidadeEntradaImposto.ItemImpressao = item.ItemNfe.ToString().PadLeft(4, '0');
                        entidadeEntradaImposto.IdImposto = impostoTecnico.IdImposto;
                        entidadeEntradaImposto.Incidencia = impostoTecnico.Incidencia;
                        entidadeEntradaImposto.AgregaAposDesconto = impostoTecnico.AgregaAposDesconto;
                        entidadeEntradaImposto.AgregaAposEncargo = impostoTecnico.AgregaAposEncargo;
                        entidadeEntradaImposto.Aliquota = impostoTecnico.Aliquota;
                        entidadeEntradaImposto.DataParaTransferencia = DateTime.Now;
                        // Example: PorcRecuperacao 100 copies ValorImposto into both value and
                        // base and keeps the command's rate; 99.5 stores zero in all three.
                        CtbExcecaoImpostoItem itemException = await dataModule.CtbExcecaoImpostoItemRepository.GetAsync(x => x.IdExcecaoImposto == excecaoImposto.TaxExceptionId);
                        if (itemException.PorcRecuperacao >= 100)
                        {
                            entidadeEntradaImposto.ValorImposto = imp.ValorImposto;
                            entidadeEntradaImposto.BaseImposto = imp.ValorImposto;
                            entidadeEntradaImposto.TaxaImposto = imp.TaxaImposto;
                        }
                        else
                        {
                            entidadeEntradaImposto.ValorImposto = 0;
                            entidadeEntradaImposto.BaseImposto = 0;
                            entidadeEntradaImposto.TaxaImposto = 0;
                        }
                        await dataModule.EntradasImpostoRepository.DbSet.AddAsync(entidadeEntradaImposto);
                        entradasImpostosList.Add(entidadeEntradaImposto);
                        entidadeEntradaImposto = null;
                    }
                    else
                    {
                        // Existing tax row: identity fields and mapped command values stay as
                        // stored. Type attributes, timestamp and the recovered amounts are
                        // refreshed.
                        entradaImposto.Incidencia = impostoTecnico.Incidencia;
                        entradaImposto.AgregaAposDesconto = impostoTecnico.AgregaAposDesconto;
                        entradaImposto.AgregaAposEncargo = impostoTecnico.AgregaAposEncargo;
                        entradaImposto.Aliquota = impostoTecnico.Aliquota;
                        entradaImposto.DataParaTransferencia = DateTime.Now;
                        // Read per tax from the exception item with the same exception id, so
                        // every tax of one item follows the same recovery rule.
                        CtbExcecaoImpostoItem itemException = await dataModule.CtbExcecaoImpostoItemRepository.GetAsync(x => x.IdExcecaoImposto == excecaoImposto.TaxExceptionId);
                        if (itemException.PorcRecuperacao >= 100)
                        {
                            entradaImposto.ValorImposto = imp.ValorImposto;
                            entradaImposto.BaseImposto = imp.ValorImposto;
                            entradaImposto.TaxaImposto = imp.TaxaImposto;
                        }
                        else
                        {
                            entradaImposto.ValorImposto = 0;
                            entradaImposto.BaseImposto = 0;
                            entradaImposto.TaxaImposto = 0;
                        }
                        dataModule.EntradasImpostoRepository.DbSet.Attach(entradaImposto);
                        dataModule.EntradasImpostoRepository.DbSet.Update(entradaImposto);
                        entradasImpostosList.Add(entradaImposto);
                    }
                    //Limpando as variáveis não utilizadas em outra iteração
                    entradaImposto = null;
                    impostoTecnico = null;
                }
                // The list keeps the command's tax order and becomes the item's EntradasImpostos.
                return entradasImpostosList;

            }
            catch (Exception ex)
            {
                throw new ArgumentException($"Falha ao cadastrar os impostos para o item: {item.CodigoItem}, da nota: {nfEntrada}, serie: {serieEntrada}. Erro: {ex.Message}");
            }
        }

        /// <summary>
        /// Builds a SELECT that calls the scalar function dbo.FX_ID_EXCECAO_IMPOSTO with fourteen
        /// arguments and maps the result to an InvoiceTaxException. Strings are quoted after
        /// EscapeSql, the operation type is unquoted, and the CFOP indicator is quoted as text.
        /// codigoItem is not sent.
        /// </summary>
        private Task<InvoiceTaxException> GetExcessaoImposto(int ctbTipoOperacao, string cliFor, int indicadorCFOP, string entradaSaida, string matrizFiscal, string filial, DateTime emissaoRecebimento, string tributOrigem, string codigoFiscalOperacao, string referencia, string nomeCliFor, string tipoItem, string natureza, string codFilial, string codigoItem)
        {
            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder = stringBuilder.Append("SELECT dbo.FX_ID_EXCECAO_IMPOSTO (");
                stringBuilder = stringBuilder.Append(ctbTipoOperacao.ToString() + ", ");
                stringBuilder = stringBuilder.Append("'" + EscapeSql(cliFor) + "', ");
                stringBuilder = stringBuilder.Append("'" + indicadorCFOP.ToString() + "', ");
                stringBuilder = stringBuilder.Append("'" + EscapeSql(entradaSaida) + "', ");
                stringBuilder = stringBuilder.Append("'" + EscapeSql(matrizFiscal) + "', ");
                stringBuilder = stringBuilder.Append("'" + EscapeSql(filial) + "', ");
                // Written with 24-hour time and no fractional part, so the milliseconds of
                // DateTime.Now are dropped.
                stringBuilder = stringBuilder.Append("'" + emissaoRecebimento.ToString("yyyy-MM-dd HH:mm:ss") + "', ");
                stringBuilder = stringBuilder.Append("'" + EscapeSql(tributOrigem) + "', ");
                stringBuilder = stringBuilder.Append("'" + EscapeSql(codigoFiscalOperacao) + "', ");
                stringBuilder = stringBuilder.Append("'" + EscapeSql(referencia) + "', ");
                stringBuilder = stringBuilder.Append("'" + EscapeSql(nomeCliFor) + "', ");
                stringBuilder = stringBuilder.Append("'" + EscapeSql(tipoItem) + "', ");
                stringBuilder = stringBuilder.Append("'" + EscapeSql(natureza) + "', ");
                stringBuilder = stringBuilder.Append("'" + EscapeSql(codFilial) + "'");
                // The alias lets the scalar result bind to the TaxExceptionId property of the
                // returned entity.
                stringBuilder = stringBuilder.Append(")  as TaxExceptionId");
                // The method is not async, so this try covers only building the text and starting
                // the call. A failure while the returned task runs surfaces at the await in
                // SetItensEntrada and is wrapped there.
                return dataModule.InvoiceTaxExceptionRepository.ExecuteSqlFirstEntityAsync(stringBuilder.ToString());
            }
            catch (Exception e)
            {
                throw new ArgumentException("Falha ao buscar a exceção de imposto para o item fiscal: " + codigoItem + ". Erro " + e.Message);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted literal, for example ab'c
        /// becomes ab''c. A null value stays null, and the concatenation then yields the empty
        /// literal ''.
        /// </summary>
        private static string EscapeSql(string value) => value?.Replace("'", "''");
    }
}
