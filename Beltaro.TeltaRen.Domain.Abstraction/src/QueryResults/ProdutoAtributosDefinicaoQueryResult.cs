/*
 * Product attribute definitions grouped by batch. ProdutoDefinicaoAtributos wraps one batch
 * object. That batch carries integration id, batch Guid, version and two external IDs, and holds a
 * list of definition rows. Each row repeats the same batch fields and adds its definition, its
 * parent definition, attribute codes, descriptions, order and grade.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class ProdutoDefinicaoAtributos
    {
        public LoteAtributoDefinicaoQueryResult LoteAtributoDefinicao { get; set; }
    }
    public class ProdutoAtributosDefinicaoQueryResult
    {
        /// <summary>
        /// Definicao and DefinicaoSuperior, with CodAtributoSuperior, let rows form a parent–child
        /// hierarchy; the links are strings, not object references.
        /// </summary>
        public string Definicao { get; set; }
        public string DefinicaoSuperior { get; set; }
        public string CodAtributoSuperior { get; set; }
        public string CodAtributo { get; set; }
        public string DescAtributo { get; set; }
        public string DescAtributoSuperior { get; set; }
        public string DescAtributoResumido { get; set; }
        public bool IndicaAtributoSistema { get; set; }
        public int? IdTipoStatusProduto { get; set; }
        public Guid IdLote { get; set; }
        public int IdIntegracao { get; set; }
        public int IdBeltaro { get; set; }
        public int IdMelravia { get; set; }
        public long Versao { get; set; }
        /// <summary>
        /// Ordem is nullable, so sorting code must decide where rows without an order go.
        /// </summary>
        public int? Ordem { get; set; }
        public string Grade { get; set; }
    }
    public class LoteAtributoDefinicaoQueryResult {
        public int IdIntegracao { get; set; }
        public Guid IdLote { get; set; }
        public long Versao { get; set; }
        public int IdBeltaro { get; set; }
        public int IdMelravia { get; set; }
        /// <summary>
        /// No initializer, so this list is null until filled.
        /// </summary>
        public List<ProdutoAtributosDefinicaoQueryResult> ProdutosDefinicaoAtributos { get; set; }
    }
}
