/*
 * Holds supplier registration data: optional flags and discount terms, plus navigation references
 * to CadastroCliFor and CtbContaPlano entities.
 */
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddFornecedorCommand
    {
        public string DescricaoFornecedor { get; set; } = null!;
        public string CodFornecedor { get; set; } = null!;
        public string Clifor { get; set; } = null!;
        public string CodicaoPgto { get; set; } = null!;
        public string CgcCpf { get; set; } = null!;
        /// <summary>
        /// Every flag here is bool?, so null means no value was given and stays distinct from
        /// false. A consumer mapping to a non-nullable column must pick a fallback.
        /// </summary>
        public bool? Beneficiador { get; set; }
        public bool? ForneceMateriais { get; set; }
        public bool? ForneceProdAcab { get; set; }
        public bool? ForneceMatConsummo { get; set; }
        public bool? ForneceOutros { get; set; }
        public bool? Inativo { get; set; }
        public bool? IndicaCqFor { get; set; }
        /// <summary>
        /// DiasDescontoVencimento is int? here, while the same-named member of
        /// AddCondSaidasPgtosCommand is decimal, so copying between them needs a conversion.
        /// </summary>
        public int? DiasDescontoVencimento { get; set; }
        public decimal? DescontoVencimento { get; set; }
        public bool? IndicaMarkDown { get; set; }

        public virtual CadastroCliFor CliforNavigation { get; set; } = null!;
        public virtual CadastroCliFor DescricaoFornecedorNavigation { get; set; } = null!;
        public virtual CadastroCliFor CodFornecedorNavigation { get; set; } = null!;
        public virtual CtbContaPlano CtbContaContabilNavigation { get; set; } = null!;
    }
}
