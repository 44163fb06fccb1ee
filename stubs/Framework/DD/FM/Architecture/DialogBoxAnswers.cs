// Stand-in for the maker's DTM framework: where the answers to the DTM's dialog boxes come from
// when no one sits at the screen. Unset (the program's normal case) the dialog boxes are shown;
// only a test's own call sets a provider, which then answers each box by its id.
using System;

namespace DD.FM.Architecture
{
    public static class DialogBoxAnswers
    {
        /// <summary>(dialog id, data shown) -> the answer the dialog box would return; null shows the box.</summary>
        public static Func<string, object[], object> Provider { get; set; }

        public static bool TryAnswer(string dialogId, object[] data, out object answer)
        {
            var provider = Provider;
            answer = provider?.Invoke(dialogId, data);
            return answer != null;
        }
    }
}
