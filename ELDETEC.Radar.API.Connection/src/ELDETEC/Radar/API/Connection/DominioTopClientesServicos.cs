using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLDadosFiltro;
using WKLMineracaoDados.Contrato;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioTopClientesServicos : DominioGerenciadorBase
    {
        /// <summary>
        /// TipoAnalise of the filter that ranks the services (any other ranks the clients).
        /// </summary>
        private const uint AnaliseServicos = 1;
        private const int Quantidade = 10;

        public DominioTopClientesServicos(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The ten clients or services (Id is their pointer) with the highest value in the services
        /// of the contracts in force in the period, only of the clients of Clientes and CodigoClientes
        /// (pointers, comma separated) when given; saves the filter.
        /// </summary>
        public HttpStatusCode BuscaTopClienteServicos(ref DadosCardTopClientesServicosFiltro filtro, ref DadosListaCardTopClientesServicos dados)
        {
            filtro.PeriodoInicial = NormalizaData(filtro.PeriodoInicial);
            filtro.PeriodoFinal = NormalizaData(filtro.PeriodoFinal);
            List<uint> clientes = (filtro.Clientes ?? new List<uint>())
                .Concat((filtro.CodigoClientes ?? "").Split(',', StringSplitOptions.TrimEntries).Where(c => uint.TryParse(c, out _)).Select(uint.Parse))
                .Distinct().ToList();
            filtro.Clientes = clientes;
            filtro.CodigoClientes = string.Join(",", clientes);
            (uint de, uint ate) = Intervalo(filtro.Periodo, filtro.PeriodoInicial, filtro.PeriodoFinal, false);
            bool porServico = filtro.TipoAnalise == AnaliseServicos;

            var valores = LeContratos().Where(c => Vigente(c, de, ate) && (clientes.Count == 0 || clientes.Contains(c.PonteiroCliente)))
                .SelectMany(c => (c.ListaContratoServico ?? new List<DadosContratoServico>()).Select(s => (Id: porServico ? s.PonteiroServico : c.PonteiroCliente, s.ValorTotal)))
                .GroupBy(v => v.Id, (id, v) => (Id: id, Valor: v.Sum(s => s.ValorTotal)))
                .OrderByDescending(v => v.Valor).ThenBy(v => v.Id).Take(Quantidade).ToList();
            Dictionary<uint, string> nomes = porServico
                ? BancoDados.Le<RegistroServico>(_baseParaRotinas.GetEmpresa(), "Servicos").ToDictionary(s => (uint)s.ID, s => s.Nome)
                : LeClientes().ToDictionary(c => c.Key, c => c.Value.Nome);
            string maximo = FormataValor(valores.Select(v => v.Valor).DefaultIfEmpty().Max());

            dados.Dados = valores.Select(v => new DadosCardTopClientesServicos
            {
                Id = v.Id,
                Descricao = nomes.GetValueOrDefault(v.Id, v.Id.ToString()),
                Valor = FormataValor(v.Valor),
                ValorMax = maximo
            }).ToList();
            GravaFiltro<DadosFiltroTopClientesServicos>(filtro);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The saved filter, else the clients of the last year.
        /// </summary>
        public void BuscaFiltro(ref DadosCardTopClientesServicosFiltro filtro)
        {
            filtro = LeFiltro<DadosCardTopClientesServicosFiltro>() ?? new DadosCardTopClientesServicosFiltro { Periodo = 365, Clientes = new List<uint>(), CodigoClientes = "" };
        }
    }
}
