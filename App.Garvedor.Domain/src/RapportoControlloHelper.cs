/*
 * Static lookups that turn machine, fuel and report-type codes into the strings a control report
 * needs: the report type, the protocol letter, the fuel-consumption unit, and the print-template
 * options and default. The methods share no state and can be called in any order.
 * GetModelloStampaRctOptions and GetModelloStampaRctDefault compare their argument against the
 * same RapportoControlloTipoValues that GetTipoRct returns. Unmatched input falls back to a fixed
 * result: "" for the type, unit and default template, "G" for the protocol letter, and an empty
 * dictionary for the options.
 */
using System.Collections.Generic;

using AlveRen.Domain.SeedWork.Enumerations;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;

namespace App.Garvedor.Domain
{
	public static class RapportoControlloHelper
	{
		/// <summary>
		/// Same structure as RapportoControllo.GetTipo, except that for machine type 1 the biomass
		/// type depends on tipoCombustibile 3. GetTipoRct(1, 3) gives RctBiomassa, GetTipoRct(1, 7)
		/// gives Rct1, GetTipoRct(4, 3) gives Rct3, and GetTipoRct(2, 3) gives "".
		/// </summary>
		public static string GetTipoRct(byte tipoMacchina, int tipoCombustibile)
		{
			string tipoRct;
			switch (tipoMacchina)
			{
				case 1:
					tipoRct = (tipoCombustibile == 3) ? RapportoControlloTipoValues.RctBiomassa.Value : RapportoControlloTipoValues.Rct1.Value;
					break;
				case 3:
					tipoRct = RapportoControlloTipoValues.Rct2.Value;
					break;
				case 4:
					tipoRct = RapportoControlloTipoValues.Rct3.Value;
					break;
				default:
					tipoRct = "";
					break;
			}
			return tipoRct;
		}

        /// <summary>
        /// Takes the machine type as a string, unlike GetTipoRct's byte. The result starts at "G",
        /// so any value matching none of the listed types also yields "G". The first branch assigns
        /// the same letter again. TermicoBiomassa gives "P", and Clima or ClimaCircuiti gives "C".
        /// </summary>
        public static string GetLetteraProtocolloByTipoMacchina (string tipoMacchina) {

            string rsLetteraProtocollo = "G";

            if (tipoMacchina == TipoMacchinaValues.Termico.Value || tipoMacchina == TipoMacchinaValues.TermicoModulare.Value || tipoMacchina == TipoMacchinaValues.TermicoCollettato.Value)
            {
                rsLetteraProtocollo = "G";
            }
            else if (tipoMacchina == TipoMacchinaValues.Clima.Value || tipoMacchina == TipoMacchinaValues.ClimaCircuiti.Value)
            {
                rsLetteraProtocollo = "C";
            }
            else if (tipoMacchina == TipoMacchinaValues.TermicoBiomassa.Value)
            {
                rsLetteraProtocollo = "P";
            }


            return rsLetteraProtocollo;
        }

        /// <summary>
        /// The chain is checked in order and stops at the first equal value, with the general fuel
        /// values tested before the biomass ones. GasNaturale, Biogas and Syngas give MetriCubi.
        /// Gpl and AriaPropanata give Litri. Gasolio, Kerosene, OlioCombustibile, OlioVegetale and
        /// every listed biomass value give Kilogrammi. Anything else gives "".
        /// </summary>
        public static string GetUnitaDiMisuraConsumiCombustibile (string combustibile) {

            string rsUnitaDiMisura = "";

            if (combustibile == CombustibileConsumiValues.GasNaturale.Value)
            {
                rsUnitaDiMisura = UnitaDiMisuraConsumiCombustibileValues.MetriCubi.Value;
            }
            else if (combustibile == CombustibileConsumiValues.Gpl.Value)
            {
                rsUnitaDiMisura = UnitaDiMisuraConsumiCombustibileValues.Litri.Value;
            }
            else if (combustibile == CombustibileConsumiValues.Gasolio.Value)
            {
                rsUnitaDiMisura = UnitaDiMisuraConsumiCombustibileValues.Kilogrammi.Value;
            }
            else if (combustibile == CombustibileConsumiValues.AriaPropanata.Value)
            {
                rsUnitaDiMisura = UnitaDiMisuraConsumiCombustibileValues.Litri.Value;
            }
            else if (combustibile == CombustibileConsumiValues.Kerosene.Value)
            {
               rsUnitaDiMisura = UnitaDiMisuraConsumiCombustibileValues.Kilogrammi.Value;
            }
            else if (combustibile == CombustibileConsumiValues.OlioCombustibile.Value)
            {
               rsUnitaDiMisura = UnitaDiMisuraConsumiCombustibileValues.Kilogrammi.Value;
            }
            else if (combustibile == CombustibileConsumiValues.OlioVegetale.Value)
            {
                rsUnitaDiMisura = UnitaDiMisuraConsumiCombustibileValues.Kilogrammi.Value;
            }
            else if (combustibile == CombustibileConsumiValues.Biogas.Value)
            {
               rsUnitaDiMisura = UnitaDiMisuraConsumiCombustibileValues.MetriCubi.Value;
            }
            else if (combustibile == CombustibileConsumiValues.Syngas.Value)
            {
                rsUnitaDiMisura = UnitaDiMisuraConsumiCombustibileValues.MetriCubi.Value;
            }
            else if (combustibile == CombustibileConsumiBiomassaValues.Legna.Value)
            {
                rsUnitaDiMisura = UnitaDiMisuraConsumiCombustibileValues.Kilogrammi.Value;
            }
            else if (combustibile == CombustibileConsumiBiomassaValues.Pellet.Value)
            {
                rsUnitaDiMisura = UnitaDiMisuraConsumiCombustibileValues.Kilogrammi.Value;
            }
            else if (combustibile == CombustibileConsumiBiomassaValues.Bricchette.Value)
            {
               rsUnitaDiMisura = UnitaDiMisuraConsumiCombustibileValues.Kilogrammi.Value;
            }
            else if (combustibile == CombustibileConsumiBiomassaValues.Cippato.Value)
            {
               rsUnitaDiMisura = UnitaDiMisuraConsumiCombustibileValues.Kilogrammi.Value;
            }
            else if (combustibile == CombustibileConsumiBiomassaValues.Altro.Value)
            {
               rsUnitaDiMisura = UnitaDiMisuraConsumiCombustibileValues.Kilogrammi.Value;
            }


            return rsUnitaDiMisura;
        }


