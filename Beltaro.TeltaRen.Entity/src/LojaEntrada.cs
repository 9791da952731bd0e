using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaEntrada
{
    /// <summary>
    /// Golden Gate 180223 - ID_PRODUTOS_RUPTURA
    /// </summary>
    public string RomaneioProduto { get; set; } = null!;

    /// <summary>
    /// Filial para a qual que esta destinado os produtos.<br/>
    /// Join: Filial.CODIGO_FILIAL
    /// </summary>
    public string Filial { get; set; } = null!;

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
    public string TipoEntradaSaida { get; set; } = null!;

    /// <summary>
    /// Onde foi gerada a NF caso seja entrada por transferência.<br/>
    /// Join: Filial.CODIGO_FILIAL
    /// </summary>
    public string? FilialOrigem { get; set; }

    /// <summary>
    /// Se é entrada por transferência, deve estar preenchido o número da NF original<br/>
    /// Join: NotasFiscai.NUMERO_NF
    /// </summary>
    public string? NumeroNfTransferencia { get; set; }

    /// <summary>
    /// Se é uma transferência, quando confirma gera uma saída para a filial de origem, assim o sistema amarra o romaneio que gerou essa saída com o romaneio da entrada<br/>
    /// Join: LojaTransferenciasCabec.ROMANEIO_PRODUTOS
    /// </summary>
    public string? RomaneioNfSaida { get; set; }

    /// <summary>
    /// Código do fornecedor, obrigatório caso TE = E<br/>
    /// Join: Cliforne.CODIGO
    /// </summary>
    public string Fornecedor { get; set; } = null!;

    /// <summary>
    /// Responsável pelo lançamento do romaneio<br/>
    /// Join: Vendedore.CODIGO_VENDEDOR
    /// </summary>
    public string Responsavel { get; set; } = null!;

    /// <summary>
    /// Data de emissão do romaneio.
    /// </summary>
    public DateTime Emissao { get; set; }

    /// <summary>
    /// Data de saída, sendo obrigatória somente em transferências entre filiais.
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
    /// 0 - Romaneio com produtos<br/>
    /// 1 - Romaneio sem produtos<br/>
    /// Neste caso sempre estarão em aberto para inclusão de produtos (LojaEntrProdDif) Inválido
    /// </summary>
    public bool EntradaSemProdutos { get; set; }

    /// <summary>
    /// Somatória das quantidades dos produtos incluídas nesse romaneio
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
    /// Data de previsão, caso não identificar a data de entrada real da NF
    /// </summary>
    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// Para romaneios de transferências, identifica a situação do envio.<br/>
    /// Banco de dados: dbo_M_0600_RomaneioProdutosTransFilial<br/>
    /// Integração: MovimentacaoMerc.STATUS
    /// </summary>
    public string? StatusTransito { get; set; }

    /// <summary>
    /// Quantidade não conferida dos itens deste Romaneio.
    /// </summary>
    public int? QtdeNaoConferida { get; set; }

    /// <summary>
    /// Valores não conferidos dos itens deste Romaneio.
    /// </summary>
    public decimal? ValorNaoConferido { get; set; }

    /// <summary>
    /// Somente para romaneios de entrada por transferências.<br/>
    /// 1 - Via sistema de integração VT3000<br/>
    /// 2 - Via sistema CG21368<br/>
    /// 3 - Via sistema TeltaRen.AssistenteProdutos
    /// </summary>
    public int? EntradaPor { get; set; }

    /// <summary>
    /// CNPJ do fornecedor, utilizado apenas para validação da NF no momento de conferência<br/>
    /// Join: Cliforne.CGC
    /// </summary>
    public string CgcFornecedor { get; set; } = null!;

    /// <summary>
    /// Situação do lote de pedidos<br/>
    /// 1 - Aberto (Default)<br/>
    /// 2 - Fechado (Não pode adicionar mais romaneios neste lote)<br/>
    /// 3 - Baixado (Finalizado)
    /// </summary>
    public short? PedidoStatusLoja { get; set; }

    /// <summary>
    /// Data em que o pedido foi totalmente atendido.
    /// </summary>
    public DateTime? DataBaixaPedido { get; set; }

    /// <summary>
    /// Observação do romaneio.
    /// </summary>
    public string Obs { get; set; } = null!;

    /// <summary>
    /// Indica se este é um romaneio que já está encerrado: 0 - Não, 1 - Sim
    /// </summary>
    public short? EntradaEncerrada { get; set; }

    /// <summary>
    /// Identifica se este romaneio de entrada ou saída já foi gerado no Folha de Loja na forma de uma Nota Fiscal
    /// </summary>
    public bool EntradaFiscalGerada { get; set; }

    /// <summary>
    /// Trigger: Preenche quando grava no Folha de Loja<br/>
    /// Join: NotasFiscai.NUMERO_NF
    /// </summary>
    public string? NfEntrada { get; set; }

    /// <summary>
    /// Join: Vw_List_CliForLac.NOMECLIFOR
    /// </summary>
    public string? NomeClifor { get; set; }

    /// <summary>
    /// Join: NotasFiscai.SERIE_NF
    /// </summary>
    public string? SerieNfEntrada { get; set; }

    /// <summary>
    /// Número da nota fiscal gerada à partir do romaneio de saída.<br/>
    /// Join: Movimento.Nota_Fiscal_Num
    /// </summary>
    public string? MovNfSaida { get; set; }

    /// <summary>
    /// Série da nota fiscal gerada à partir do romaneio de saída.<br/>
    /// Join: Movimento.Serie_Nota_Fiscal
    /// </summary>
    public string? MovSerieNf { get; set; }

    /// <summary>
    /// Filial/CNPJ de cujo faturamento gerado à partir do romaneio de saída.<br/>
    /// Join: Movimento.Loja
    /// </summary>
    public string? MovFilial { get; set; }

    /// <summary>
    /// 1 - MOVIMENTO CANCELADO<br/>
    /// Join: Movimento.Cancelado
    /// </summary>
    public bool EntradaCancelada { get; set; }

    /// <summary>
    /// Data em que o movimento de conclusão da entrada foi gerado.<br/>
    /// Para dar entrada em produtos, utilize o campo:<br/>
    /// LojaEntradasProdutos.AtualizouEstoque.
    /// </summary>
    public DateTime? DataEntradaConferida { get; set; }

    /// <summary>
    /// Join: NotasFiscai.IdNfeChave
    /// </summary>
    public string? ChaveNfe { get; set; }

    /// <summary>
    /// Join: Vw_List_EspecieSerie.EspecieSerieId
    /// </summary>
    public int? EspecieSerie { get; set; }

    /// <summary>
    /// Detalhe do localizador<br/>
    /// Join: LojaEntradasProdutos.RomaneioProduto
    /// </summary>
    public virtual ICollection<LojaEntradasProduto> LojaEntradasProdutos { get; set; } = new HashSet<LojaEntradasProduto>();

    /// <summary>
    /// Join: Filial.CODIGO_FILIAL
    /// </summary>
    public virtual Filial FilialNavigation { get; set; } = null!;

    /// <summary>
    /// Join: Filial.CODIGO_FILIAL
    /// </summary>
    public virtual Filial? FilialOrigemNavigation { get; set; }
}
