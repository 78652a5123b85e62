/*
 * The water-treatment section of a control report. It holds an optional measured hardness plus one
 * TipoTrattamentoAcqua block each for Riscaldamento, Raffrescamento and Acs. Every block property
 * replaces a null assignment with a new empty block, so callers can reach a block's fields without
 * null checks.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public class TrattamentoAcqua
    {
        /// <summary>
        /// Nullable, so an unmeasured hardness stays distinct from zero.
        /// </summary>
        [Display(Name = "field_name_durezza_acqua", ResourceType = typeof(StringResources))]
        public double? DurezzaAcqua { get; set; }
        [Display(Name = "field_name_riscaldamento", ResourceType = typeof(StringResources))]
        public TipoTrattamentoAcqua Riscaldamento { get => riscaldamento ?? new TipoTrattamentoAcqua(); set => riscaldamento = value ?? new TipoTrattamentoAcqua(); }
        /// <summary>
        /// The backing field starts filled and the setter never stores null. Changes made to the
        /// block returned by the getter therefore persist on the stored block.
        /// </summary>
        TipoTrattamentoAcqua riscaldamento = new TipoTrattamentoAcqua();
        [Display(Name = "field_name_raffrescamento", ResourceType = typeof(StringResources))]
        public TipoTrattamentoAcqua Raffrescamento { get => raffrescamento ?? new TipoTrattamentoAcqua(); set => raffrescamento = value ?? new TipoTrattamentoAcqua(); }
        TipoTrattamentoAcqua raffrescamento = new TipoTrattamentoAcqua();
        [Display(Name = "field_name_acs", ResourceType = typeof(StringResources))]
        public TipoTrattamentoAcqua Acs { get => acs ?? new TipoTrattamentoAcqua(); set => acs = value ?? new TipoTrattamentoAcqua(); }
        TipoTrattamentoAcqua acs = new TipoTrattamentoAcqua();
    }


    /// <summary>
    /// Per-use treatment details. Presente is an integer code, and the remaining properties are
    /// on/off flags, one per treatment kind.
    /// </summary>
    public class TipoTrattamentoAcqua
    {
        [Display(Name = "field_name_presente", ResourceType = typeof(StringResources))]
        public int Presente { get; set; }
        [Display(Name = "field_name_filtrazione", ResourceType = typeof(StringResources))]
        public bool Filtrazione { get; set; }
        [Display(Name = "field_name_addolcimento", ResourceType = typeof(StringResources))]
        public bool Addolcimento { get; set; }
        [Display(Name = "field_name_condizionamento_chimico", ResourceType = typeof(StringResources))]
        public bool CondizionamentoChimico { get; set; }
    }
}
