/*
 * Price-markdown query result: a price table header with its flags, branch, network, SKU type and
 * batch id, holding a list of item rows. Each item gives a product, color, size and grade with
 * four prices and four net prices. Item prices are non-nullable decimals, so missing values read
 * as 0.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class PrecosRemarcacaoQueryResult : RedeLojasBase
    {

        public string CodigoTabPreco { get; set; }
        public string Tabela { get; set; }
        public string Moeda { get; set; }
        public DateTime? DataDesativacao { get; set; }
        public string Obs { get; set; }
        public bool AtacadoVarejo { get; set; }
        public bool EnviaLojaVarejo { get; set; }
        public bool TabelaPrecoCusto { get; set; }
        public string Filial { get; set; }
        /// <summary>
        /// RedeLojas is declared here as a string alongside the members inherited from
        /// RedeLojasBase.
        /// </summary>
        public string RedeLojas { get; set; }
        /// <summary>
        /// TipoSku is a plain int, so an unset value reads as 0.
        /// </summary>
        public int TipoSku { get; set; }
        public Guid IdLote { get; set; }
        /// <summary>
        /// Starts as an empty list, so a table with no items serializes as an empty array, not
        /// null.
        /// </summary>
        public List<PrecosRemarcacaoItemQueryResult> Itens { get; set; } = new List<PrecosRemarcacaoItemQueryResult>();
        public bool Inativo { get; set; }

    }
    /// <summary>
    /// One markdown line per product, color and size.
    /// </summary>
    public class PrecosRemarcacaoItemQueryResult
    {
        public string Produto { get; set; }
        public string CorProduto { get; set; }
        public int Tamanho { get; set; }
        public string Grade { get; set; }

        /// <summary>
        /// PonteiroPrecoTam and VariaPrecoTam are carried as given; nothing here applies them to
        /// the prices.
        /// </summary>
        public string PonteiroPrecoTam { get; set; }
        public bool VariaPrecoTam { get; set; }
        public bool IndicaKit { get; set; }
        public bool IndicaArtigo { get; set; }
        public decimal Preco1 { get; set; }
        public decimal Preco2 { get; set; }
        public decimal Preco3 { get; set; }
        public decimal Preco4 { get; set; }
        /// <summary>
        /// Net prices pair with Preco1 to Preco4 by number; nothing here computes one from the
        /// other.
        /// </summary>
        public decimal PrecoLiquido1 { get; set; }
        public decimal PrecoLiquido2 { get; set; }
        public decimal PrecoLiquido3 { get; set; }
        public decimal PrecoLiquido4 { get; set; }

    }
}
