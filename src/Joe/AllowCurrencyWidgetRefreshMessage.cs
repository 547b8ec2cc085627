/*
 * A message telling listeners whether currency widget refreshes are allowed.
 */
using Dalrovik.Guts.Messages;

namespace Joe
{
    public class AllowCurrencyWidgetRefreshMessage : Message
    {
        public AllowCurrencyWidgetRefreshMessage(bool allowRefresh)
        {
            AllowRefresh = allowRefresh;
        }

        public bool AllowRefresh { get; private set; }
    }
}
