/*
 * Exposes methods that set or clear fields held in ConversionStateBase. Reset clears the pending
 * text and the three block flags, but leaves the prefix and the enabled flag as they are.
 */
#region Using Directives


#endregion

namespace ExtensionMethods
{
    internal sealed class ConversionState : ConversionStateBase
    {
        public void SetEnabled(bool value)
        {
            isEnabled = value;
        }

        public void ClearPendingText()
        {
            pendingText = "";
        }

        public void ClearPrefix()
        {
            prefix = "";
        }

        public void Reset()
        {
            pendingText = "";
            inBlock = false;
            startFound = false;
            endFound = false;
        }
    }
}
