/*
 * Describes one sales order with snake_case properties, nesting lists of customers, products and
 * payment entries under it. Each nested class is a plain container: Cliente owns three lists of
 * the shared Endereco type, while Produto and Lancamento hang directly off the order. Nothing here
 * validates or computes anything. Totals such as valor_final are stored as given, not derived from
 * the product lines. Apart from pedidov, every scalar on the order is nullable or a string, so an
 * absent field stays null instead of becoming zero or false.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries
{
    public class LjvPedidoRequestQuery
    {
        /// <summary>
        /// pedidov is the only non-nullable scalar on the order and reads as 0 when never set,
        /// while the string cod_pedidov stays null in that case; neither is derived from the other.
        /// </summary>
        public int pedidov { get; set; }
        public string cod_pedidov { get; set; }
        public DateTime? data_emissao { get; set; }
        public DateTime? data_entrega { get; set; }
        public DateTime? data_atualizacao { get; set; }
        /// <summary>
        /// aprovado, cancelado and efetuado are bool?, so each has three states. A test such as
        /// aprovado == true treats null like false, while aprovado != false treats null like true.
        /// </summary>
        public bool? aprovado { get; set; }
        public bool? cancelado { get; set; }
        /// <summary>
        /// The amounts are independent decimal? values. For example, total 100.00, v_desconto 10.00
        /// and v_frete 5.00 are not reconciled here against valor_final, which keeps whatever
        /// number was received.
        /// </summary>
        public decimal? quantidade { get; set; }
        public decimal? total { get; set; }
        public decimal? v_desconto { get; set; }
        public decimal? v_frete { get; set; }
        public decimal? valor_final { get; set; }
        public string nome_transportadora { get; set; }
        public string desc_tipo_frete { get; set; }
        public string cod_tipo_frete { get; set; }
        public bool? efetuado { get; set; }
        public int? trans_id { get; set; }
        public string n_pedido_cliente { get; set; }
        /// <summary>
        /// status holds an int? code and desc_status its text as separate values, so nothing in
        /// this class keeps the two consistent.
        /// </summary>
        public int? status { get; set; }
        public string desc_status { get; set; }
        public DateTime? data_digitacao { get; set; }
        public string nome_cliente { get; set; }
        public string nome_vendedor { get; set; }
        public string nf { get; set; }
        public int? vitrine { get; set; }
        public string status_workflow_desc { get; set; }
        /// <summary>
        /// cod_filial also appears on Cliente as a separate string; the two are not linked here.
        /// </summary>
        public string cod_filial { get; set; }
        public string desc_tipo_pedido { get; set; }
        public decimal? valor_total_entregue { get; set; }

        /// <summary>
        /// cliente is a list even though it hangs off a single order, so code expecting one
        /// customer must handle a null list, an empty list or more than one element.
        /// </summary>
        public List<Cliente> cliente { get; set; }
        public List<Produto> produtos { get; set; }
        public List<Lancamento> lancamentos { get; set; }

        public class Cliente
        {
            public string cod_cliente { get; set; }
            public string nome { get; set; }
            public string ddd_cel { get; set; }
            public string cel { get; set; }
            public string rg { get; set; }
            public DateTime? data_aniversario { get; set; }
            public string obs { get; set; }
            public string e_mail { get; set; }
            public string tipo_sexo { get; set; }
            public string tratamento { get; set; }
            public bool? maladireta { get; set; }
            /// <summary>
            /// cnpj, cpf and cgc are separate strings with no rule here choosing among them, and
            /// pf_pj is a string, not a flag.
            /// </summary>
            public string cnpj { get; set; }
            public string pf_pj { get; set; }
            public string ie { get; set; }
            public string fantasia { get; set; }
            public string grupo_loja { get; set; }
            public string parentesco { get; set; }
            public string cpf { get; set; }
            public string vitrine { get; set; }
            public string dados_adicionais { get; set; }
            public string e_mail_nfe { get; set; }
            public string suframa { get; set; }
            public string cargo { get; set; }
            public string ufie { get; set; }
            public string id_externo { get; set; }
            public string desc_grupo_loja { get; set; }
            public string desc_regiao { get; set; }
            public string origem_cliente { get; set; }
            public string aplicar_icms_st { get; set; }
            /// <summary>
            /// The permission flags are bool?, so a missing answer stays null instead of reading as
            /// a refusal.
            /// </summary>
            public bool? permite_enviar_sms { get; set; }
            public bool? permite_enviar_newsletter { get; set; }
            public string cgc { get; set; }
            public string cod_clscliente { get; set; }
            public string cod_filial { get; set; }
            public bool? malaeletronica { get; set; }
            public string tipo_cli { get; set; }

            /// <summary>
            /// endereco, endereco_cobranca and endereco_entrega all use the same Endereco type.
            /// Each list can independently be null or empty.
            /// </summary>
            public List<Endereco> endereco { get; set; }
            public List<Endereco> endereco_cobranca { get; set; }
            public List<Endereco> endereco_entrega { get; set; }
        }
        /// <summary>
        /// Endereco keeps phone fields (ddd, fone, ramal, fax, ddd_cel) beside the street fields,
        /// all as strings, which preserves any leading zeros in codes.
        /// </summary>
        public class Endereco
        {
            public string logradouro { get; set; }
            public string bairro { get; set; }
            public string cidade { get; set; }
            public string estado { get; set; }
            public string cep { get; set; }
            public string ddd { get; set; }
            public string fone { get; set; }
            public string ramal { get; set; }
            public string fax { get; set; }
            public string contato { get; set; }
            public string dicas_endereco { get; set; }
            public string complemento { get; set; }
            public string numero { get; set; }
            public string ddd_cel { get; set; }
            public string nome_pais { get; set; }
            public string desc_tipo_endereco { get; set; }
            public string tipo_sexo { get; set; }
            public string grau_relacionamento { get; set; }
            public string cod_filial_retira { get; set; }
            public string cnpj_filial_retira { get; set; }
            public string cod_endereco { get; set; }
        }

        public class Produto
        {
            /// <summary>
            /// produto, cor and estampa are int?, while cod_produto, cod_cor and cod_estampa hold
            /// separate string forms. This class does not tie the numeric and text identifiers of a
            /// line together.
            /// </summary>
            public int? produto { get; set; }
            public int? cor { get; set; }
            public int? estampa { get; set; }
            public string tamanho { get; set; }
            public decimal? quantidade { get; set; }
            public decimal? preco { get; set; }
            public string item { get; set; }
            public string obs_item { get; set; }
            /// <summary>
            /// altura, comprimento and largura are strings, so they must be parsed before any
            /// arithmetic, and a value that fails to parse has to be handled by the caller.
            /// </summary>
            public string altura { get; set; }
            public string comprimento { get; set; }
            public string largura { get; set; }
            public string sku { get; set; }
            public string barra { get; set; }
            /// <summary>
            /// Each product line repeats cod_pedidov, so a line can be matched to its order on its
            /// own; nothing checks that it equals the parent's cod_pedidov.
            /// </summary>
            public string cod_pedidov { get; set; }
            public string cfop { get; set; }
            public DateTime? data_entrega { get; set; }
            public string tipo_icms { get; set; }
            /// <summary>
            /// The ICMS, PIS and COFINS values are decimal?, but b_pis and b_cofins further down
            /// are strings, so code that sums bases across taxes must parse those two.
            /// </summary>
            public decimal? b_icms { get; set; }
            public decimal? al_icms { get; set; }
            public decimal? v_icms { get; set; }
            public decimal? al_pis { get; set; }
            public decimal? v_pis { get; set; }
            public decimal? al_cofins { get; set; }
            public decimal? v_cofins { get; set; }
            public decimal? v_icms_uf_dest { get; set; }
            public decimal? v_icms_uf_remet { get; set; }
            public decimal? it_valor_frete { get; set; }
            public decimal? it_valor_desconto { get; set; }
            public decimal? it_valor_cortesia { get; set; }
            public decimal? desconto { get; set; }
            /// <summary>
            /// On a product line, endereco is a plain string, unlike the Endereco lists on Cliente.
            /// </summary>
            public string endereco { get; set; }
            public string encomenda { get; set; }
            public bool? presente { get; set; }
            public string componente_kit { get; set; }
            public string cod_cor { get; set; }
            public string desc_cor { get; set; }
            public string cod_estampa { get; set; }
            public string desc_estampa { get; set; }
            public string desc_produto { get; set; }
            public string url_imagem { get; set; }
            public string brindesite { get; set; }
            public int? status { get; set; }
            public string desc_status { get; set; }
            public string url_tracking_pedido { get; set; }
            public string nota_ref { get; set; }
            public string b_pis { get; set; }
            public string b_cofins { get; set; }
            public string cod_produto { get; set; }
            public string ncm { get; set; }
            public string vitrine_produto_sku { get; set; }
            public string cod_prefaturamento { get; set; }
            public string cst { get; set; }
            public decimal? icms { get; set; }
            public decimal? ipi { get; set; }
            public decimal? v_ipi { get; set; }
            public decimal? icmss { get; set; }
            public decimal? v_icmss { get; set; }
            public decimal? unidade { get; set; }
            public decimal? valor_unitario { get; set; }
            public decimal? valor_total_imposto { get; set; }
            public decimal? icms_uf_dest { get; set; }
            public string id_externo { get; set; }
            public string descricao_cfop { get; set; }
            public string cod_trba_iss { get; set; }
            public decimal? b_iss { get; set; }
            public decimal? preco_icms_iss { get; set; }
            public decimal? al_iss { get; set; }
            public string lote { get; set; }
            /// <summary>
            /// valor_total_bruto and valor_total_liquido are stored as received and are not
            /// computed from preco, quantidade or the discount fields.
            /// </summary>
            public decimal? valor_total_bruto { get; set; }
            public decimal? valor_total_liquido { get; set; }
            public decimal? bcuf_dest { get; set; }
            public decimal? pfcp_uf_dest { get; set; }
            public decimal? vfcpufdest { get; set; }
            public decimal? fcp_uf_dest { get; set; }
            public decimal? v_fcp_uf_dest { get; set; }
        }

        /// <summary>
        /// Lancamento is one payment entry with card, cheque, bank and boleto fields side by side.
        /// Every member is nullable or a string, so fields that were not filled stay null.
        /// </summary>
        public class Lancamento
        {
            public bool? adiantamento { get; set; }
            public string agencia { get; set; }
            /// <summary>
            /// ano_validade_cartao and mes_validade_cartao are separate strings, so building a date
            /// from them needs parsing and combining.
            /// </summary>
            public string ano_validade_cartao { get; set; }
            public string autorizacao { get; set; }
            /// <summary>
            /// Numeric codes such as bandeira, operadora and tipo_pgto sit next to text fields such
            /// as desc_bandeira and desc_operadora, and nothing here keeps each pair in step.
            /// </summary>
            public int? bandeira { get; set; }
            public string barra_digitada { get; set; }
            public string barra_leitora { get; set; }
            public string c_c { get; set; }
            public string cod_autorizacao_cartao { get; set; }
            public string cod_seguranca_cartao { get; set; }
            public int? cod_tipo_pgto { get; set; }
            public string comprovante_administradora { get; set; }
            public string cpf_portador_cartao { get; set; }
            public DateTime? data_aprova_facil { get; set; }
            public DateTime? data_emissao { get; set; }
            public DateTime? data_pagamento { get; set; }
            public DateTime? data_vencimento { get; set; }
            public string desc_bandeira { get; set; }
            public string desc_cond_pagto { get; set; }
            public string desc_operadora { get; set; }
            public string desc_tipo { get; set; }
            public decimal? desconto { get; set; }
            public string documento { get; set; }
            public string duplicata { get; set; }
            public bool? efetuado { get; set; }
            public string gateway_pagamento { get; set; }
            public string item { get; set; }
            public string mensagem_aprova_facil { get; set; }
            public string mes_validade_cartao { get; set; }
            public string n_cheque { get; set; }
            public string natureza { get; set; }
            public string nome_portador_cartao { get; set; }
            public string nsu { get; set; }
            public string numcontrato { get; set; }
            public string numero_cartao { get; set; }
            public string numero_credito { get; set; }
            /// <summary>
            /// numparc and parcela are independent int? values, and no check relates one to the
            /// other.
            /// </summary>
            public int? numparc { get; set; }
            public int? operadora { get; set; }
            public int? parcela { get; set; }
            /// <summary>
            /// pedido is a string here, while the order's pedidov is an int, so matching an entry
            /// to its order by number needs a conversion.
            /// </summary>
            public string pedido { get; set; }
            public decimal? perc_desconto { get; set; }
            public string plano_financiamento { get; set; }
            public bool? previsao { get; set; }
            public string rede { get; set; }
            public string resumo_venda { get; set; }
            public string status_aprovacao { get; set; }
            public string tabela_financiamento { get; set; }
            public bool? tef { get; set; }
            public int? tipo_pgto { get; set; }
            public string token_cartao_gp { get; set; }
            public string transacao { get; set; }
            public string transacao_aprovada { get; set; }
            public string transacao_gp { get; set; }
            public string url_boleto { get; set; }
            /// <summary>
            /// valor_inicial, valor_liquido and valor_pago are separate decimal? values; no
            /// difference between them is computed here.
            /// </summary>
            public decimal? valor_inicial { get; set; }
            public decimal? valor_inicial_porpor { get; set; }
            public decimal? valor_liquido { get; set; }
            public decimal? valor_pago { get; set; }
        }
    }
}
