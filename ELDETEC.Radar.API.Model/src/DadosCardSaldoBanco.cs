/*
 * Builds a bank balance entry that can flag a missing initial balance or a pending reconciliation,
 * each with a DadosNotificacaoSaldo message and a DadosExecutavel link, and that can hold child
 * entries of its own type.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    public class DadosNotificacaoSaldo
    {
        public string Mensagem { get; set; }
        /// <summary>
        /// The link reuses DadosExecutavel, so it carries an executable name, screen name and
        /// argument list.
        /// </summary>
        public DadosExecutavel Link { get; set; }
    }

    public class DadosSaldoInicial
    {
        public bool SaldoInicialNaoInformado { get; set; }
        public DadosNotificacaoSaldo Notificacao { get; set; }
    }

    public class DadosConciliado
    {
        public bool ConciliacaoPendente { get; set; }
        public DadosNotificacaoSaldo Notificacao { get; set; }
    }

    public class DadosCardSaldoBanco
    {
        public string Nome { get; set; }
        public string Descricao { get; set; }
        public string Saldo { get; set; }
        public string NumeroBanco { get; set; }
        public string DescricaoNotificacao { get; set; }
        /// <summary>
        /// Id is a uint, unlike the string fields that hold the displayed values.
        /// </summary>
        public uint Id { get; set; }
        public bool TipoBanco { get; set; }
        public DadosConciliado Conciliado { get; set; }
        public DadosSaldoInicial SaldoInicial { get; set; }
        /// <summary>
        /// Recursive: a list of the same type, so entries can nest to any depth, and null here
        /// means no children were set.
        /// </summary>
        public List<DadosCardSaldoBanco> Bancos { get; set; }
    }
}
