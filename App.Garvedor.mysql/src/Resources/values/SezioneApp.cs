/*
 * Wraps an AppMenuItem array. Items returns that same array rather than a copy, and the indexer
 * throws outside its bounds.
 */
namespace App.Garvedor.mysql.Resources.values
{
    public class SezioneApp
    {
        private AppMenuItem[] items;
        public SezioneApp(AppMenuItem[] items)
        {
            this.items = items;
        }

        public AppMenuItem[] Items
        {
            get
            {
                return items;
            }
        }

        public AppMenuItem this[int i]
        {
            get
            {
                return items[i];
            }
        }
    }
}
