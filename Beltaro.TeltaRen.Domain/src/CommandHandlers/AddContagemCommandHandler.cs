using AutoMapper;
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.TeltaRen.Domain.CommandHandlers
{
    /// <summary>
    /// Handler para AddContagemCommand.
    /// </summary>
    public class AddContagemCommandHandler : ICommandHandler<AddContagemCommand, Contagem>
    {
        private readonly IValidator<AddContagemCommand> _validator;
        private readonly IValidator<AddContagemCommand.ContagemItens> _validatorItens;
        private readonly IProdutosBarraInventarioQuery _produtosBarraQuery;
        private readonly IMapper _mapper;
        private readonly TeltaRenEstoqueContext _estoqueContext;
        private readonly IContagemQuery _contagemQuery;
        private readonly IContagemItemQuery _contagemItemQuery;
        private readonly IInventarioRepository _ajusteInventarioRepository;
        public AddContagemCommandHandler(
            IValidator<AddContagemCommand> validator,
            IValidator<AddContagemCommand.ContagemItens> validatorItens,
            IProdutosBarraInventarioQuery produtosBarraQuery,
            IMapper mapper,
            TeltaRenEstoqueContext estoqueContext,
            IContagemQuery contagemQuery,
            IContagemItemQuery contagemItemQuery,
            IInventarioRepository ajusteInventarioRepository)
        {
            _validator = validator;
            _validatorItens = validatorItens;
            _produtosBarraQuery = produtosBarraQuery;
            _mapper = mapper;
            _estoqueContext = estoqueContext;
            _contagemQuery = contagemQuery;
            _contagemItemQuery = contagemItemQuery;
            _ajusteInventarioRepository = ajusteInventarioRepository;
        }




        /// <summary>
        /// Primeiro consulta cada Código de Barra informado em ContagemItens, passa parâmetro como lista de string para a consulta.
        /// Identifiquei que alguns códigos de barras quando informados na procedure internamente ele converte removendo caracteres  "-" e "."  .... 
        /// Para evitar de alguma forma algum Código de Barras que seja informado que não traga registro,
        /// comparo o que foi passado por parâmetro com o que foi encontrado na pesquisa e caso não tenha sido encontrado,
        /// dá um erro informando o Código de Barras que não foi localizado. 
        /// </summary>
        /// <param name="ContagemItens"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        private async Task<IList<ProdutosBarraInventario>> ConsultarCodigosBarra(AddContagemCommand.ContagemItens[] ContagemItens)
        {
            var start = 0;
            var record = 20000;

            var codigoBarrasBanco = ContagemItens.Select(a => new ProdutosBarraInventario
            {
                CodigoBarra = a.CodigoBarras != null ? a.CodigoBarras.Trim() : a.CodigoBarras // Remove espaços (evita erro se o CodigoBarra for nulo)
            }).ToList();

            var inClause = codigoBarrasBanco.Take(record).ToList();

            //Chama a Query em partições, limite de 20.000 por Query
            var ProdutosBarraInventarios = new List<ProdutosBarraInventario>();

            // Barcodes are sent in batches of at most 20000 per call; each pass skips the batches
            // already sent, so 45000 barcodes run as 20000, 20000 and 5000, and the loop ends on
            // the first empty batch.
            while (inClause.Count > 0)
            {
                var toAdd = _produtosBarraQuery.ByCodigoBarrasList(inClause.Select(x => x.CodigoBarra != null ? x.CodigoBarra.Trim() : x.CodigoBarra).ToList()) //Passando para o parâmetro do banco uma lista de String
                    .AsQueryable().ToList();

                ProdutosBarraInventarios.AddRange(toAdd);
                start += record;
                inClause = codigoBarrasBanco.Skip(start).Take(record).ToList();
            }


            // Found and sent counts are compared, so one barcode missing from the result makes the
            // whole count fail, and so does a barcode that appears twice in the request and only
            // once in the result.
            if (ProdutosBarraInventarios.Count == 0 || ProdutosBarraInventarios.Count != ContagemItens.Length)
            {
                //Verifica quais códigos de barras do inClause não estão na query
                var codigoBarrasConsultados = ProdutosBarraInventarios.Select(x => x.CodigoBarra).ToList();

                // This matches against the untrimmed request values while the query got trimmed
                // ones, so a barcode sent with spaces can be listed here even when it was found.
                var notFound = ContagemItens.Where(x => !codigoBarrasConsultados.Contains(x.CodigoBarras)).ToList();


                //Esta montando a messagem externa caso seja encontrado alguns produtos, apenas retorno a messagem indicando quais codigo de barras não foi encontrado
                var notFoundMessage = string.Join(", ", notFound.Select(x => x.CodigoBarras));
            
                throw new ArgumentException("Codigo de Barras não encontrados: " + notFoundMessage);
            };


            return await Task.FromResult(ProdutosBarraInventarios);   // Retornando a lista com os códigos de barras encontrados             
        }


        /// <summary>
        /// Este método fica responsável por retornar a lista dos itens que devem ser preenchido, separado por produto,cor e tamanho.
        /// </summary>  
        /// <param name="request"></param>
        /// <returns></returns>
        private async Task<IList<ContagemItem>> PreencherContagemItem(AddContagemCommand request) 
        {
            var Items = new List<ContagemItem>();

            //Foi criado metodo interno para consultar os Códigos de Barras, disponibilizados pelo AddContagemCommand
            var produtosBarra = await ConsultarCodigosBarra(request.ContagemItem);

            // Extrair a lista de nomes de produto e de cores a partir dos produtosBarra
            var listaprodutosBarraCor = produtosBarra.Select(x => x.CorProduto?.Trim() ?? "").ToList();
            var listaprodutosBarraProduto = produtosBarra.Select(x => x.Produto?.Trim() ?? "").ToList();

            // Loads the rows already saved for this count name that match the product and colour
            // lists, so that sizes for an existing product and colour update that row instead of
            // adding a second one.
            var contagemItemQuery = _contagemItemQuery.ByChavePrimariaList(request.NomeContagem, listaprodutosBarraProduto, listaprodutosBarraCor).AsQueryable().ToList(); //Retornado lista de ContagemItem  Where(x => x.CorProduto == listaprodutosBarraCor && x.Produto == listaprodutosBarraProduto && x.NomeContagem == request.NomeContagem)


            // This runs after the barcodes were already looked up from the same array, so a null
            // array fails in the lookup before this message can be raised.
            if (request.ContagemItem == null)
            {
                throw new ArgumentException("ContagemItem não pode ser nulo.");
            }


            //Percorrer cada item contagem item(Código de Barra, quantidade)
            foreach (var item in request.ContagemItem)
            {
                // Verifica se o código de barra informado na requisição é o mesmo cadastrado

                ProdutosBarraInventario produtoBarra = produtosBarra.FirstOrDefault(x => (x.CodigoBarra?.Trim() ?? "") == (item.CodigoBarras?.Trim() ?? ""))!;

                if (produtoBarra == null)
                {
                    throw new ArgumentException($"Código de barras '{item.CodigoBarras}' não encontrado.");
                }
   
                //Verifica se já existe o produto guardado na memória e percorre 
                var contagemItemOtimizado = contagemItemQuery.FirstOrDefault(x => x.Produto.Trim().Equals(produtoBarra.Produto.Trim())
                                                                                    && x.NomeContagem.Equals(request.NomeContagem)
                                                                                    && x.CorProduto.Trim().Equals(produtoBarra.CorProduto.Trim()));
  
                //Verifica se o Estoque ja foi ajustado, pois nesse caso as quantidades recebidas em add contagem em sum ou update seria
                //a quantidade ajustada referente ao grid q a filial informou.
                if (contagemItemOtimizado != null && contagemItemOtimizado.EstoqueAjustado)
                {
                    throw new ArgumentException($"Estoque já ajustado para a contagem!");
                }
                //Se o contagemItem for diferente de null segue fluxo de passar Qtd para propriedade Q*Tamanho e atualizar na memória
                if (contagemItemOtimizado != null)
                {
                    // Obtém o valor ajustado {produtoBarra.Tamanho} da quantidadede do produto    
                    var propertyInfo = contagemItemOtimizado.GetType().GetProperty($"Q{produtoBarra.Tamanho}")
                                       ?? throw new ArgumentException($"Propriedade Q{produtoBarra.Tamanho} não encontrada em ContagemItem.");


                    // The size slot is overwritten, not summed, so a repeated barcode keeps only
                    // its last quantity.
                    var quantidadeAnterior = (int?)propertyInfo.GetValue(contagemItemOtimizado) ?? 0;
                    propertyInfo.SetValue(contagemItemOtimizado, item.Quantidade);

                    // On a saved row the total moves by the change in this size, so it stays the
                    // sum of the size quantities.
                    contagemItemOtimizado.QuantidadeContagem += item.Quantidade - quantidadeAnterior;
                }
                //Caso não exista, cadastra a primeira entrada
                else
                {
                    // Products and colours are trimmed here to match how new rows are stored, so
                    // scans of one product and colour in different sizes build one row.
                    var contagemItem = Items.FirstOrDefault(x => x.Produto.Equals(produtoBarra.Produto.Trim())
                                                                 && x.NomeContagem.Equals(request.NomeContagem)
                                                                 && x.CorProduto.Equals(produtoBarra.CorProduto.Trim()));

                    if (contagemItem == null)
                    {
 
                        contagemItem = new ContagemItem()
                        {
                            NomeContagem = request.NomeContagem.ToString(),
                            Produto = produtoBarra.Produto.ToString().Trim(),
                            CorProduto = produtoBarra.CorProduto.ToString().Trim(),
                            QuantidadeContagem = 0,
                            EstoqueAjustado = false
                        };
                        Items.Add(contagemItem);
                    }
                    // Obtém o valor ajustado {produtoBarra.Tamanho} da quantidadede do produto    
                    var propertyInfo = contagemItem.GetType().GetProperty($"Q{produtoBarra.Tamanho}")
                                       ?? throw new ArgumentException($"Propriedade Q{produtoBarra.Tamanho} não encontrada em ContagemItem.");

                    // As with saved rows, a second scan of the same size replaces the slot value,
                    // yet it is still added to QuantidadeContagem, so the total can exceed the sum
                    // of the slots.
                    propertyInfo.SetValue(contagemItem, item.Quantidade);
                    contagemItem.QuantidadeContagem += item.Quantidade;

                }
            }

            // Only new rows are returned; changes to rows loaded from the query are not included
            // in this list.
            return Items;
        }


        /// <summary>
        /// Realiza o cadastro da Contagem e seus itens (15 tamanhos possíveis de Q0 até Q45).
        /// Me baseio unicamente pelo código de Barras disponibilizado pelo usuário.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        public async Task<Contagem> Handle(AddContagemCommand request, CancellationToken cancellationToken = default)
        {

            // Validation, the count insert and the stock adjustment share one transaction, so any
            // failure rolls all of them back.
            using (IDbContextTransaction transaction = await _estoqueContext.Database.BeginTransactionAsync(cancellationToken))
            {
                try
                {
                    
                    //Validacao referente a este endpoint
                    await _validator.ValidateAndThrowAsync(request, cancellationToken);


                    // Items are validated one by one, and the first invalid item stops the request
                    // before any database work.
                    foreach (var item in request.ContagemItem)
                        await _validatorItens.ValidateAndThrowAsync(item, cancellationToken);

                    // 1ªVerifica se existe o nome de Contagem informado no banco de dados, caso seja encontrado retorna um erro
                    var contagemVerify = _contagemQuery.ByNomeContagem((request.NomeContagem.Trim())).AsQueryable().Select(x => new
                    {
                        x.NomeContagem,
                        x.EstoqueAjustado,
                        x.TipoContagem,
                        x.DataAjuste,
                        x.Filial,                                                                           
                    }).FirstOrDefault();

                    // A count name already in the database blocks the request only when its stock
                    // was adjusted; an unadjusted count with the same name gets past this check.
                    if (contagemVerify != null && contagemVerify.EstoqueAjustado == true)
                        throw new ArgumentException("Já existe uma contagem com esse nome: " + contagemVerify.NomeContagem.ToUpper());


                    // 2ª Verifica se existe um DataAjuste Emissao no banco de dados, caso seja encontrado exibe na mensagem o DataAjute e a filial identificada
                    var contagemFilialData = _contagemQuery.ByDataAjuste(request.Filial.Trim(), request.Emissao).AsQueryable().Select(x => new
                    {
                        x.NomeContagem,
                        x.EstoqueAjustado,
                        x.TipoContagem,
                        x.DataAjuste,
                        x.Filial,
                    }).FirstOrDefault();

                    // A new count is refused when the branch already has a count adjusted on or
                    // after this issue date, so counts must arrive in date order per branch.
                    if (contagemFilialData != null && contagemFilialData.DataAjuste >= request.Emissao && contagemFilialData.Filial == request.Filial)
                        throw new ArgumentException($"Existe uma contagem com [Data Ajute] igual ou superior para mesma filial, nome da Contagem: {contagemFilialData.NomeContagem.ToUpper()} Filial: {contagemFilialData.Filial} Data Ajuste: {contagemFilialData.DataAjuste}");


                    var contagem = _mapper.Map<Contagem>(request);                           // Mapeando a classe request para entity
                    // Three hours are added before taking the date part, which moves times from
                    // 21:00 on to the next day; 2024-05-10T22:00 becomes 2024-05-11.
                    contagem.DataAjuste = request.DataAjuste.AddHours(3).Date;               // Mapeando a classe request para entity
                    contagem.Emissao = request.Emissao.AddHours(3).Date;                     // Mapeando a classe request para entity
                    // The items are built after the checks above, so a barcode lookup failure
                    // aborts the request without saving anything.
                    contagem.Itens = await PreencherContagemItem(request);                   // Mapeando a classe request para entity

                    _estoqueContext.Add(contagem);                                                     // Cadastro da Contagem no estoque
                    // The count must be saved before the adjustment runs, because the adjustment
                    // is called with the count name only and relies on the saved rows inside the
                    // same transaction.
                    await _estoqueContext.SaveChangesAsync(cancellationToken);

                    //Faz chamada a procedure ajuste_inventario, que efetua a soma na tabela Saldo e faz o logico referente atualizar na Contagem o campo de Estoque ajustado.
                    await _ajusteInventarioRepository.AjusteInventario(request.NomeContagem);
                    await transaction.CommitAsync(cancellationToken);


                    return await Task.FromResult(contagem);


                }
                catch (Exception ex)
                {
                    // Every error, validation errors included, is rolled back and raised again as
                    // an ArgumentException with the inner message when there is one, so callers
                    // cannot tell the error types apart.
                    await transaction.RollbackAsync(cancellationToken);
                    var erroException = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                    //Retorna a mensagem de Erro especificada em desenvolvimento para os casos identificados de Validation Errors success = false
                    throw new ArgumentException("Ocorreu um erro inesperado ao incluir contagem. " + erroException);
                }
            }
        }

    }
}
