// Stand-in for the outside CheckComboBoxControl library, which no registry serves: a ComboBox whose
// items each keep a check state, with only the members PRiMAtool calls.
using System.Collections.Generic;
using System.Windows.Forms;

namespace CheckComboBoxControl
{
    public class CheckedComboBox : ComboBox
    {
        private readonly Dictionary<object, CheckState> states = new Dictionary<object, CheckState>();

        public CheckState GetItemCheckState(int index)
        {
            CheckState state;
            return states.TryGetValue(Items[index], out state) ? state : CheckState.Unchecked;
        }

        public void SetItemCheckState(int index, CheckState state)
        {
            states[Items[index]] = state;
        }
    }
}
