// Stand-in for the company database and the native libraries that read it. Each company database
// is a folder under Pasta and each table a JSON file <tabela>.json holding a list of records
// (public fields included). Filtering, totals and mapping stay in the Dominio classes.
// Encodings used everywhere: UInt32 dates are yyyyMMdd; Int64 money is in hundredths (centavos);
// UInt16 dates (the month or day keys of mined series) are days since 2000-01-01.
// Int64 date fields are yyyyMMdd too, Int64 DataHora fields yyyyMMddHHmmss; Int64 quantities are in hundredths.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace WKBancoDados
{
    public static class BancoDados
    {
        private static readonly object _trava = new object();
        private static readonly JsonSerializerOptions _opcoes = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };

        /// <summary>
        /// Root folder of the company databases (setting BaseDados:Pasta).
        /// </summary>
        public static string Pasta { get; set; }

        public static List<string> ListaBases()
        {
            if (string.IsNullOrEmpty(Pasta) || !Directory.Exists(Pasta))
                return new List<string>();
            return Directory.GetDirectories(Pasta).Select(Path.GetFileName).OrderBy(n => n).ToList();
        }

        public static bool ExisteBase(string baseDados)
        {
            return !string.IsNullOrEmpty(baseDados) && ListaBases().Contains(baseDados);
        }

        /// <summary>
        /// A table that does not exist yet reads as empty.
        /// </summary>
        public static List<T> Le<T>(string baseDados, string tabela)
        {
            string arquivo = Arquivo(baseDados, tabela);
            lock (_trava)
            {
                if (!File.Exists(arquivo))
                    return new List<T>();
                return JsonSerializer.Deserialize<List<T>>(File.ReadAllText(arquivo), _opcoes) ?? new List<T>();
            }
        }

        public static void Grava<T>(string baseDados, string tabela, List<T> registros)
        {
            string arquivo = Arquivo(baseDados, tabela);
            lock (_trava)
                File.WriteAllText(arquivo, JsonSerializer.Serialize(registros, _opcoes));
        }

        /// <summary>
        /// Copies every table of the database into pasta/baseDados.
        /// </summary>
        public static void Backup(string baseDados, string pasta)
        {
            string destino = Path.Combine(pasta, baseDados);
            lock (_trava)
            {
                Directory.CreateDirectory(destino);
                foreach (string arquivo in Directory.GetFiles(Path.GetDirectoryName(Arquivo(baseDados, "x"))))
                    File.Copy(arquivo, Path.Combine(destino, Path.GetFileName(arquivo)), true);
            }
        }

        public static uint DataParaUInt32(DateTime data)
        {
            return (uint)(data.Year * 10000 + data.Month * 100 + data.Day);
        }

        public static DateTime UInt32ParaData(uint data)
        {
            return new DateTime((int)(data / 10000), (int)(data / 100 % 100), (int)(data % 100));
        }

        public static ushort DataParaUInt16(DateTime data)
        {
            return (ushort)(data.Date - new DateTime(2000, 1, 1)).Days;
        }

        public static DateTime UInt16ParaData(ushort data)
        {
            return new DateTime(2000, 1, 1).AddDays(data);
        }

        private static string Arquivo(string baseDados, string tabela)
        {
            if (!ExisteBase(baseDados))
                throw new DirectoryNotFoundException($"Base de dados '{baseDados}' não encontrada.");
            return Path.Combine(Pasta, baseDados, tabela + ".json");
        }
    }
}
