/*
 * Filter of the maintenance card: a period kind, custom start and end texts and four id lists.
 * TemDados is false only for a personalised period with both texts empty and every list null or
 * empty; any other period kind counts as a filter on its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace API.MM.Manutencao
{
    public class FiltroCLI
    {
        public ETipoPeriodo Periodo;
        public String DataPersonalizadoInicial;
        public String DataPersonalizadoFinal;
        public List<UInt32> ListaTipoRecurso;
        public List<UInt32> ListaRecurso;
        public List<UInt32> ListaDisciplina;
        public List<UInt32> ListaTecnico;

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean TemDados()
        {
            // Count is never negative, so each Count <= 0 test means an empty list.
            if(Periodo == ETipoPeriodo.DTPPeriodoPersonalizado &&
                String.IsNullOrEmpty(DataPersonalizadoInicial) &&
                String.IsNullOrEmpty(DataPersonalizadoFinal) &&
                (ListaTipoRecurso == null ||
                ListaTipoRecurso.Count <= 0) &&
                (ListaRecurso == null ||
                ListaRecurso.Count <= 0) &&
                (ListaDisciplina == null ||
                ListaDisciplina.Count <= 0) &&
                (ListaTecnico == null ||
                ListaTecnico.Count <= 0))
            {
                return false;
            }

            return true;
        }

    }
}
