/*
 * A message carrying the ExperienceLevelWidget that refreshed. The private setter fixes it at
 * construction, so receivers can't change it.
 */
using Dalrovik.Guts.Messages;

namespace Joe
{
    public class ExperienceLevelWidgetRefreshedMessage : Message
    {
        public ExperienceLevelWidgetRefreshedMessage(ExperienceLevelWidget experienceLevelWidget)
        {
            ExperienceLevelWidget = experienceLevelWidget;
        }

        public ExperienceLevelWidget ExperienceLevelWidget { get; private set; }
    }
}
