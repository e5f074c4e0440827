using System.Collections.Generic;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Shows the input fields of a site's chat and message forms, each switched on or off.
    /// </summary>
    public class ChatInputs : AdminDialog
    {
        private readonly Dictionary<int, Input> m_Inputs;
        private readonly CheckedListBox m_List;

        public ChatInputs(PhpConfig _site, Server _server)
        {
            m_Inputs = _site.Inputs;
            m_List = AddField("Inputs", new CheckedListBox { Height = 160 });
            foreach (KeyValuePair<int, Input> input in m_Inputs)
                m_List.Items.Add(input.Value.Name, input.Value.Active);
        }

        public Dictionary<int, Input> GetChatInputs()
        {
            int index = 0;
            foreach (Input input in m_Inputs.Values)
                input.Active = m_List.GetItemChecked(index++);
            return m_Inputs;
        }
    }
}
