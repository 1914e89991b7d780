/*
 * Plain data object holding one employee's identifier, name, concession and period date ranges, a
 * concession deadline and a decimal balance.
 */
using System;
namespace ELDETEC.Radar.API.Model.FP.Ferias;

public class FuncionarioCard
{
    public uint Id { get; set; }
    public string Nome { get; set; }
    public DateTime InicioConcessao { get; set; }
    public DateTime TerminoConcessao { get; set; }
    public decimal Saldo { get; set; }
    public DateTime DataLimiteConcessao { get; set; }
    public DateTime InicioPeriodo { get; set; }
    public DateTime TerminoPeriodo { get; set; }
}
