using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaFormasPgto
{
    /// <summary>
    /// PK - Código da forma de pgto
    /// </summary>
    public string CodFormaPgto { get; set; } = null!;

    /// <summary>
    /// Descrição da forma de pgto
    /// </summary>
    public string FormaPgto { get; set; } = null!;

    /// <summary>
    /// Data de criação da forma de pgto
    /// </summary>
    public DateTime? DataCriacao { get; set; }

    /// <summary>
    /// Indica se a forma de pgto pode ser alterada
    /// </summary>
    public bool PermiteAlterar { get; set; }

    /// <summary>
    /// Indica a data que a forma de pgto é ativa
    /// </summary>
    public DateTime? AtivarEm { get; set; }

    /// <summary>
    /// Indica a data em que a forma de pgto é desativada
    /// </summary>
    public DateTime? DesativarEm { get; set; }

    /// <summary>
    /// Valor mínimo para aceitar a forma de pgto
    /// </summary>
    public decimal? ValorMinimo { get; set; }

    /// <summary>
    /// Valor máximo para aceitar a forma de pgto
    /// </summary>
    public decimal? ValorMaximo { get; set; }

    /// <summary>
    /// Campo para controle de exibição da forma de pagamento.
    /// </summary>
    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// Quantidade de dias para acrescentar na Data da emissão da nota e calcular a data do vencimento da parcela para pagamentos com essa forma de pgto.
    /// </summary>
    public DateTime? VencRelativo { get; set; }

    /// <summary>
    /// Vendas - Aplicar um desconto nos itens da venda quando essa forma de pgto for selecionada
    /// 
    ///  0 - DESCONTO NA NOTA<br/>
    /// 1 - DESCONTO POR ITEM
    /// </summary>
    public int DescontoPorItem { get; set; }

    /// <summary>
    /// Quantidade inicial de parcelas para o Cartão de Crédito que aparecerá na tela quando somente essa FormaPgto for incluída sem Multi-pagtos.
    /// </summary>
    public short? ParcelasCartaoInicial { get; set; }

    /// <summary>
    /// Código do status
    /// </summary>
    public int LxStatusRegistro { get; set; }

    /// <summary>
    /// Join: LojaVendaPgtos.CodFormaPgto
    /// </summary>
    public virtual ICollection<LojaVendaPgto> LojaVendaPgtos { get; set; } = new HashSet<LojaVendaPgto>();
}
