/*
 * Branch (filial) query result: tax identifiers, flags for being a supplier, client or branch,
 * address, two phone numbers, IDs in two external systems, store settings, and the list of its
 * terminals.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{

    public class FilialQueryResult
    {
        public string DescricaoFilial { get; set; }
        /// <summary>
        /// CodFilial is separate from DescricaoFilial; the change-track record identifies branches
        /// by a Filial string instead.
        /// </summary>
        public string CodFilial { get; set; }

        public string CgcCpf { get; set; }
        public string RgIe { get; set; }
        public string RazaoSocial { get; set; }
        public bool IndicaPjPf { get; set; }
        public string InscricaoMunicipal { get; set; }
        public string InscricaoSuframa { get; set; }
        /// <summary>
        /// Non-nullable, so an unset registration date reads as DateTime.MinValue.
        /// </summary>
        public DateTime Cadastramento { get; set; }
        public bool IndicaFornecedor { get; set; }
        public string Complemento { get; set; }
        public bool IndicaCliente { get; set; }
        public bool IndicaFilial { get; set; }
        public string Endereco { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string Cep { get; set; }
        public string Uf { get; set; }
        public string Numero { get; set; }
        public string Pais { get; set; }
        public string Ddd1 { get; set; }
        public string Ddd2 { get; set; }
        public string Telefone1 { get; set; }
        public string Telefone2 { get; set; }
        public string Ddi { get; set; }
        /// <summary>
        /// Both external IDs are nullable, so a branch not yet synced to a system keeps null there
        /// instead of 0.
        /// </summary>
        public int? IdBeltaro { get; set; }
        public int? IdMelravia { get; set; }
        public string CodLoja { get; set; }
        public bool MostraFotos { get; set; }
        public bool ValidaProduto { get; set; }    
        public bool CtrlLojaVarejo { get; set; }
        /// <summary>
        /// Nullable short, so an absent fiscal indicator stays null rather than reading as 0.
        /// </summary>
        public short? IdIndicadorFiscalPfj { get; set; }
        public string TipoTributacao { get; set; }
        public string Matriz { get; set; }
        public string TipoFilial { get; set; }
        public string Email { get; set; }
        public bool Inativo { get; set; }
        
        /// <summary>
        /// No initializer, so this list is null until filled; enumerate it only after a null check.
        /// </summary>
        public List<LojaTerminalQueryResult> LojaTerminais { get; set; }
    }
}
