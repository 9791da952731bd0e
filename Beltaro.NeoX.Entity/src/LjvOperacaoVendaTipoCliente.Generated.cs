/*
 * Links one LjvOperacaoVenda to one CrmTipoCliente through two int foreign keys, with its own int
 * key and no other data.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class LjvOperacaoVendaTipoCliente
    {
        public int IdBeltaro { get; set; }

        public int IdOperacaoVendaTipoCliente { get; set; }

        public int IdOperacaoVenda { get; set; }

        public int IdCrmTipoCliente { get; set; }

        public virtual CrmTipoCliente IdCrmTipoClienteNavigation { get; set; } = null!;

        public virtual LjvOperacaoVenda IdOperacaoVendaNavigation { get; set; } = null!;
    }
}
