using System;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela que informa a versão do produto.
/// </summary>
public partial class TcsVersao
{
    /// <summary>
    /// Key of one update run; each run writes a new row.
    /// </summary>
    public int IdVersao { get; set; }

    /// <summary>
    /// Versão do produto.
    /// </summary>
    public string Versao { get; set; } = null!;

    /// <summary>
    /// Data Inicio do Processo de Atualização.
    /// </summary>
    public DateTime DataInicioAtualizacao { get; set; }

    /// <summary>
    /// Data Fim do Processo de Atualização.
    /// </summary>
    public DateTime DataFimAtualizacao { get; set; }

    /// <summary>
    /// Usuário do AD que está Logando na Atualização.
    /// </summary>
    public string Usuario { get; set; } = null!;

    /// <summary>
    /// Flag para identificar se retornou atualizado com sucesso ou não.
    /// </summary>
    public bool Indicasuccesso { get; set; }

    /// <summary>
    /// Mensagem que é exibida no caso de falha.
    /// </summary>
    public string Mensagem { get; set; } = null!;
}