        /// <summary>
        /// Returns the selectable print templates for the report type, keyed by the template value
        /// as a string. Unknown types get an empty dictionary, never null.
        /// </summary>
        public static Dictionary<string, string> GetModelloStampaRctOptions(string tipoRct)
        {

            // Declared with object keys to match the helper's result. If tipoRct matches none of
            // the four types, this empty instance is kept, and the method returns an empty string
            // dictionary.
            Dictionary<object, string> dicModelliStampa = new Dictionary<object, string>();

            if (tipoRct == RapportoControlloTipoValues.Rct1.Value)
            {
                dicModelliStampa = ValueDisplayOptionsHelper.EnumerationClassToDictionary<Rct1ModelloStampaValues, string>();
            }
            else if (tipoRct == RapportoControlloTipoValues.Rct2.Value)
            {
                dicModelliStampa = ValueDisplayOptionsHelper.EnumerationClassToDictionary<Rct2ModelloStampaValues, string>();
            }
            else if (tipoRct == RapportoControlloTipoValues.Rct3.Value)
            {
                dicModelliStampa = ValueDisplayOptionsHelper.EnumerationClassToDictionary<Rct3ModelloStampaValues, string>();
            }
            else if (tipoRct == RapportoControlloTipoValues.RctBiomassa.Value)
            {
                dicModelliStampa = ValueDisplayOptionsHelper.EnumerationClassToDictionary<RctBiomassaModelloStampaValues, string>();
            }

            Dictionary<string, string> dicModelliStampaStrings = new Dictionary<string, string>();
            // Converts each enumeration key to its ToString text so that callers get string keys.
            // If two keys produce the same text, Add throws ArgumentException.
            foreach (KeyValuePair<object, string> kvp in dicModelliStampa)
            {
                dicModelliStampaStrings.Add(kvp.Key.ToString(), kvp.Value);
            }

            return dicModelliStampaStrings;
        }

        /// <summary>
        /// Defaults to the Italia template for each report type; unknown types give "", which
        /// matches an empty option list.
        /// </summary>
        public static string GetModelloStampaRctDefault(string tipoRct)
        {
            // Starts at "" so that an unmatched tipoRct returns "". For each known type, the
            // result is the Italia template value from that type's own ModelloStampa enumeration.
            string stValue = "";

            if (tipoRct == RapportoControlloTipoValues.Rct1.Value)
            {
                stValue = Rct1ModelloStampaValues.Rct1Italia.Value;
            }
            else if (tipoRct == RapportoControlloTipoValues.Rct2.Value)
            {
				stValue = Rct2ModelloStampaValues.Rct2Italia.Value;
            }
            else if (tipoRct == RapportoControlloTipoValues.Rct3.Value)
            {
                stValue = Rct3ModelloStampaValues.Rct3Italia.Value;
            }
            else if (tipoRct == RapportoControlloTipoValues.RctBiomassa.Value)
            {
                stValue = RctBiomassaModelloStampaValues.RctBiomassaItalia.Value;
            }

            return stValue;
        }
    }
}
