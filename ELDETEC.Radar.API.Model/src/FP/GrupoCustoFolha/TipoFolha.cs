/*
 * Payroll run types with display texts. Apart from Nenhum, every value is a distinct power of two
 * from 1 to 32768, so values can be combined bitwise; for example, Mensal | Ferias = 8193. The
 * enum has no [Flags] attribute, though, so ToString on a combination prints the number rather
 * than the names.
 */
namespace ELDETEC.Radar.API.Model.FP.GrupoCustoFolha
{
    public enum TipoFolha
    {
        [EnumDescricao("(Nenhum)")]
        Nenhum = 0,
        [EnumDescricao("Mensal")]
        Mensal = 1,
        [EnumDescricao("Adiantamento Salarial")]
        Adiantamento = 2,
        [EnumDescricao("13º Salário Integral")]
        Integral13 = 4,
        [EnumDescricao("Adiantamento 13º Salário")]
        Adiantamento13 = 8,
        [EnumDescricao("Semanal (1ª Semana)")]
        PrimeiraSemana = 16,
        [EnumDescricao("Semanal (2ª Semana)")]
        SegundaSemana = 32,
        [EnumDescricao("Semanal (3ª Semana)")]
        TerceiraSemana = 64,
        [EnumDescricao("Semanal (4ª Semana)")]
        QuartaSemana = 128,
        /// <summary>
        /// QuintaSemana is displayed as the last week, not the fifth.
        /// </summary>
        [EnumDescricao("Semanal (Última Semana)")]
        QuintaSemana = 256,
        [EnumDescricao("Quinzenal (1ª Quinzena)")]
        PrimeiraQuinzena = 512,
        [EnumDescricao("Quinzenal (2ª Quinzena)")]
        SegundaQuinzena = 1024,
        [EnumDescricao("Participação nos Resultados")]
        ParticipacaoLucros = 2048,
        [EnumDescricao("Complementar")]
        Complementar = 4096,
        [EnumDescricao("Férias")]
        Ferias = 8192,
        [EnumDescricao("Rescisão")]
        Rescisao = 16384,
        [EnumDescricao("Abono PIS/PASEP")]
        AbonoPis = 32768
    }
}
