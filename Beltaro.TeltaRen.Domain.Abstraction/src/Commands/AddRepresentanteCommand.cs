/*
 * Pairs plain key values with entity navigation objects. Clifor, CtbContaContabil, Gerente, Regiao
 * and Tipo sit beside CadastroCliFor, CtbContaPlano, Representante, RegioesVendum and RepreTipo
 * references. No code here keeps a key and its object in step.
 */
using Beltaro.TeltaRen.Entity;
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddRepresentanteCommand
    {
        public string DescricaoRepresentante { get; set; }
        public string Gerente { get; set; }
        public string Regiao { get; set; }
        public string Tipo { get; set; }
        public decimal? Comissao { get; set; }
        public decimal? PorcentagemAcerto { get; set; }
        public bool AcertoPgto { get; set; }
        public bool Inativo { get; set; }
        public decimal? MargemNegociacao { get; set; }
        /// <summary>
        /// Non-nullable, so an omitted value reads 0. Comissao and ComissaoGerente can be null
        /// instead.
        /// </summary>
        public decimal DescontoComissao { get; set; }
        public string CgcCpf { get; set; }
        public string Clifor { get; set; }
        public string Sequencial { get; set; }
        public decimal? ComissaoGerente { get; set; }
        public decimal? Irrf { get; set; }
        public string CodRepresentante { get; set; }
        public DateTime? DataParaTransferencia { get; set; }
        public string ContaContabil { get; set; }
        public string CtbContaContabil { get; set; }

        public virtual CadastroCliFor CliforNavigation { get; set; }
        public virtual CtbContaPlano CtbContaContabilNavigation { get; set; }
        public virtual Representante GerenteNavigation { get; set; }
        public virtual RegioesVendum RegiaoNavigation { get; set; }
        /// <summary>
        /// A second CadastroCliFor reference, independent of CliforNavigation. Setting one does not
        /// affect the other.
        /// </summary>
        public virtual CadastroCliFor Representante1Navigation { get; set; }
        public virtual RepreTipo TipoNavigation { get; set; }
    }
}
