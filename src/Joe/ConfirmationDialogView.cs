using System;
using UnityEngine.UI;
using Dalrovik.Guts;
using Dalrovik.Guts.Larva;

namespace Joe
{
    /// <summary>
    /// A modal asking a yes or no question: each button runs its callback, and a true result closes
    /// the dialog (a button without a callback closes it).
    /// </summary>
    public class ConfirmationDialogView : ModalView
    {
        public class Settings
        {
            public string message;
            public Func<bool> noButtonCallback;
            public Func<bool> yesButtonCallback;
        }

        public Text messageText;
        public Button yesButton;
        public Button noButton;

        [Inject]
        public Settings DialogSettings { get; set; }

        public override void Setup()
        {
            base.Setup();

            var settings = DialogSettings ?? new Settings();
            if (messageText != null)
                messageText.text = settings.message;
            ClickAction(yesButton, () => Answer(settings.yesButtonCallback));
            ClickAction(noButton, () => Answer(settings.noButtonCallback));
        }

        private void Answer(Func<bool> callback)
        {
            if (callback == null || callback())
                Close();
        }
    }
}
