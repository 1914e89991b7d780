/*
 * Data object for one work location: its branch, department and cost-center cards, a vacation
 * situation type, one employee card and a list of employee cards.
 */
using System.Collections.Generic;
namespace ELDETEC.Radar.API.Model.FP.Ferias;

public class LocalTrabalhoCard
{
    public int Id { get; set; }

    public TipoSituacaoCard TipoSituacaoFerias { get; set; }
    
    public FilialCard Filial { get; set; }
    public DepartamentoCard Departamento { get; set; }
    public CentroCustoCard CentroCusto { get; set; }
    public FuncionarioCard FuncionarioCard { get; set; }
    public List<FuncionarioCard> Funcionarios { get; set; }
}
