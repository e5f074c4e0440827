using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The shortcut keys a knowledge-base item can be given (EditKnowledgebaseSettings' list):
    /// index 0 is none, 1 to 10 Ctrl+0 to Ctrl+9, 11 to 36 Ctrl+A to Ctrl+Z. A key is kept as
    /// its key code's number.
    /// </summary>
    public static class ShortCut
    {
        /// <summary>
        /// The key code of the list's entry; empty for none.
        /// </summary>
        public static string GetKeyCodeByIndex(int _index)
        {
            if (_index >= 1 && _index <= 10)
                return ((int)Keys.D0 + _index - 1).ToString();
            if (_index >= 11 && _index <= 36)
                return ((int)Keys.A + _index - 11).ToString();
            return string.Empty;
        }

        /// <summary>
        /// The list's entry of a key code; 0 (none) for an empty or unknown one.
        /// </summary>
        public static int GetIndex(string _keyCode)
        {
            for (int i = 1; i <= 36; i++)
                if (GetKeyCodeByIndex(i) == _keyCode)
                    return i;
            return 0;
        }
    }
}
