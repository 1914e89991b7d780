/*
 * Records in table StatusMinerador the current local time as the last run of each mining type that
 * the filter names. The rows of other types are kept as read, and the whole list is written back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioMineracao : DominioCoreBase
    {
        public DominioMineracao(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Runs the mining of the types asked for and records when each ran (table StatusMinerador).
        /// </summary>
        public void FazMineracao(ref DadosMineracaoFiltro filtro)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            string agora = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            List<RegistroMineracao> status = BancoDados.Le<RegistroMineracao>(baseDados, "StatusMinerador");
            // Duplicate types are dropped, so each type keeps a single row; a null list leaves the
            // rows unchanged.
            foreach (uint tipo in (filtro.TiposMineracoes ?? new List<uint>()).Distinct())
            {
                status.RemoveAll(s => s.Tipo == tipo);
                status.Add(new RegistroMineracao { Tipo = tipo, UltimaExecucao = agora });
            }
            BancoDados.Grava(baseDados, "StatusMinerador", status);
        }
    }
}
