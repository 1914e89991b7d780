/*
 * Holds one list of unsigned values; TemDados is true only when that list exists and has at least
 * one entry.
 */
using System;
using System.Collections.Generic;

namespace API.GD.RegistrosAVencer
{
    public class FiltroCLI
    {
        public List<uint> periodosConsiderar;

        public Boolean TemDados()
        {
            List<uint> listaItem = periodosConsiderar;

            if (listaItem == null || listaItem.Count <= 0)
            {
                return false;
            }

            return true;
        }
    }
}
