/*
 * Describes a branch or store as a flat record of tax identity, address, two phone numbers and
 * store settings, with the store's terminals as a list. The Indica flags mark each role the entity
 * takes, and IdBeltaro and IdMelravia are nullable. LojaTerminais has no initial value and stays
 * null until set.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class FilialView
    {
        public string DescricaoFilial { get; set; }
        public string CodFilial { get; set; }
        public string CgcCpf { get; set; }
        public string RgIe { get; set; }
        public string RazaoSocial { get; set; }
        /// <summary>
        /// A bool, so a person-or-company choice is held as true or false rather than as a code.
        /// </summary>
        public bool IndicaPjPf { get; set; }
        public string InscricaoMunicipal { get; set; }
        public string InscricaoSuframa { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime Cadastramento { get; set; }
        public bool IndicaFornecedor { get; set; }
        public bool IndicaCliente { get; set; }
        public bool IndicaFilial { get; set; }
        public string Endereco { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string Uf { get; set; }
        public string Numero { get; set; }
        public string Pais { get; set; }
        /// <summary>
        /// Ddd1 goes with Telefone1 and Ddd2 with Telefone2, while a single Ddi serves both.
        /// </summary>
        public string Ddd1 { get; set; }
        public string Ddd2 { get; set; }
        public string Complemento { get; set; }
        public string Telefone1 { get; set; }
        public string Telefone2 { get; set; }
        public string Ddi { get; set; }
        public int? IdBeltaro { get; set; }
        public int? IdMelravia { get; set; }
        public string CodLoja { get; set; }
        public bool MostraFotos { get; set; }
        public bool ValidaProduto { get; set; }
        public bool CtrlLojaVarejo { get; set; }
        /// <summary>
        /// Nullable short, so a branch with no indicator keeps null rather than 0.
        /// </summary>
        public short? IdIndicadorFiscalPfj { get; set; }
        public string TipoTributacao { get; set; }
        public string Matriz { get; set; }
        public string TipoFilial { get; set; }
        public string Cep { get; set; }
        public string Email { get; set; }
        public bool Inativo { get; set; }
        public List<TerminalView> LojaTerminais { get; set; }
    }
}
