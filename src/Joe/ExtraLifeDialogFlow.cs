/*
 * A flow that shows the extra-life dialog view as a modal, passing null.
 */
using System.Collections;

namespace Joe
{
    public class ExtraLifeDialogFlow : ExtendedFlow
    {
        public override IEnumerator Show()
        {
            yield return ShowModal(Modals.extraLifeDialogView, null);
        }
    }
}
