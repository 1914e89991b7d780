/*
 * Mined production-progress data held in plain public fields: DadosCLI gathers lists of production
 * orders, schedulings, operation bookings, label bookings and quality records. Each order nests
 * its processes and its order links (DadosOrdemProducaoPedidoCLI), and each process nests its
 * bookings. Each of the four flat lists beside the orders carries a ChaveOP of the same UInt64
 * type as an order's Chave, and three of them also carry process and section pointers. Date fields
 * are Int64: DominioProducaoBase.Data reads a value up to 99991231 as yyyyMMdd, a longer one as
 * yyyyMMdd followed by HHmmss, and 0 as none.
 */
using System;
using System.Collections.Generic;
using ELDETEC.Radar.API.Connection;
using API.PP.OrdemProducao;
using API.PP.ProgressoProducao;
using WKLMineracaoDados;

namespace Mineracao.PP.ProgressoProducao
{
    /// <summary>
    /// A booking made on a process, found in that process's ListaApontamento; its quantities are
    /// signed Int64, while TempoProcessamentoSegundos is unsigned.
    /// </summary>
    public class DadosOrdemProducaoProcessoApontamentoCLI
    {
        public ulong ChaveApontamento;
        public Int64 DataHoraInicio;
        public Int64 DataHoraConclusao;
        public Int64 DataHoraPrevisaoInicio;
        public Int64 DataHoraPrevisaoConclusao;
        public Int64 QuantidadeTotalProcessada;
        public Int64 QuantidadeResultante;
        public Int64 QuantidadePerda;
        public UInt64 TempoProcessamentoSegundos;
        public UInt32 PonteiroOperacaoProducao;
        public byte TipoOperacaoProducao;
        public UInt16 PonteiroUsuarioGravacao;
        public UInt16 EspecieApontamentoProducao;
    }
}
namespace Mineracao.PP.ProgressoProducao
{
    /// <summary>
    /// A process of an order, found in the order's ListaProcesso, with its own dates, quantities,
    /// section and quality-control pointers and a situation code.
    /// </summary>
    public class DadosOrdemProducaoProcessoCLI
    {
        public List<DadosOrdemProducaoProcessoApontamentoCLI> ListaApontamento;
        public Int64 DataHoraInicio;
        public Int64 DataHoraConclusao;
        public Int64 DataHoraPrevisaoInicio;
        public Int64 DataHoraPrevisaoConclusao;
        public Int64 QuantidadeProgramada;
        public Int64 QuantidadeProcessada;
        public Int64 V8TempoPadraoPorUnidade;
        public UInt32 PonteiroProcesso;
        public  UInt32 PonteiroSecao;
        public UInt32 PonteiroControleQualidade;
        public UInt16 SituacaoProcesso;
        /// <summary>
        /// RecebeApontamento and ProcessoFinal are byte flags, not Boolean fields.
        /// </summary>
        public byte RecebeApontamento;
        public byte ProcessoFinal;
    }
}
namespace Mineracao.PP.ProgressoProducao
{
    /// <summary>
    /// Pairs a PonteiroPedido with a client pointer; the order itself also has its own
    /// PonteiroCliente.
    /// </summary>
    public class DadosOrdemProducaoPedidoCLI
    {
        public UInt64 PonteiroPedido;
        public UInt32 PonteiroCliente;
    }
}
namespace Mineracao.PP.ProgressoProducao
{
    public class DadosOrdemProducaoCLI
    {
        public List<string> ListaInfoExtra;
        public List<DadosOrdemProducaoProcessoCLI> ListaProcesso;
        public List<DadosOrdemProducaoPedidoCLI> ListaPedido;
        public UInt64 Chave;
        public Int64 DataHoraInicio;
        public Int64 DataHoraConclusao;
        public Int64 DataHoraPrevisaoInicio;
        public Int64 DataHoraPrevisaoConclusao;
        public Int64 DataHoraEntrega;
        /// <summary>
        /// PosicaoProduto is a DadosPosicaoProdutoServico, the type that
        /// DominioProducaoBase.DoProduto matches against the product filter.
        /// </summary>
        public DadosPosicaoProdutoServico PosicaoProduto;
        public Int64 QuantidadeProgramada;
        public Int64 QuantidadeAtendida;
        public Int64 QuantidadeSaldoProduzir;
        public Int64 QuantidadeCancelada;
        public Int64 QuantidadeProcessada;    
        public UInt16 PonteiroFilial;
        public UInt32 PonteiroCliente;
        public byte OrdemProducaoImpressa;
        public byte TipoItemAtendimento;
        public byte TipoProdutoServico;
        public UInt32 PonteiroControleQualidadeAoGerarOP;
        public UInt32 PonteiroControleQualidadeAoEntrarPA;


    }
}
namespace Mineracao.PP.ProgressoProducao
{
    /// <summary>
    /// Encerrada is a byte flag, and Tempo is an unsigned 64-bit value beside the signed Int64
    /// dates.
    /// </summary>
    public class DadosProgramacaoCLI
    {
        public UInt64 Chave;
        public UInt64 ChaveOP;
        public Int64 DataHoraProgramadoInicio;
        public Int64 DataHoraProgramadoFim;
        public Int64 DataHoraRealizadoInicio;
        public Int64 DataHoraRealizadoFim;
        public Int64 QuantidadeProgramada;
        public UInt64 Tempo;
        public UInt32 PonteiroProcesso;
        public UInt32 PonteiroSecao;
        public byte Encerrada;
    }
}
namespace Mineracao.PP.ProgressoProducao
{
    /// <summary>
    /// Acao and Invalido are raw bytes; nothing here gives their values a meaning.
    /// </summary>
    public class DadosApontamentoOperacaoCLI
    {
        public UInt64 Chave;
        public UInt64 ChaveOP;
        public Int64 DataHora;
        public UInt32 PonteiroProcesso;
        public UInt32 PonteiroSecao;
        public UInt32 PonteiroOperacaoProducao;
        public UInt16 PonteiroUsuario;
        public byte Acao;
        public byte Invalido;
    }
}
namespace Mineracao.PP.ProgressoProducao
{
    public class DadosEtiquetaApontamentoCLI
    {
        public Int64 DataHoraInicio;
        public Int64 DataHoraConclusao;
        public UInt64 ChaveEtiqueta;
        public UInt64 ChaveEtiquetaApontamento;
        public UInt64 ChaveOP;
        public UInt32 PonteiroProcesso;
        public UInt32 PonteiroSecao;
        public UInt32 PonteiroOperacaoProducao;
        public UInt16 Situacao;
        public byte TipoOperacaoProducao;
    }
}
namespace Mineracao.PP.ProgressoProducao
{
    public class DadosRegistroQualidadeCLI
    {
        public UInt64 Chave;
        public UInt64 QuemGerou;
        public UInt64 ChaveOP;
        public UInt32 PonteiroControleQualidade;
        public UInt16 SituacaoAvaliacao;
        public UInt16 SituacaoRegistro;
    }
}
namespace Mineracao.PP.ProgressoProducao
{
    /// <summary>
    /// No constructor fills these lists, so each stays null until a caller assigns it.
    /// </summary>
    public class DadosCLI
    {
        public List<DadosOrdemProducaoCLI> ListaOrdemProducao;
        public List<DadosProgramacaoCLI> ListaProgramacao;
        public List<DadosApontamentoOperacaoCLI> ListaApontamentoOperacao;
        public List<DadosEtiquetaApontamentoCLI> ListaEtiquetaApontamento;
        public List<DadosRegistroQualidadeCLI> ListaRegistroQualidade;
    }
}
