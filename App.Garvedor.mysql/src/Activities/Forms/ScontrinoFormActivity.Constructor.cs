using System.Collections.Generic;
using Android.Graphics;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Resources;

namespace App.Garvedor.mysql.Activities.Forms
{
    /// <summary>
    /// The receipt form's data access objects and its print-state colours, set when the form is made.
    /// </summary>
    public partial class ScontrinoFormActivity
    {
        public ScontrinoFormActivity()
        {
            dao = new LeggiScontrini();
            configurazioniDao = new LeggiScontriniConfigurazioni();
            rigoDao = new LeggiScontriniDettagli();
            clienteDao = new LeggiCliente();
            interventoDao = new LeggiIntervento();

            // The same colours as the receipt list shows for each print state.
            StatoStampaToTextColorMap = new Dictionary<sbyte, Color>
            {
                { GarvedorConstants.StatoStampaStampato, AndroidGraphicsHelper.GetColorFromResource(Resource.Color.text_success) },
                { GarvedorConstants.StatoStampaNonStampato, AndroidGraphicsHelper.GetColorFromResource(Resource.Color.text_danger) },
                { GarvedorConstants.StatoStampaErrore, AndroidGraphicsHelper.GetColorFromResource(Resource.Color.text_primary) }
            };
            StatoStampaTextColorDefault = AndroidGraphicsHelper.GetColorFromResource(Resource.Color.text_black);
        }
    }
}
