/*
 * Report filter: a uint period range, presentation and index choices, a Totalizar switch and three
 * uint lists that stay null until filled.
 */
using System.Collections.Generic;

namespace WKLDadosFiltro
{
    public class DadosFiltroRelatorioGerencialColunado
    {
        public uint DmaPeriodoInicial;
        public uint DmaPeriodoFinal;
        public uint TipoApresentacao;
        public uint PonteiroIndice;
        public uint PonteiroPlanoAlternativo;
        public bool Totalizar;
        public List<uint> ListaContaContabil;
        public List<uint> ListaContaGerencial;
        public List<uint> ListaHistoricosDesativados;
    }
}
