/*
 * Scheduling filter: a time window, scalar keys and seven reference lists, of which only
 * ListaPonteiroOrdemProducao uses ulong.
 */
using System;
using System.Collections.Generic;

namespace WKLDadosFiltro
{
    public class DadosFiltroProgramacaoNovo
    {
        /// <summary>
        /// The time bounds are signed Int64, while the Dmc keys below are UInt64.
        /// </summary>
        public Int64 DmaHmsHorarioInicial;
        public Int64 DmaHmsHorarioFinal;
        public UInt64 DmcProgramacao;
        public UInt64 DmcOrdemProducaoInicial;
        public UInt64 DmcOrdemProducaoFinal;
        public Byte FlagEncerrado;
        public List<uint> ListaPonteiroFilial;
        public List<ulong> ListaPonteiroOrdemProducao;
        public List<uint> ListaPonteiroTiposRecurso;
        public List<uint> ListaPonteiroRecursos;
        public List<uint> ListaPonteiroSecoes;
        public List<uint> ListaPonteiroProcessos;
        public List<uint> ListaPonteiroEscalas;
    }
}
