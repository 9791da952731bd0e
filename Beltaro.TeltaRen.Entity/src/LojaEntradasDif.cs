using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaEntradasDif
{
    /// <summary>
    /// Identificação do romaneio
    /// </summary>
    public string RomaneioProduto { get; set; } = null!;

    /// <summary>
    /// Filial para a qual que esta destinado os produtos.<br/>
    /// Join: Filial.CODIGO_FILIAL
    /// </summary>
    public string Filial { get; set; } = null!;

    /// <summary>
    /// Se é entrada por transferência deve estar preenchido o número da NF original.<br/>
    /// Join: NotasFiscai.NUMERO_NF
    /// </summary>
    public string? NumeroNfTransferencia { get; set; }

    /// <summary>
    /// Onde foi gerada a NF caso seja entrada por transferência.<br/>
    /// Join: Filial.CODIGO_FILIAL
    /// </summary>
    public string? FilialOrigem { get; set; }

    /// <summary>
    /// Join: LojaTransferenciasCabec.ROMANEIO_PRODUTOS
    /// </summary>
    public string? RomaneioNfSaida { get; set; }

    /// <summary>
    /// Qual o código da Tabela de Preço que os preços dos produtos, para esse romaneio, obedecem.<br/>
    /// Join: TabPreco.CODIGO_TAB_PRECO
    /// </summary>
    public string? CodigoTabPreco { get; set; }

    /// <summary>
    /// Assim identificamos o tipo de operação que estar sendo consultada:<br/>
    /// E - Entradas<br/>
    /// S - Saídas<br/>
    /// Def.: &#x27;E&#x27;
    /// </summary>
    public string? TipoEntradaSaida { get; set; }

    /// <summary>
    /// Código do fonecedor em Cliforne.Codigo
    /// </summary>
    public string? Fornecedor { get; set; }

    /// <summary>
    /// Responsável pelo lançamento.<br/>
    /// Join: Vendedore.CODIGO_VENDEDOR
    /// </summary>
    public string Responsavel { get; set; } = null!;

    /// <summary>
    /// Data de emissão do romaneio.
    /// </summary>
    public DateTime Emissao { get; set; }

    /// <summary>
    /// Data de saída, sendo obrigatória somente em transferências entre filiais
    /// </summary>
    public DateTime? DataSaida { get; set; }

    /// <summary>
    /// Entradas:<br/>
    /// F - Compra de fornecedores;<br/>
    /// A - Ajustes de entrada;<br/>
    /// T - Transferências de mercadorias entre as filiais;<br/>
    /// P - Compra de pesquisadoras;<br/>
    /// G - Percentual de ganho;<br/>
    /// DV - Devolução de venda;<br/>
    /// <br/>
    /// Saídas:<br/>
    /// A - Ajuste de saídas;<br/>
    /// T - Saída por transferência de mercadorias entre as filiais;<br/>
    /// P - Saída por pedidos de clientes (lotes).
    /// </summary>
    public string DescTipoEntradaSaida { get; set; } = null!;

    /// <summary>
    /// Indica que todos os itens deste romaneio foram conferidos: 0 - Não, 1 - Sim
    /// </summary>
    public bool EntradaConferida { get; set; }

    /// <summary>
    /// 0 - Romaneio com produtos;<br/>
    /// 1 - Romaneio sem produtos, neste caso sempre estarão em aberto para inclusão de produtos.
    /// </summary>
    public bool EntradaSemProdutos { get; set; }

    /// <summary>
    /// Somatória das quantidades dos produtos incluídas nesse romaneio.
    /// </summary>
    public int? QtdeTotal { get; set; }

    /// <summary>
    /// Somatória dos valores dos produtos incluídos nesse romaneio.
    /// </summary>
    public decimal? ValorTotal { get; set; }

    /// <summary>
    /// Fator de cálculo dos preços que obedecem a tabela de preço utilizada, para esse romaneio.
    /// </summary>
    public decimal? FatorPreco { get; set; }

    /// <summary>
    /// Para romaneios de transferências, identifica a situação do envio.<br/>
    /// Banco de dados: dbo_M_0600_RomaneioProdutosTransFilial<br/>
    /// Integração: MovimentacaoMerc.STATUS
    /// </summary>
    public string? StatusTransito { get; set; }

    /// <summary>
    /// Campo utilizado no Folha de Loja em LojaRupturaGeral, para identificar no romaneio a quantidade de peças não conferidas.
    /// </summary>
    public int? QtdeNaoConferida { get; set; }

    /// <summary>
    /// Campo utilizado no Folha de Loja em LojaRupturaGeral, para identificar no romaneio o valor das peças não conferidas.
    /// </summary>
    public decimal? ValorNaoConferido { get; set; }

    /// <summary>
    /// Identifica o sistema usado para receber os produtos:<br/>
    /// 1 - Pelo sistema de integração VT3000<br/>
    /// 2 - Pelo sistema desktop CG21368<br/>
    /// 3 - Pelo sistema Web TeltaRen.AssistenteProdutos
    /// </summary>
    public int? EntradaPor { get; set; }

    /// <summary>
    /// Data de previsão, caso não identificar a data de entrada real da NF.
    /// </summary>
    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// Observação do romaneio.
    /// </summary>
    public string Obs { get; set; } = null!;

    /// <summary>
    /// CNPJ do fornecedor que utilizado apenas para validação da NF no momento de conferência.<br/>
    /// Join: Cliforne.CGC
    /// </summary>
    public string CgcFornecedor { get; set; } = null!;

    /// <summary>
    /// Status do lote de pedidos:<br/>
    /// 1 - Aberto;<br/>
    /// 2 - Fechado;<br/>
    /// 3 - Baixado.<br/>
    /// Um lote de pedido aberto, pode receber as entradas com o pedido. Quando fechado, não recebe mais entradas.
    /// </summary>
    public short? PedidoStatusLoja { get; set; }

    /// <summary>
    /// Unlike the nullable SerieNfEntrada on LojaEntrada, this one is declared non-nullable. It
    /// must therefore be filled whenever a discrepancy receipt is created, even before any invoice
    /// exists.
    /// </summary>
    public string SerieNfEntrada { get; set; } = null!;

    /// <summary>
    /// TRUE - MOVIMENTO CANCELADO
    /// </summary>
    public bool EntradaCancelada { get; set; }

    /// <summary>
    /// TRUE - INDICA QUE UM PROCESSO DE GERAÇÃO DE ENTRADAS EM ANDAMENTO
    /// </summary>
    public bool? PopulouProdutosDif { get; set; }

    /// <summary>
    /// ID_Produtos_Ruptura
    /// </summary>
    public bool? CriouNoErp { get; set; }

    /// <summary>
    /// ATENÇÃO, ESSE CAMPO TÁ SENDO USADO PELA ROTA<br/>
    /// Processo_MobiLoja.Entradas_Diferenca_ConfirmarAjustes_Query TIPO AJUSTE
    /// </summary>
    public int? TipoAjuste { get; set; }

    /// <summary>
    /// Identifica a chave da nota fiscal da saída gerada.<br/>
    /// Join: NotasFiscai.IdNfeChave
    /// </summary>
    public string? ChaveNfe { get; set; }

    /// <summary>
    /// Data em que o movimento de conclusão da entrada foi gerado.<br/>
    /// O Campo que deve ser utilizado para verificar se para indicar que a entrada foi dada no estoque nas entradas de produtos é o LojaEntradasProdutos.AtualizouEstoque.
    /// </summary>
    public DateTime? DataEntradaConferida { get; set; }

    /// <summary>
    /// Detalhe do localizador<br/>
    /// Join: LojaEntradasProdutoDifs.RomaneioProduto
    /// </summary>
    public virtual ICollection<LojaEntradasProdutoDif> LojaEntradasProdutoDifs { get; set; } = new HashSet<LojaEntradasProdutoDif>();
}
