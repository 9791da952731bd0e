/*
 * Typed classes for a nested object graph of prdSkuPreco records, reached through
 * query.data.prdSkuPreco.items. Each Item holds preco values and validity dates and links to SKU,
 * tabela and artigo navigation objects. The tabela object in turn holds its integration entries.
 * Lists and objects are null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;

public class PrdSkuPrecoRequestQuery
{
    public Rootobject query { get; set; }

    public class Rootobject
    {
        public Data data { get; set; }
    }

    public class Data
    {
        public PrdSkuPreco prdSkuPreco { get; set; }
    }

    public class PrdSkuPreco
    {
        public List<Item> items { get; set; }
    }

    public class Item
    {
        public int? Tabela1 { get; set; }
        /// <summary>
        /// Non-nullable, unlike Tabela1 and Vitrine, so an unset table id reads as 0.
        /// </summary>
        public int idTabPreco { get; set; }
        public int? Vitrine { get; set; }
        /// <summary>
        /// preco and precoOriginal are float?, not decimal? like the amounts in the invoice query.
        /// Converting them to decimal or comparing them for equality therefore works on the nearest
        /// binary value, while null stays distinct from 0.
        /// </summary>
        public float? preco { get; set; }
        public float? precoOriginal { get; set; }
        public DateTime? dataIniVigencia { get; set; }
        public DateTime? dataFimVigencia { get; set; }
        public IdSkuNavigation idSkuNavigation { get; set; }
        public IdTabPrecoNavigation idTabPrecoNavigation { get; set; }
        public IdArtigoNavigation idArtigoNavigation { get; set; }
        /// <summary>
        /// The only member in these classes with an initial value. A new Item has it set to true
        /// until something assigns false, unlike every other bool here, which starts false.
        /// </summary>
        public bool IgnoraSemCadastro { get; set; } = true;
    }

    public class IdSkuNavigation
    {
        public int idSku { get; set; }
        public string codSku { get; set; }
        public List<PrdSkuCodigoBarras> prdSkuCodigoBarras { get; set; }
    }

    public class PrdSkuCodigoBarras
    {
        public string codigoBarra { get; set; }
    }


    public class IdTabPrecoNavigation
    {
        public string codigoTabelaPrecoAlternativo { get; set; }
        public int? IdTabPrecoExterno { get; set; }
        public List<PrdTabelaPrecoIntegracaoList> prdTabelaPrecoIntegracaoList { get; set; }
    }

    /// <summary>
    /// Both the entry and its navigation object carry an inativo flag, and the two are independent
    /// values.
    /// </summary>
    public class PrdTabelaPrecoIntegracaoList
    {
        public bool inativo { get; set; }
        public IdTcsSistemaIntegracaoNavigation idTcsSistemaIntegracaoNavigation { get; set; }
    }

    public class IdTcsSistemaIntegracaoNavigation
    {
        public int idSistemaIntegracao { get; set; }
        public string codSistemaIntegracao { get; set; }
        public string descSistemaIntegracao { get; set; }
        public bool inativo { get; set; }
    }


    public class IdArtigoNavigation
    {
        public int idArtigo { get; set; }
        public string codArtigo { get; set; }
    }
}
